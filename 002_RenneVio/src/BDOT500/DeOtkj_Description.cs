/*
 * Description label for OTKJ features at 1.5, made either from caller text or from a fixed
 * presentation with the text _. The shown contents are always wrapped in the j. prefix and a
 * closing dot.
 */
using RenneVio.BDOT500;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;


namespace RenneVio.BDOT500
{
    class DeOtkj_Description : DeBDOT500Description
    {
        public DeOtkj_Description(TextProvider content)
            : base(1.5, content, new DeDataLabel_OT("OTKJ"), "OTKJ")
        {
        }

        public DeOtkj_Description(
            global::BDOT500.DataModel.PrezentacjaGraficzna feature,
            Transaction tr)
            : base(1.5, new FixedText("_"),
                  new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTKJ"), "OTKJ")
        {
            // Only the feature constructor stores the transaction.
            this.tr = tr;
        }

        /// <summary>
        /// Wraps with no prefix check: "b" gives "j.b.", and "j.b." would become "j.j.b..".
        /// </summary>
        public override string Contents => $"j.{base.Contents}.";
    }
}
