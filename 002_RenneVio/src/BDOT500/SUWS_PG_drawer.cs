/*
 * Draws SUWS presentations as point symbols. formatof returns DeSuwsPunkt whatever the geometry,
 * and createSubDrawer returns null for every Etykieta, so this drawer builds no label drawer.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUWS_PG_drawer : SUWx_PG_drawer
    {
        public SUWS_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : 
            base(feature, tr, "SUWS", refFinder)
        {
        }
        
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;

        protected override Decorator formatof(GeometryBase geom) => new DeSuwsPunkt(prezentacja);
    }
}
