/*
 * Builds the SUKM label decorator with fixed text "kl" in the SUKx colour. The constructors that
 * take a Transaction chain through the DeDataLabel constructor and then store the transaction in
 * tr. When no data is given, a DeNullDataLabel is used.
 */
using BDOT500.DataModel.GESUT;
using DataModel = BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSukm_Description : DeGESUTDescription
    {
        public DeSukm_Description() : this(new DeDataLabel_GES("SUKM"))
        {
        }
        public DeSukm_Description(DataModel.PrezentacjaGraficzna feature, Transaction tr)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUKM"), tr)
        {
        }

        public DeSukm_Description(DeDataLabel data) : base(1.5, new FixedText("kl"), data, "SUKM")
        {
            Add(new DeSUKxColor());
        }
        public DeSukm_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            this.tr = tr;
        }

        public DeSukm_Description(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }
    }
}
