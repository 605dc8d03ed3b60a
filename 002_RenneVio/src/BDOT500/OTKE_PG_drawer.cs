/*
 * Draws OTKE features from a graphic presentation with no labels: content and createSubDrawer
 * return null, and the geometry is styled by DeOtke.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTKE_PG_drawer : OTKx_PG_drawer
    {
        public OTKE_PG_drawer(PrezentacjaGraficzna pg, Transaction tr, FeatureDataProvider refFinder = null)
            : base(pg, tr, "OTKE", refFinder)
        {
        }

        protected override TextProvider content =>
            null;

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// The geometry argument is not used.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom) =>
            new DeOtke(prezentacja);
    }
}
