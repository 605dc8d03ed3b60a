/*
 * Draws an OTWT graphic presentation with the DeOtwt polygon style. createSubDrawer returns null
 * for every label record, so no label decorator is built.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using Point = BDOT500.DataModel.Geometry.Point;

namespace RenneVio.BDOT500
{
    internal class OTWT_PG_drawer : OTWx_PG_drawer
    {
        public OTWT_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "OTWT", refFinder)
        { }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtwt(prezentacja);
        }
    }
}
