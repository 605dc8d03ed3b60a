/*
 * Styles an OT_Ogrodzenia with a fresh DeOtob on each format read; the as cast gives null for any
 * other bn type.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class OTOB_drawer : OTOx_drawer
    {
        public OTOB_drawer(OT_Ogrodzenia feature, Transaction tr)
            : base(feature, tr) { }

        protected override Decorator format => new DeOtob(bn as OT_Ogrodzenia);
    }
}
