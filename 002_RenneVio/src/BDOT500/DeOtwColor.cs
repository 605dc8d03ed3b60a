/*
 * Colour decorator that passes the fixed components 89, 217, 255 to DeColor.
 */
using RenneVio.Decorators;

namespace RenneVio.BDOT500 {
    class DeOtwColor : DeColor
    {
        public DeOtwColor() : base(89,217,255) { }
    }

}
