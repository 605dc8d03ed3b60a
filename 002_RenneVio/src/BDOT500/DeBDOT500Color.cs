/*
 * Colour decorator that fixes the BDOT500 colour to black, with components 0, 0, 0.
 */
using RenneVio.Decorators;

namespace RenneVio.BDOT500 {
    class DeBDOT500Color : DeColor
    {
        public DeBDOT500Color() : base(0,0,0) { }
    }

}
