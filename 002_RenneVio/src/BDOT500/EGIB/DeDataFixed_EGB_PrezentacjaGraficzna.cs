/*
 * Overrides the base factory hook so that each presentation built from an id and a label is an
 * EGB_PrezentacjaGraficzna; the feature and code go unchanged to the base.
 */
using RenneVio.services;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace RenneVio.BDOT500.EGIB
{
    /// <summary>
    /// Fixed EGIB presentation data.
    /// </summary>
    class DeDataFixed_EGB_PrezentacjaGraficzna : DeDataFixed_PrezentacjaGraficzna
    {
        public DeDataFixed_EGB_PrezentacjaGraficzna(PrezentacjaGraficzna feature, string kod) :
            base(feature, kod)
        {
        }

        protected override PrezentacjaGraficzna
            createPrezentacjaGraficzna(string id, Etykieta e)
        {
            return new EGB_PrezentacjaGraficzna(id, e);
        }
    }
}
