/*
 * Reads a GESUT GML file, draws all its features through a FeaturesImporter, and asserts that 169
 * entity ids were collected. Initialize creates the importer from the linetypes path and
 * subscribes four handlers; Evaluate loads the data, sizes a progress bar to the feature count and
 * starts drawing. The handlers carry the run: the start handler takes tr from the event, each
 * completed feature adds its drawn ids and advances the bar, failures are printed with the feature
 * id, and completion stops the bar.
 */
using System.Collections.Generic;
using BDOT500.GML.GESUT;
using RenneVio.services;
using ZWLibrary;
using ZWTests;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;
using StringBuilder = global::System.Text.StringBuilder;
using ZwSoft.ZwCAD.Runtime;
using BDOT500.Services;
using BDOT500.Model;
using BDOT500.GML;
using BDOT500.Services.FeaturesProviders;

namespace RenneVio.tests.Drawers
{

    class t_turboewid_169_entities_drawn : T_TestCase
    {
        /// <summary>
        /// Gathers ids from every drawer that reported completion; its final count is what the test
        /// checks.
        /// </summary>
        ObjectIdCollection Drawn = new ObjectIdCollection();
        FeaturesImporter importer;
        ProgressBar progressBar;
        List<FeatureBase> data;


        public override ErrorStatus Initialize()
        {
            base.Initialize();

            var lines_path = PlugInApplication.Appdata.LinetypesPath;

            importer = new FeaturesImporter(lines_path);
            importer.DrawWillBegin += OnStartDrawing;
            importer.FeatureDrawComplete += OnFeatureDrawComplete;
            importer.DrawFailed += OnDrawFailed;
            importer.DrawComplete += OnDrawComplete;

            return ErrorStatus.OK;
        }

        void OnFeatureDrawComplete(object sender, DrawFeatureEventArgs e)
        {
            if (e.drawer == null)
            {
                ZWPrinter.Print("no drawer for: " + ID_Reader.Get(e.feature));
                return;
            }
            // An empty result is only printed, not treated as a failure; the ids are still added
            // and the bar still steps.
            if(e.drawer.Drawn.Count == 0)
            {
                ZWPrinter.Print("nothing drawn on "+e.feature.GetType().Name.ToString());
            }
            Drawn.Add(e.drawer.Drawn);
            progressBar.Step();
        }

        void OnStartDrawing(object sender, System.EventArgs e)
        {
            tr = (e as TransactionEventArgs).tr;
        }

        public override void Evaluate()
        {
            GES_GML_Reader reader =
                new GES_GML_Reader(@"b:\NortaVel\2026\SP2\development\#719 GML\sample\_TurboEWID\Zbiór danych GML (GESUT).gml");

            this.data = reader.Load();
            // The bar must exist before Draw, because the completion handlers step and stop it.
            progressBar = new ZWLibrary.ProgressBar("GML import", data.Count);

            importer.Draw(data);

            ZWAssert.Equals(Drawn.Count, 169);
        }
        void OnDrawComplete(object sender, System.EventArgs e)
        {
            progressBar.Stop();

        }

        void OnDrawFailed(object sender, DrawFeatureEventArgs e)
        {
            var id = ID_Reader.Get(e.feature);
            if (!string.IsNullOrEmpty(id))
                ZWPrinter.Print(" " + id);

            string str = "Nie zaimportowany element: " + e.feature.GetType().ToString() + " " + id;
            ZWPrinter.NewLine();
            ZWPrinter.Print(str);
        }
    }
}
