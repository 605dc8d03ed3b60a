/*
 * Draws an OTZT presentation with DeOtzt and the application linetype path. The decorator is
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
    class OTZT_PG_drawer : OTZx_PG_drawer
    {
        public OTZT_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTZT", refFinder)
        {
        }

        /// <summary>
        /// Each call overwrites otzx and subscribes OnDrawComplete to the new instance only.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            otzx = new DeOtzt(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            otzx.DecorationComplete += OnDrawComplete;
            return otzx;
        }
  
    }
}
