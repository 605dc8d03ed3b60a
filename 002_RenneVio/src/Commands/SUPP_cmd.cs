/*
 * Registers the SUPP command with a single point insertion switch. Its DeSuppPunkt is assigned in
 * the public constructor.
 */
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;

namespace RenneVio.Commands
{
    class SUPP_cmd : SUPx_cmd
    {
        private DeSuppPunkt suppPoint;

        [CommandMethod("SUPP")]
        public static void SUPP()
        {
            new SUPP_cmd().Evaluate();
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_InsertPoint(suppPoint, txts));
        }

        public SUPP_cmd() : base()
        {
            suppPoint = new DeSuppPunkt();
        }
    }
}
