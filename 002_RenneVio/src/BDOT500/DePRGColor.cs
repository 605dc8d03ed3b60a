/*
 * Color decorator that passes 0, 0, 0 to DeColor; the PRG drawables use it.
 */
namespace RenneVio.BDOT500
{
    public class DePRGColor
        : RenneVio.Decorators.DeColor
    {
        public DePRGColor()
            :base(0,0,0)
        {

        }
    }
}
