/*
 * Registers the OG_Import command, which reads features from a file and draws them through the
 * base importer's flow. The static entry builds an instance, stops if Initialize does not return
 * OK, then runs Evaluate. The overrides supply two steps: reading, where each OG_Reader record
 * becomes a FeatureBase, and drawing, where the list goes to OG_Importer.
 */
using BDOT500.DataModel.OG;
using BDOT500.GML.OG;
using BDOT500.Services;
using Library;
using System.Collections.Generic;
using RenneVio.Decorators;
using ZWLibrary;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;

namespace RenneVio.Commands
{
    public class OG_Import_cmd : XmlImporter_cmd
    {
        private const string _cmd = "OG_Import";

        [CommandMethod(_cmd)]
        public static void BDOT500()
        {
            OG_Import_cmd cmd = new OG_Import_cmd();
            if (cmd.Initialize() != ErrorStatus.OK) return;
            cmd.Evaluate();
        }

        public override string cmdname() => _cmd;

        protected override string ImporterTitle => "OG import";

        protected override List<FeatureBase> LoadFeatures(string filename)
        {
            var features = new OG_Reader(filename).Read();
            var bdot_features = new List<FeatureBase>();

            foreach (var feature in features)
            {
                // Yields one output feature per read record, kept in reading order.
                bdot_features.Add(OG_DrawersFactory.ObjFromDict(feature));
            }

            return bdot_features;
        }

        protected override void DrawFeatures(List<FeatureBase> features)
        {
            var importer = new OG_Importer();
            // Subscribed before Draw so that events raised while drawing reach the base handler.
            importer.FeatureDrawComplete += OnFeatureDrawComplete;
            importer.Draw(features);
        }
    }
}
