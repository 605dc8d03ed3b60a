/*
 * Styles an OT_Komunikacja feature with a fresh DeOtkyLine on each format read; the as cast yields
 * null for any other bn type.
 */
using BDOT500;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class OTKY_Line_drawer : OTKx_Linear_drawer
    {
        public OTKY_Line_drawer(OT_Komunikacja feature, Transaction tr)
            : base(feature, tr) {}

        protected override Decorator format => new DeOtkyLine(bn as OT_Komunikacja);
    }
}
