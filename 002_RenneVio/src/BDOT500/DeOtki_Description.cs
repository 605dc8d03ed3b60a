/*
 * Description label for OTKI features at 1.5. The TextProvider constructor uses the caller's text
 * with DeDataLabel_OT data. The constructors that take a Transaction use the fixed text ok with
 * presentation data, a caller's label or DeNullDataLabel, and store the transaction.
 */
using RenneVio.BDOT500;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtki_Description : DeBDOT500Description
    {
        public DeOtki_Description(TextProvider txt)
            : base(1.5, txt, new DeDataLabel_OT("OTKI"), "OTKI")
        {
        }

        public DeOtki_Description(
            global::BDOT500.DataModel.PrezentacjaGraficzna feature,
            Transaction tr)
            : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTKI"), tr)
        { }

        public DeOtki_Description(Transaction tr)
            : this(new DeNullDataLabel(), tr)
        { }

        public DeOtki_Description(DeDataLabel data, Transaction tr)
            : base(1.5, new FixedText("ok"), data, "OTKI")
        {
            this.tr = tr;
        }
    }
}
