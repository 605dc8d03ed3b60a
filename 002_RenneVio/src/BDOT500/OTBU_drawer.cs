/*
 * Draws an OTBU building directly from an OT_BudynekNiewykazanyWEGIB feature through OTBx_drawer.
 * No general format is supplied. The surface uses DeOtbu_podziemny when fewer than one storey is
 * above ground, else DeOtbu_naziemny, and the symbol only carries the fixed building data.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class OTBU_drawer : OTBx_drawer
    {
        public OTBU_drawer(OT_BudynekNiewykazanyWEGIB feature, Transaction tr)
            : base(feature, tr)
        { }

        /// <summary>
        /// Cast of bn; it is null if the feature is another type, and surfaceFormat then throws.
        /// </summary>
        private OT_BudynekNiewykazanyWEGIB budynek =>
            bn as OT_BudynekNiewykazanyWEGIB;

        /// <summary>
        /// Returns null; only the surface and symbol formats are supplied.
        /// </summary>
        protected override Decorator format => null;

        protected override Decorator surfaceFormat
        {
            get
            {
                // For example, 0 storeys above ground gives the underground style.
                if (budynek.liczbaKondygnacjiNadziemnych < 1)
                    return new DeOtbu_podziemny(PlugInApplication.Appdata.LinetypesPath, budynek);
                else
                    return new DeOtbu_naziemny(budynek);
            }
        }



        protected override Decorator symbolFormat
        {
            get
            {
                return new Decorators.Decorators()
                    .Add(new DeDataFixedBudynekNiewykazanywEGIB(budynek, "OTBU"));
            }
        }
    }
}
