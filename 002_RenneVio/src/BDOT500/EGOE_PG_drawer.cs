/*
 * Draws an EGOE graphic presentation with DeEgoe for the shape and DeEgoe_Description for each
 * label. The label reads the referenced feature as an EGB_ObrebEwidencyjny and shows idObrebu, a
 * space, then nazwaWlasna.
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
    internal class EGOE_PG_drawer : EGB_PG_drawer
    {
        public EGOE_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "EGOE", refFinder)
        { }

        protected override Decorator format
        {
            get
            {
                return new DeEgoe(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            }
        }

        private EGB_ObrebEwidencyjny obreb
        {
            get
            {
                return _refFinder.Get() as EGB_ObrebEwidencyjny;
            }
        }

        private TextProvider content
        {
            get
            {
                // Gives empty text when nothing is referenced or the reference is another type.
                // For example, idObrebu "0001" and nazwaWlasna "Centrum" give "0001 Centrum". Each
                // use of obreb calls the provider again.
                return new FixedText(obreb == null ? "" : obreb.idObrebu + " " + obreb.nazwaWlasna);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            DeMTextEtykieta label = new DeEgoe_Description(Tr);
            define(label, etykieta);
            label.Content = content;
            return label;
        }
    }
}
