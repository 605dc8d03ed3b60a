/*
 * Registers OTRU, a variant of OT_Skarpa_cmd whose only difference is the DeOtru decorator passed
 * to the base.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.Model;

using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    internal class OTRU_cmd : OT_Skarpa_cmd
    {
        [CommandMethod("OTRU")]
        public static void OTRU()
        {
            new OTRU_cmd().Evaluate();
        }

        protected OTRU_cmd()
            : base(new DeOtru())
        {}
    }
}
