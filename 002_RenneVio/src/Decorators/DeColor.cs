/*
 * Sets one fixed RGB color, built once in the constructor, on each entity given to Decorate; the
 * transaction is unused and the status is always OK.
 */
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Colors;
namespace RenneVio.Decorators
{
    public class DeColor : Decorators
    {
        Color color;

        public DeColor(byte R, byte G, byte B)
        {
            color = Color.FromRgb(R, G, B);
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            entity.Color = color;
            return ErrorStatus.OK;
        }
    }
}
