/*
 * Color decorator that passes the fixed components 0, 0, 255 to DeColor.
 */
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    public class DeGESUTColor : DeColor
    {
        public DeGESUTColor() : base(0, 0, 255) { }
    }
}
