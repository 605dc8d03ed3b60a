/*
 * Loads a GESUT GML sample, draws it through a FeaturesImporter and asserts that exactly two
 * entity ids were collected. Initialize builds the importer from the linetypes path and subscribes
 * a start handler, which takes tr from the event, and a completion handler, which gathers each
 * drawer's ids. Before drawing, Evaluate gives the importer a ReferencedFinderById built over the
 * same loaded list.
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
    class t_turboewid_EGUG : T_TestCase
    {
        ObjectIdCollection Drawn = new ObjectIdCollection();
        List<FeatureBase> data;



        FeaturesImporter importer;
        public override ErrorStatus Initialize()
        {
            base.Initialize();
            var lines_path = PlugInApplication.Appdata.LinetypesPath;

            importer = new FeaturesImporter(lines_path);
            importer.DrawWillBegin += OnStartDrawing;
            importer.FeatureDrawComplete += OnFeatureDrawComplete;

            return ErrorStatus.OK;
        }

        void OnStartDrawing(object sender, System.EventArgs e)
        {
            tr = (e as TransactionEventArgs).tr;
        }

        public override void Evaluate()
        {
            GES_GML_Reader reader =
                new GES_GML_Reader(@"b:\NortaVel\2026\SP2\development\#719 GML\sample\_TurboEWID\EGUG+PG.gml");

            this.data = reader.Load();


            // Has to be set before Draw, since it is built from the data just loaded.
            importer.ReferencedFinder = new ReferencedFinderById(data);
            importer.Draw(data);

            ZWAssert.Equals(Drawn.Count, 2);
        }

        void OnFeatureDrawComplete(object sender, DrawFeatureEventArgs e)
        {
            Drawn.Add(e.drawer.Drawn);
        }
    }
}
