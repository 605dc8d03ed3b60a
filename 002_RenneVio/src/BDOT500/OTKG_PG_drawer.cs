/*
 * Draws OTKG features from a graphic presentation. The geometry gets DeOtkg with the linetypes
 * path, and each label is a DeOtkg_Description showing the fixed text r, placed by the label's
 * position, justification and rotation.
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
    class OTKG_PG_drawer : OTKx_PG_drawer
    {
        public OTKG_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "OTKG", refFinder)
        { }

        protected override TextProvider content =>
            new FixedText("r");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The Transaction-only constructor gives the label DeNullDataLabel data.
            return new DeOtkg_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content,
            };
        }

        /// <summary>
        /// The geometry argument is not used; every geometry gets the same decorator.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom) => 
            new DeOtkg(PlugInApplication.Appdata.LinetypesPath, prezentacja);
    }
}
