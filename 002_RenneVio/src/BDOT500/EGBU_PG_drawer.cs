/*
 * Draws the graphic presentation of a building (code EGBU) and fetches the building through the
 * reference finder. format picks the outline style by the above-ground floor count. Each label
 * becomes a DeEgbu_Description whose text EGBU_DescriptionText generates from the building.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using RenneVio.BDOT500.EGIB;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class EGBU_PG_drawer:EGB_PG_drawer
    {
        public EGBU_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "EGBU", refFinder)
        {
        }

        private EGB_Budynek budynek
        {
            get
            {
                // Fetched anew on every read; a reference that is not an EGB_Budynek gives null.
                return _refFinder.Get() as EGB_Budynek;
            }
        }

        protected override Decorators.Decorator format
        {
            get
            {
                // Fewer than one above-ground floor, for example 0, selects the underground style
                // with its linetype file; one or more floors selects the above-ground style.
                if(budynek.liczbaKondygnacjiNadziemnych < 1)
                {
                    return new DeEgbu_podziemny(PlugInApplication.Appdata.LinetypesPath, prezentacja);
                }
                return new DeEgbu_naziemny(prezentacja);
            }
        }

        private TextProvider content
        {
            get
            {
                return new EGBU_DescriptionText(budynek);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            DeMTextEtykieta result = new DeEgbu_Description(Tr);
            define(result, etykieta);
            result.Content = content;
            return result;
        }
    }
}
