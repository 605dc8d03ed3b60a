/*
 * Sets the attachment point of MText entities to the value given at construction; other entity
 * types pass through untouched and the result is always 0.
 */
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class DeTextAttachement : Decorator
    {
        AttachmentPoint attachment;
        public DeTextAttachement (AttachmentPoint attachment)
        {
            this.attachment = attachment;
        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {

            if (entity is MText)
            {
                (entity as MText).Attachment = attachment;
            }
            return 0;
        }
    }
}
