/*
 * Draws OTKI features from an OT_Komunikacja through OTKx_Linear_drawer, styled by DeOtki.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTKI_drawer : OTKx_Linear_drawer
    {
        public OTKI_drawer(OT_Komunikacja feature, Transaction tr)
            : base(feature, tr) { }

        /// <summary>
        /// bn is cast to OT_Komunikacja; for any other type the cast yields null.
        /// </summary>
        protected override Decorator format => 
            new DeOtki(bn as OT_Komunikacja);
    }
}
