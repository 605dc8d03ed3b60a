/*
 * Draws OTKI features from a graphic presentation. The geometry is styled by DeOtki, and each
 * label is a DeOtki_Description showing the fixed text ok, placed by the label's position,
 * justification and rotation.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;

namespace RenneVio.BDOT500
{
    class OTKI_PG_drawer : OTKx_PG_drawer
    {
        public OTKI_PG_drawer(
            PrezentacjaGraficzna feature,
            Transaction tr,
            FeatureDataProvider refFinder)
            :base(feature, tr, "OTKI", refFinder) {}

        protected override TextProvider content =>
            new FixedText("ok");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) =>
            new DeOtki_Description(Tr) {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content,
            };

        /// <summary>
        /// The geometry argument is not used; every geometry gets the same decorator.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom) =>
            new DeOtki(prezentacja);
    }
}
