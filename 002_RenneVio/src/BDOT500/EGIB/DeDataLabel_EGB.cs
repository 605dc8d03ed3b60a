/*
 * Label data for the given code whose factory hook creates an EGB_PrezentacjaGraficzna from each
 * id and label, leaving other behaviour to DeDataLabel.
 */
using RenneVio.services;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel;

namespace RenneVio.BDOT500.EGIB
{
    class DeDataLabel_EGB : DeDataLabel
    {
        public DeDataLabel_EGB(string kod) : base(kod) { }

        override protected PrezentacjaGraficzna
            createPrezentacjaGraficzna(string id, Etykieta e)
        {
            return new EGB_PrezentacjaGraficzna(id, e);  
        }
    }

}
