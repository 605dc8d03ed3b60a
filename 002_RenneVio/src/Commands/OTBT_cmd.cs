/*
 * Command OTBT runs the inherited switch set with a DeOtbt decorator, and its data object serves
 * as the command's data.
 */
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class OTBT_cmd : OTBx_cmd
    {
        private DeOtbt otbt;

        /// <summary>
        /// DeOtbt takes no constructor arguments.
        /// </summary>
        protected OTBT_cmd() {
            otbt = new DeOtbt();
        }

        [CommandMethod("OTBT")]
        public static void OTBT()
        {
            new OTBT_cmd().Evaluate();
        }

        protected override Decorators.Decorator decorator => otbt;

        protected override DeDataOTZwB data => otbt.data as DeDataOTZwB;       

    }
}
