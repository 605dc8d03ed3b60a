/*
 * Draws the graphic presentation of code EGBW. formatof ignores the given geometry and always
 * returns a DeEgbw built from the linetype file and this presentation. createSubDrawer returns
 * null for every label, so no label decorator is made here.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.BDOT500.EGIB;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class EGBW_PG_drawer: EGBx_PG_drawer
    {
        public EGBW_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) 
            : base(feature, tr, "EGBW", refFinder)
        {
            
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        protected override Decorators.Decorator formatof(GeometryBase geom)
        {
           return new DeEgbw(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }
    }
}
