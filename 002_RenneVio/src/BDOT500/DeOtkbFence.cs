/*
 * DeFence set up for OTKB: symbol template OTKB, with 7.0 as the base class's second argument.
 */
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtkbFence : DeFence
    {
        public DeOtkbFence(string linetypeItemsPath) :
            base(linetypeItemsPath, 7.0)
        { }

        protected override string SymbolTemplate => "OTKB";
    }
}
