/*
 * Drawers for OTRN elevation points. The feature drawer formats with a DeOtrnPunkt built from
 * rzedna. The presentation drawer formats from the presentation and creates each label as a
 * DeOtrnEtykieta in the drawer's transaction. The symbol path comes from the points repository,
 * and the position, justification, rotation and content come from the base drawer and the
 * Etykieta.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class OTRN_drawer : OTRx_Point_drawer
    {
        public OTRN_drawer(OT_Rzedna feature, Transaction tr)
           : base(feature, tr)
        {
        }

        /// <summary>
        /// rzedna is the feature held by the base drawer, so the data is fixed and needs no
        /// elevation input.
        /// </summary>
        protected override Decorator format => new DeOtrnPunkt(rzedna);
    }

    /// <summary>
    /// Klasa służąca rysowaiu przypletu punktu rzędnej wyniesionego do rangu obiektu BDOT500
    /// </summary>
    internal class OTRN_PG_drawer : OTRx_PG_drawer
    {
        public OTRN_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "OTRN", refFinder)
        {
        }

        protected override Decorator format => new DeOtrnPunkt(prezentacja);
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The object initializer runs after the transaction constructor, so these values
            // override whatever that constructor left. Example: an Etykieta with katObrotu 30
            // yields a RotationProvider built from 30.
            return new DeOtrnEtykieta(Tr ,PlugInApplication.pointsRepo.TemplatePath("OTRN"))
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }
    }
}
