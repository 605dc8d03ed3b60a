/*
 * Draws an OTZL graphic presentation with the OTZL point symbol. The geometry argument is ignored,
 * so every geometry gets the point style.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class OTZL_PG_drawer : OTZx_PG_drawer
    {
        public OTZL_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTZL", refFinder)
        {
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtzlPunkt(prezentacja);
        }
    }
}
