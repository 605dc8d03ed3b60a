/*
 * Writes the provider's current Message into the contents of MText entities.
 */
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class DeTextContent : Decorator
    {
        TextProvider _content;

        public DeTextContent(TextProvider content)
        {
            _content = content;
        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            // A null provider fails with InvalidInput for any entity, even one that is not MText;
            // Message is read at decoration time, not at construction.
            if (_content == null)
                return ErrorStatus.InvalidInput;

            if (entity is MText)
            {
                (entity as MText).Contents = _content.Message;
            }
            return 0;
        }
    }
}
