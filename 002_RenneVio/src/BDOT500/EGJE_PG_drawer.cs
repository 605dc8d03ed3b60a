/*
 * Draws an EGJE graphic presentation. The shape is formatted by DeEgje with the presentation. Each
 * label becomes a DeEgje_Description whose text is the referenced feature's idJednostkiEwid
 * followed directly by its nazwaWlasna, with no separator. The referenced feature comes from the
 * FeatureDataProvider given to the base.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.BDOT500.EGIB;

namespace RenneVio.BDOT500
{
    internal class EGJE_PG_drawer : EGB_PG_drawer
    {
        public EGJE_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "EGJE", refFinder)
        { }

        protected override Decorator format
        {
            get
            {
                return new DeEgje(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            }
        }

        private EGB_JednostkaEwidencyjna jednostka
        {
            get
            {
                // Queried again on each read, so the label text reflects the provider at the
                // moment createSubDrawer runs.
                return _refFinder.Get() as EGB_JednostkaEwidencyjna;
            }
        }

        private TextProvider content
        {
            get
            {
                return new FixedText(referenced == null ? "" : jednostka.idJednostkiEwid + jednostka.nazwaWlasna);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            DeMTextEtykieta label = new DeEgje_Description(Tr);
            define(label, etykieta);
            label.Content = content;
            return label;
        }
    }
}
