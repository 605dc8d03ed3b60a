/*
 * Draws a SUKP graphic presentation as the single-line DeSukp and builds label decorators whose
 * text comes from the referenced pipe feature. The pipe is fetched again through the reference
 * finder on every access, so a label reflects whatever the finder returns at that moment.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUKP_PG_drawer : Complex_PG_drawer
    {
        public SUKP_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "SUKP", refFinder)
        {
        }

        protected virtual GES_PrzewodKanalizacyjny przewod => _refFinder.Get() as GES_PrzewodKanalizacyjny;

        TextProvider content
        {
            get
            {
                // With no pipe the text is just "k". A null diameter also prints as empty, because
                // Nullable.ToString returns an empty string when there is no value.
                string typ = przewod?.typPrzewodu?.GetXmlTag() ?? "";
                string srednica = przewod?.srednica.ToString() ?? "";
                return new FixedText("k"+typ+srednica);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // A missing pipe or diameter passes 0 as the diameter.
            return new DeSukp_Description(przewod?.srednica ?? 0, Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content,
            };
        }

        protected override Decorator format => new DeSukp(prezentacja);
    }
}
