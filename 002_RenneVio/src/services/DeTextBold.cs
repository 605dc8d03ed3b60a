/*
 * Makes MText bold by wrapping its contents in a format group that selects Arial with bold on.
 */
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class DeTextBold : Decorator
    {
        public DeTextBold ()
        {
            
        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            if (entity is MText)
            {
                var mtext = (entity as MText);
                // This wraps rather than replaces, so it must run after the content is set;
                // running it twice nests two groups.
                mtext.Contents = @"{\fArial|b1;" + mtext.Contents + "}";
            }
            return 0;
        }
    }
}
