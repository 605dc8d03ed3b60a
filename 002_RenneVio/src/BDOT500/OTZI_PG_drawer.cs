/*
 * Draws an OTZI graphic presentation and picks the style by geometry: point geometry gets the OTZI
 * symbol and anything else gets the OTZI polygon. createSubDrawer returns null, so no sub-drawer
 * is built per label.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTZI_PG_drawer : OTZx_PG_drawer
    {
        public OTZI_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTZI", refFinder)
        {
        }
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;

        protected override Decorator formatof(GeometryBase geom)
        {
            // A null geom is not a Point, so it falls through to the polygon style with the
            // application linetype path.
            if(geom is Point)
            {
                return new DeOtziPunkt(prezentacja);
            } else
            {
                return new DeOtzi(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            }
        }
    }
}
