/*
 * Draws an OTBU building from its graphic presentation. When the presentation has geometry and the
 * referenced feature is an OT_BudynekNiewykazanyWEGIB, format picks DeOtbu_podziemny for fewer
 * than one storey above ground and DeOtbu_naziemny otherwise. Without either, only the fixed
 * presentation data is attached. Each label becomes a DeOtbu_Etykieta whose text comes from
 * OTBUDescriptionText for the same building.
 */
using BDOT500.DataModel;
using BDOT500.Services.FeaturesProviders;
using RenneVio.services;
using RenneVio.services.Drawers;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTBU_PG_drawer : Complex_PG_drawer
    {
        public OTBU_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, ReferencedFinderById features)
            : base(feature, tr, "OTBU", features)
        {
        }

        /// <summary>
        /// Fetched again on every read; null when the finder's result is not this type.
        /// </summary>
        private OT_BudynekNiewykazanyWEGIB budynek => 
            _refFinder.Get() as OT_BudynekNiewykazanyWEGIB;

        protected override Decorator format
        {
            get
            {
                if (prezentacja.geometrie.Count > 0 && budynek != null)
                {
                    // For example, 0 storeys above ground gives the underground style and 2 gives
                    // the above-ground one.
                    if (budynek.liczbaKondygnacjiNadziemnych < 1)
                        return new DeOtbu_podziemny(PlugInApplication.Appdata.LinetypesPath, prezentacja);
                    else
                        return new DeOtbu_naziemny(prezentacja);
                }
                else
                    return new DeDataFixed_OT_PrezentacjaGraficzna(prezentacja, "OTBU");
            }
        }

        /// <summary>
        /// A new text provider is built on each read from the current building.
        /// </summary>
        private TextProvider contents =>
            new OTBUDescriptionText(budynek);

        /// <summary>
        /// DeNullDataLabel gives the label no data of its own. Position, justification and rotation
        /// come from the etykieta, and the transaction is passed through as tr.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) =>
            new DeOtbu_Etykieta(
                PlugInApplication.pointsRepo.TemplatePath("OTBU"),
                contents,
                new DeNullDataLabel())
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = contents,
                tr = Tr
            };
    }
}
