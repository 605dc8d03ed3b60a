/*
 * Base for drawer tests: subclasses supply the feature and create the FeatureDrawer, and Evaluate
 * draws it inside a committed tr, then asserts no error and exactly one item. Initialize sets up a
 * GESUTDataProvider from a sample GML file for subclasses to use.
 */
using BDOT500.DataModel;
using BDOT500.GML;
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using ZWTests;
using BDOT500.Model;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Commands;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.tests.Drawers;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;

namespace RenneVio.tests
{
    abstract class t_ges_base_drawer : T_TestCase
    {
        private FeatureDrawer _drawer;
        protected abstract FeatureBase data { get; }
        protected abstract FeatureDrawer createDrawer();
        protected virtual GESUTDataProvider dataProvider { get; set; }
        public override ErrorStatus Initialize()
        {
            dataProvider = new GESUTDataProvider(@"B:\NortaVel\2026\SP2\development\#719 GML\sample\przykladTeoretyczny\gesut.gml");
            return ErrorStatus.OK;
        }
        /// <summary>
        /// Created lazily on first access, so createDrawer runs once and can rely on state set in
        /// Initialize.
        /// </summary>
        protected FeatureDrawer drawer { get { if (_drawer == null) { _drawer = createDrawer(); } return _drawer; } }
        public override void Evaluate()
        {
            startTransaction();
            ErrorStatus ret = drawer.Draw();
            tr.Commit();       // save transaction
            ZWAssert.Error(ret);
            ZWAssert.Equals(1, drawer.ItemsCount());
        }
    }
}
