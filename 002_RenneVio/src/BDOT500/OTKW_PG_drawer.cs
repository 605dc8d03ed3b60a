/*
 * Presents a PrezentacjaGraficzna as OTKW through the OTKx_PG_drawer base, with no text content
 * and no label sub-drawers; every geometry, whatever its type, is styled by a DeOtkw built from
 * the presentation.
 */
using BDOT500;
using BDOT500.Services;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class OTKW_PG_drawer : OTKx_PG_drawer
    {
        public OTKW_PG_drawer(PrezentacjaGraficzna pg, Transaction tr, FeatureDataProvider refFinder = null)
            : base(pg, tr, "OTKW", refFinder) {}

        protected override TextProvider content => null;

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtkw(prezentacja);
        }
    }
}
