/*
 * Draws an OTDF graphic presentation as point symbols only. Every geometry, whatever its type, is
 * styled by DeOtdfPunkt, and no label decorator is supplied.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class OTDF_PG_drawer : OTDx_PG_drawer
    {
        public OTDF_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTDF", refFinder) { }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;
        protected override Decorator formatof(GeometryBase geom) => new DeOtdfPunkt(prezentacja);
        
    }
}
