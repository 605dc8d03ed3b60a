/*
 * Draws an EGUG graphic presentation with DeEgug for the shape. Each label is a DeEgug_Description
 * that starts with empty text and DeNullDataLabel. It is then given the referenced contour's ofu
 * value, turned into a sign by NaZnak.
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
    internal class EGUG_PG_drawer : EGB_PG_drawer
    {
        public EGUG_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "EGUG", refFinder)
        { }

        protected override Decorator format
        {
            get
            {
                return new DeEgug(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            }
        }

        private EGB_KonturUzytkuGruntowego kontur
        {
            get
            {
                return _refFinder.Get() as EGB_KonturUzytkuGruntowego;
            }
        }

        private TextProvider content
        {
            get
            {
                // A missing referenced contour, or one of another type, gives empty text.
                return new FixedText(kontur == null ? "" : kontur.ofu.NaZnak());
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The transaction is passed through the constructor because DeEgug_Description has no
            // transaction-only form.
            DeMTextEtykieta label = new DeEgug_Description(new FixedText(""), new DeNullDataLabel(), Tr);
            define(label, etykieta);
            label.Content = content;
            return label;
        }
    }
}
