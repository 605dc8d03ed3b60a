/*
 * Draws OTKE features from an OT_Komunikacja, styled by DeOtke.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTKE_drawer : OTKx_Linear_drawer
    {
        public OTKE_drawer(OT_Komunikacja feature, Transaction tr)
            : base(feature, tr) { }

        /// <summary>
        /// bn is cast; for any other type the cast yields null.
        /// </summary>
        protected override Decorator format => 
            new DeOtke(bn as OT_Komunikacja);
    }
}
