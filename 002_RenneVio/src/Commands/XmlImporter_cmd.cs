using System;
using System.Collections.Generic;
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

#if ZWCAD
using HostMgd.ApplicationServices;
#else
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
#endif
using ZwSoft.ZwCAD.GraphicsInterface;



using System.Windows.Forms;
using System.IO;

using RenneVio;
using RenneVio.Commands;


#if NCAD
using ErrorStatus = ZwSoft.Cad.Runtime.ErrorStatus;
#else
using ErrorStatus = ZwSoft.ZwCAD.Runtime.ErrorStatus;
#endif



namespace RenneVio.Commands
{
    public abstract class XmlImporter_cmd : RenneVio_cmd
    {
        #region Zmienne
        protected string _filename;
        protected ZWLibrary.ProgressBar progressBar;
        protected int importCounter;
        #endregion
        #region Konstruktory

        #endregion

        #region Metody
        public override ErrorStatus Evaluate()
        {
            ErrorStatus status = AskForFileToLoadXML();
            // jeżeli nie wybrano pliku to opuszczamy
            if (status != ErrorStatus.OK) return status;
            List<FeatureBase> features = LoadFeatures(_filename);
            // Without a reader of its own the file goes whole through the XML importer.
            if (features == null)
            {
                var importer = new services.Drawers.XML_Importer();
                return importer.Execute(_filename, true);
            }
            importCounter = 0;
            ZWPrinter.Print($"\n{_texts.get("IDS_XML_ImportedObjects")} {features.Count}");
            progressBar = new ZWLibrary.ProgressBar(ImporterTitle, features.Count);
            DrawFeatures(features);
            progressBar.Stop();
            ZWPrinter.Print($"\n{_texts.get("IDS_XML_DrawedObjects")} {importCounter}");
            return ErrorStatus.OK;
        }

        /// <summary>Title of the progress bar shown while the features are drawn.</summary>
        protected virtual string ImporterTitle => "Import XML";

        /// <summary>
        /// The features of the file, or null when the subclass has no reader of its own and the
        /// XML importer is to load and draw the file.
        /// </summary>
        protected virtual List<FeatureBase> LoadFeatures(string filename) => null;

        protected virtual void DrawFeatures(List<FeatureBase> features) { }

        /// <summary>Counts each drawn feature and steps the progress bar.</summary>
        protected void OnFeatureDrawComplete(object sender, EventArgs e)
        {
            progressBar?.Step();
            importCounter++;
        }

        protected ErrorStatus AskForFileToLoadXML()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
                dlg.DefaultExt = "xml";
                dlg.Title = _texts.get("IDS_OpenXMLFile");
                dlg.FileName = string.Empty;
                string xmlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Contoso", "ZWGeo", "2026", "Maps");
                if (Directory.Exists(xmlPath)) dlg.InitialDirectory = xmlPath;

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return ErrorStatus.UserBreak;
                }

                _filename = dlg.FileName;
                return ErrorStatus.OK;
            }
        }
        #endregion
    }
}
