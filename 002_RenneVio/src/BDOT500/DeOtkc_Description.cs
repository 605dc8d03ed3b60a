/*
 * Description label for OTKC features at 1.5. It takes either the caller's text provider or the
 * fixed text _ with given data, and it adds the ch. prefix to the shown contents.
 */
using RenneVio.services;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtkc_Description : DeBDOT500Description
    {

        public DeOtkc_Description(TextProvider txt)
            : base(1.5, txt, new DeDataLabel_OT("OTKC"), "OTKC")
        {
        }

        public DeOtkc_Description(
            global::BDOT500.DataModel.PrezentacjaGraficzna feature,
            Transaction tr)
            : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTKC"), tr)
        { }

        /// <summary>
        /// With explicit data the text is the fixed _; the TextProvider constructor uses the
        /// caller's text instead.
        /// </summary>
        public DeOtkc_Description(DeDataLabel data, Transaction tr)
            : base(1.5, new FixedText("_"), data, "OTKC")
        {
            this.tr = tr;
        }

        public DeOtkc_Description(Transaction tr)
            : this(new DeNullDataLabel(), tr)
        {
        }

        /// <summary>
        /// Wraps the text unless it already starts with ch: "b" becomes "ch.b.", while "ch." stays
        /// as it is.
        /// </summary>
        public override string Contents { 
            get => (base.Contents.StartsWith("ch")) ? base.Contents : $"ch.{base.Contents}."; 
        }
    }
}
