/*
 * Color decorator that passes 0, 0, 0 to DeColor; the OS point drawables use it.
 */
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class DePRPOGColor
        : RenneVio.Decorators.DeColor
    {
        public DePRPOGColor()
            :base(0,0,0)
        {

        }
    }
}
