/*
 * Composite decorator for description labels: it sets MText height first and then its text from a
 * provider. Exceptions from the child decorators are turned into status codes instead of being let
 * through.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    class DeDescription : Decorators.Decorators
    {
        public DeDescription (double txtSize, TextProvider txt)
        {
            this.Add(new DeTextSize(txtSize));
            this.Add(new DeTextContent(txt));
        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            try
            {
                // The result comes only from exceptions here: a user break gives UserBreak, any
                // other exception gives ContextOverflow, and otherwise 0 is returned.
                base.Decorate(entity, ref tr);

            }
            catch (ZWLibrary.UserBreakError ex)
            {
                return ErrorStatus.UserBreak;
            }
            catch (System.Exception ex)
            { return ErrorStatus.ContextOverflow; }
            return 0;
        }
    }
}
