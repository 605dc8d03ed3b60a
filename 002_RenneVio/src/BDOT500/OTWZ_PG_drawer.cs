/*
 * Draws an OTWZ graphic presentation with the 0.35 mm DeOtwz polygon style. createSubDrawer
 * returns null for every label record, so these presentations get no label decorators.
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
    internal class OTWZ_PG_drawer : OTWx_PG_drawer
    {
        public OTWZ_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "OTWZ", refFinder)
        { }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtwz(prezentacja);
        }
    }
}
