/*
 * Draws an OTZG graphic presentation with the OTZG point symbol. The geometry argument is ignored,
 * so every geometry gets the point style.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class OTZG_PG_drawer : OTZx_PG_drawer
    {
        public OTZG_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTZG", refFinder)
        {
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtzgPunkt(prezentacja);
        }
    }
}
