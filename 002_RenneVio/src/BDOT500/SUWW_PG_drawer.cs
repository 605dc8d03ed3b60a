/*
 * Draws SUWW presentations. formatof always returns DeSuwwPunkt, whatever the geometry. Each
 * Etykieta becomes a DeSuww_Description with the text "w", positioned, justified and rotated from
 * the label.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUWW_PG_drawer : SUWx_PG_drawer
    {

        public SUWW_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : 
            base(feature, tr, "SUWW", refFinder)
        {
        }

        private TextProvider content => new FixedText("w");

        /// <summary>
        /// The Transaction constructor gives DeNullDataLabel data and, unlike the parameterless
        /// one, no MiddleCenter attachment.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeSuww_Description(Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),
            Content = content
        };

        protected override Decorator formatof(GeometryBase geom) => new DeSuwwPunkt(prezentacja);
    }
}
