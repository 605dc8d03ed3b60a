/*
 * Draws an EGKK graphic presentation with DeEgkk for the shape and DeEgkk_Description for each
 * label. The label text comes from the contour the presentation refers to: its ozu value turned
 * into a sign by NaZnak, followed by ozk.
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
    internal class EGKK_PG_drawer : EGB_PG_drawer
    {
        public EGKK_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "EGKK", refFinder)
        { }

        protected override Decorator format
        {
            get
            {
                return new DeEgkk(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            }
        }

        private EGB_KonturKlasyfikacyjny kontur
        {
            get
            {
                return _refFinder.Get() as EGB_KonturKlasyfikacyjny;
            }
        }

        private TextProvider content
        {
            get
            {
                // A missing referenced contour, or one of another type, yields empty text. The two
                // parts are joined with no separator.
                return new FixedText(kontur == null ? "" : kontur.ozu.NaZnak() + kontur.ozk);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            DeMTextEtykieta label = new DeEgkk_Description(Tr);
            define(label, etykieta);
            label.Content = content;
            return label;
        }
    }
}
