/*
 * Builds the SUKU label decorator with fixed text "k" in the SUKx colour. The overloads that take
 * a Transaction chain through the DeDataLabel constructor and then store tr. When no data is
 * given, a DeNullDataLabel is used.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSuku_Description : DeGESUTDescription
    {
        public DeSuku_Description() : this(new DeDataLabel_GES("SUKU"))
        {
        }

        public DeSuku_Description(DeDataLabel data) : base(1.5, new FixedText("k"), data, "SUKU")
        {
            Add(new DeSUKxColor());
        }

        public DeSuku_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            this.tr = tr;
        }

        public DeSuku_Description(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }
        public DeSuku_Description(PrezentacjaGraficzna feature, Transaction tr)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUKU"), tr)
        {
        }
    }
}
