/*
 * Draws an OTZC presentation with DeOtzc and the application linetype path. The decorator is
 * stored in the shared otzx field, and OnDrawComplete is subscribed to its DecorationComplete.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Model;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class OTZC_PG_drawer : OTZx_PG_drawer
    {
        public OTZC_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTZC", refFinder)
        {
        }

        /// <summary>
        /// Each call replaces otzx and subscribes OnDrawComplete to the new instance only.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            otzx = new DeOtzc(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            otzx.DecorationComplete += OnDrawComplete;
            return otzx;
        }
  
    }
}
