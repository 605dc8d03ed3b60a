/*
 * Imports features from an XML (WFS/EGiB) file and draws them. LoadFeatures parses the file with
 * WfsEgibParser, builds OG features from the parser's OG records, and writes the still-unhandled
 * elements to a temporary WFS FeatureCollection file. DrawFeatures sends geodetic control features
 * (OG_OsnowaGeodezyjna) to OG_Importer and all others to FeaturesImporter. Both importers raise
 * FeatureDrawComplete, which steps the progress bar and counts drawn features. The counter and
 * progress bar are static, so they are shared by every instance and reset at the start of each
 * Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

using System.IO;
using System.Xml;
using RenneVio.BDOT500;
using RenneVio.EGIB2003;

namespace RenneVio.services.Drawers
{
    public class XML_Importer
    {
        private Library.ITextProvider texts = new RenneVioTexts();
        private static string ImporterTitle = "Import XML";
        /// <summary>
        /// Static and only created when Execute is called with commentsandPG set. It is null
        /// otherwise, hence the null-conditional Step.
        /// </summary>
        private static ProgressBar progressBar = null;

        public CancellationToken Token { get; set; }
        /// <summary>
        /// Set only when unhandled elements remain. Otherwise it keeps any value from an earlier
        /// import on the same instance.
        /// </summary>
        public string UnhandledFeaturesPath { get; private set; }

        private static int importCounter = 0;
        
        public ErrorStatus Execute(string filename, bool commentsandPG = false)
        {
            importCounter = 0;
            progressBar = null;
            List<FeatureBase> features = LoadFeatures(filename);
            if (commentsandPG)
            {
                string idsObjImported = texts.get("IDS_XML_ImportedObjects");
                // Reports the number of loaded features, which includes OG features. The later
                // drawn count comes from completion events and can differ from it.
                ZWPrinter.Print($"\n{idsObjImported} {features.Count}");
                progressBar = new ProgressBar(ImporterTitle, features.Count);
            }

            DrawFeatures(features);

            if (commentsandPG)
            {
                string idsObjDrawed = texts.get("IDS_XML_DrawedObjects");
                ZWPrinter.Print($"\n{idsObjDrawed} {importCounter}");
                // Safe here because the same flag created the bar above.
                progressBar.Stop();
                // Zooms to extents so the imported drawing is visible.
                ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Command("_.zoom","_e");
            }
            return ErrorStatus.OK;

        }

        private void DrawFeatures(List<FeatureBase> features)
        {
            List <FeatureBase> ogDrawables = new List<FeatureBase>();
            List <FeatureBase> drawables = new List<FeatureBase>();
            foreach (FeatureBase feature in features)
            {
                if (feature is global::BDOT500.DataModel.OG.OG_OsnowaGeodezyjna)
                    ogDrawables.Add(feature);
                else
                    drawables.Add(feature);
            }

            // Non-OG features are drawn first, then OG ones.
            if (drawables.Count > 0)
            {
                FeaturesImporter drawer = new FeaturesImporter(RenneVio.PlugInApplication.Appdata.LinetypesPath);
                drawer.FeatureDrawComplete += OnFeatureDrawComplete;
                drawer.Draw(drawables);
            }
            if (ogDrawables.Count > 0)
            {
                OG_Importer ogImporter = new OG_Importer();
                ogImporter.FeatureDrawComplete += OnFeatureDrawComplete;
                ogImporter.Draw(ogDrawables);
            }
        }

        protected List<FeatureBase> LoadFeatures(string filename)
        {
            List<FeatureBase> features = new List<FeatureBase>();

            WfsEgibParser parser = new WfsEgibParser();
            using (FileStream fs = File.OpenRead(filename))
            {
                features.AddRange(parser.Parse(fs));
            }
            var ogRecords = parser.OgRecords;
            var ogHandledTypes = new HashSet<string>();
            foreach (var item in ogRecords)
            {
                // Records the factory cannot turn into a feature are skipped. Their type is still
                // marked as handled if present.
                var feature = OG_DrawersFactory.ObjFromDict(item);
                if (feature != null)
                    features.Add(feature);

                if (item.ContainsKey("FEATURE_TYPE"))
                    ogHandledTypes.Add(item["FEATURE_TYPE"]);
            }

            // Remove handled OG elements before saving unhandled ones
            parser.UnhandledElements.RemoveAll(el => ogHandledTypes.Contains(el.Name.LocalName));

            if (parser.UnhandledElements.Count > 0)
            {
                var wfsNs = System.Xml.Linq.XNamespace.Get("http://www.opengis.net/wfs/2.0");
                var gmlNs = System.Xml.Linq.XNamespace.Get("http://www.opengis.net/gml/3.2");
                // Wraps each unhandled element in a member element of a WFS 2.0 FeatureCollection,
                // declaring the wfs and gml prefixes.
                var doc = new System.Xml.Linq.XElement(wfsNs + "FeatureCollection",
                    new System.Xml.Linq.XAttribute(System.Xml.Linq.XNamespace.Xmlns + "wfs", wfsNs),
                    new System.Xml.Linq.XAttribute(System.Xml.Linq.XNamespace.Xmlns + "gml", gmlNs),
                    from el in parser.UnhandledElements
                    select new System.Xml.Linq.XElement(wfsNs + "member", el));
                // Placed in the temp folder as "unhandled_" plus the input file name. An earlier
                // file of the same name is overwritten.
                UnhandledFeaturesPath = Path.Combine(Path.GetTempPath(), "unhandled_" + Path.GetFileName(filename));
                doc.Save(UnhandledFeaturesPath);
            }

            return features;
        }

        protected static void OnFeatureDrawComplete(object sender, EventArgs e)
        {
            progressBar?.Step();
            importCounter++;
        }
    }
}
