/*
 * Test case in two steps. Initialize reads address features from a GML sample file and draws each
 * one within a single transaction through a drawer from DrawersFactory. It records the drawn ids.
 * Evaluate reads back the features stored on the first drawn entity and expects exactly one.
 */
using RenneVio.Commands;
using ZWLibrary;

using BDOT500.Services;
using ZwSoft.ZwCAD.Runtime;
using System.Collections.Generic;
using System.Linq;
using RenneVio.services;
using System;
using System.Collections.Generic;
using System.Linq;
using BDOT500.DataModel;
using BDOT500.GML.GESUT;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Commands;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Commands.Cache;

using ZWTests;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.tests
{
    class t_export_Adres: T_TestCase
    {
        /// <summary>
        /// Filled by Initialize; Evaluate reads only the first id.
        /// </summary>
        private ObjectIdCollection items = new ObjectIdCollection();

        public override ErrorStatus Initialize()
        {
            base.Initialize();
            var gml = new GES_GML_Reader("b:\\ZWGeo\\2026\\SP2\\development\\#719 GML\\sample\\Wesoła\\EGB_Adres.gml");
            var feat = new Features(gml.Load());
            // The finder is built over all loaded features before any is drawn.
            var finder = new ReferencedFinderById(feat);

            startTransaction();
            try
            {
                foreach (FeatureBase f in feat)
                {
                    // A new factory for each feature, all sharing the same finder and transaction.
                    var factory = new DrawersFactory(PlugInApplication.Appdata.LinetypesPath, finder, tr);
                    var drawer = factory.Create(f);
                    drawer.Draw();
                    items.Add(drawer.Drawn);
                }
            }
            catch (System.Exception ex)
            {
            }
            finally
            {
                // Commit in finally keeps the entities already drawn even when a later feature
                // throws.
                tr.Commit();
            }
            return ErrorStatus.OK;
        }
        public override void Evaluate()
        {
            startTransaction();
            var features_rec = new List<global::BDOT500.DataModel.FeatureBase>();
            try
            {
                // With no drawn items this index throws, the catch ends the step, and the count
                // checked below stays zero.
                var reader = new services.Map_DataStoreByXRecord(items[0], tr);
                features_rec = reader.GetAllFeatures();
                var r = features_rec.OfType<global::BDOT500.DataModel.EGIB.EGB_PrezentacjaGraficzna>().FirstOrDefault();
            }
            catch (System.Exception ex)
            {
            }
            finally
            {
                tr.Commit();
            }
            ZWAssert.Equals(features_rec.Count, 1);
        }
    }
}
