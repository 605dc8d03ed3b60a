/*
 * Builds the SUKS label decorator on DeMTextEtykieta, unlike the SUKM, SUKN and SUKU labels, with
 * fixed text "k" in the SUKx colour. The overloads that take a Transaction chain through the
 * DeDataLabel constructor and then set tr.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSuks_Description : DeMTextEtykieta
    {
        public DeSuks_Description() : this(new DeDataLabel_GES("SUKS"))
        {
        }

        public DeSuks_Description(PrezentacjaGraficzna feature, Transaction tr)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUKS"), tr)
        {
        }

        public DeSuks_Description(DeDataLabel data) : base(1.5, new FixedText("k"), data, "SUKS")
        {
            Add(new DeSUKxColor());
        }

        public DeSuks_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            this.tr = tr;
        }

        public DeSuks_Description(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }
    }
}
