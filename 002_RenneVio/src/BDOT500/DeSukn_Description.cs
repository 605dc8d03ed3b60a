/*
 * Builds the SUKN label decorator with fixed text "P" in the SUKx colour. The overloads that take
 * a Transaction chain through the DeDataLabel constructor and then set tr. When no data is given,
 * a DeNullDataLabel is used.
 */
using BDOT500.DataModel.GESUT;
using DataModel = BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSukn_Description : DeGESUTDescription
    {
        public DeSukn_Description() : this(new DeDataLabel_GES("SUKN"))
        {
        }

        public DeSukn_Description(DataModel.PrezentacjaGraficzna feature, Transaction tr)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUKN"), tr)
        {
        }

        /// <summary>
        /// All constructors reach this one, so the colour is always added.
        /// </summary>
        public DeSukn_Description(DeDataLabel data) : base(1.5, new FixedText("P"), data, "SUKN")
        {
            Add(new DeSUKxColor());
        }

        public DeSukn_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            this.tr = tr;
        }

        public DeSukn_Description(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }
    }
}
