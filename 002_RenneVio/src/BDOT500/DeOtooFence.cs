/*
 * Fence symbol decorator for OTOO that passes the linetype path and the value 15 to DeFence and
 * names OTOO as its symbol template.
 */
using RenneVio.services;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    internal class DeOtooFence:DeFence
    {
        public DeOtooFence(string linetypeItemsPath) : base(linetypeItemsPath, 15)
        {
        }
        protected override string SymbolTemplate
        {
            get => "OTOO";
        }
    }

}
