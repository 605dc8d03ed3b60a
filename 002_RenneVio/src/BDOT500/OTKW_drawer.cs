/*
 * Styles an OT_Komunikacja feature with DeOtkw; the as cast passes null if bn is another type.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class OTKW_drawer : OTKx_Linear_drawer
    {
        public OTKW_drawer(OT_Komunikacja feature, Transaction tr)
            : base(feature, tr) {}

        protected override Decorator format => new DeOtkw(bn as OT_Komunikacja);
    }
}
