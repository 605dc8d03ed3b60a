/*
 * Draws a SUWP presentation and its labels. The constructor points the reference finder at
 * prezentacja.Referenced, and przewod fetches the referenced GES_PrzewodWodociagowy, giving null
 * if it is of another type. Each Etykieta becomes a DeSuwp_Description positioned, justified and
 * rotated from its own values.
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
    class SUWP_PG_drawer : Complex_PG_drawer
    {
        public SUWP_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : 
            base(feature, tr, "SUWP", refFinder)
        {
            (_refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
        }

        protected virtual GES_PrzewodWodociagowy przewod => _refFinder.Get() as GES_PrzewodWodociagowy;

        protected override Decorators.Decorator format => new DeSuwp(prezentacja);

        private TextProvider content => new FixedText("wo" + przewod.srednica?.ToString());

        /// <summary>
        /// This uses integer division, so srednica 160 gives 16 and a null srednica gives 0.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeSuwp_Description((przewod.srednica ?? 0) / 10, Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),
            Content = content
        };
    }
}
