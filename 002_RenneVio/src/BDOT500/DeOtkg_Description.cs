/*
 * Description label for OTKG features at 1.5. The TextProvider constructor uses the caller's text
 * with DeDataLabel_OT data. The others use the fixed text _ with presentation data, a caller's
 * label or DeNullDataLabel, and store the transaction.
 */
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtkg_Description : DeBDOT500Description
    {
        public DeOtkg_Description(TextProvider txt)
            : base(1.5, txt, new DeDataLabel_OT("OTKG"), "OTKG")
        {
        }

        public DeOtkg_Description(
            global::BDOT500.DataModel.PrezentacjaGraficzna feature,
            Transaction tr)
            : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTKG"), tr)
        { }

        public DeOtkg_Description(DeDataLabel data, Transaction tr)
            : base(1.5, new FixedText("_"), data, "OTKG")
        {
            this.tr = tr;
        }

        public DeOtkg_Description(Transaction tr)
            : this(new DeNullDataLabel(), tr)
        {
        }
    }
}
