/*
 * Description text for line objects, centred on its insertion point and given a wipeout
 * background; the short constructor supplies a GES data label built from the same code.
 */
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    class DeLineDescription : DeGESUTDescription
    {
        public DeLineDescription(double txtSize, TextProvider txt, string kod) : this(txtSize, txt, new DeDataLabel_GES(kod),kod)
        { }
        public DeLineDescription(double txtSize, TextProvider txt, DeDataLabel data, string kod) : base(txtSize, txt, data, kod)
        {
            Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
            Add(new DeTextWipeout());
        }

    }
}
