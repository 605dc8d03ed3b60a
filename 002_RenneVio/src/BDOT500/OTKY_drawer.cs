/*
 * Styles an OT_Komunikacja with DeOtkyFormat alone: the multiline and symbols, without the block
 * joiner, layer, data save or eraser that DeOtkyLine adds.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class OTKY_drawer : OTKx_Linear_drawer
    {
        public OTKY_drawer(OT_Komunikacja feature, Transaction tr)
            : base(feature, tr) {}
        protected override Decorator format => new DeOtkyFormat();

    }
}
