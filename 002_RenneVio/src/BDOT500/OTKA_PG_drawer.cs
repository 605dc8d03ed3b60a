/*
 * Draws OTKA features from a graphic presentation. The geometry is styled by DeOtka over the
 * presentation, and each label is a DeOtka_Description showing the fixed text rmp, placed by the
 * label's position, justification and rotation.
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
    class OTKA_PG_drawer : OTKx_PG_drawer
    {
        public OTKA_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "OTKA", refFinder) {}

        protected override TextProvider content =>
            new FixedText("rmp");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) =>
            new DeOtka_Description(Tr) {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content,
            };

        /// <summary>
        /// The geometry argument is not used; every geometry gets the same decorator.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom) =>
            new DeOtka(prezentacja);
    }
}
