/*
 * Draws the graphic presentation of an address (code EGB_Adres) and labels it with the address's
 * numerPorzadkowy. format uses a DeDataFixed_EGB_PrezentacjaGraficzna for this presentation as the
 * decorator.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class EGB_Adres_PG_drawer: EGB_PG_drawer
    {
        public EGB_Adres_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "EGB_Adres", refFinder)
        {
        }

        protected override Decorators.Decorator format => new DeDataFixed_EGB_PrezentacjaGraficzna(this.prezentacja, "EGB_Adres");


        private TextProvider content
        {
            get
            {
                EGB_AdresNieruchomosci AN = _refFinder.Get() as EGB_AdresNieruchomosci;
                // The label is empty when the reference finder gives nothing, or gives something
                // other than an EGB_AdresNieruchomosci.
                string result = AN == null ? "" : AN.numerPorzadkowy;
                return new FixedText(result);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            DeMTextEtykieta result = new DeEgb_Adres_Description(Tr);
            define(result, etykieta);
            result.Content = content;
            return result;
        }
    }
}
