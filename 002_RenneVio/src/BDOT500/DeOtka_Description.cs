/*
 * Description label for OTKA features; every constructor passes 1.5 and the fixed text rmp to
 * DeBDOT500Description. Only the data source differs: DeDataLabel_OT, fixed presentation data, a
 * caller's label, or DeNullDataLabel.
 */
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtka_Description : DeBDOT500Description
    {
        public DeOtka_Description()
            :base(1.5, new FixedText("rmp"), 
                 new DeDataLabel_OT("OTKA"), "OTKA")
        {
        }

        public DeOtka_Description(
            global::BDOT500.DataModel.PrezentacjaGraficzna feature,
            Transaction tr)
            : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTKA"), tr)
        {
        }

        public DeOtka_Description(DeDataLabel data, Transaction tr)
            : base(1.5, new FixedText("rmp"), data, "OTKA")
        {
            // Only the constructors that take a Transaction set tr; the parameterless one leaves
            // it to the base class.
            this.tr = tr;
        }

        public DeOtka_Description(Transaction tr)
            : this(new DeNullDataLabel(), tr)
        {
        }
    }
}
