/*
 * PRG label data whose factory hook builds an OT_PrezentacjaGraficzna, not a PRG-named type, from
 * each id and label; the code goes to the base.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.PRG;
using RenneVio.services;

namespace RenneVio.BDOT500.PRG
{
    class DeDataLabel_PRG : DeDataLabel
    {
        public DeDataLabel_PRG(string kod) : base(kod) { }

        override protected PrezentacjaGraficzna
            createPrezentacjaGraficzna(string id, Etykieta e)
        {
            return new OT_PrezentacjaGraficzna(id, e);
        }
    }

}
