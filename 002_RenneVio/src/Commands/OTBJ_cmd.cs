/*
 * Command OTBJ runs the inherited switch set with a DeOtbj decorator, and its data object serves
 * as the command's data.
 */
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class OTBJ_cmd : OTBx_cmd
    {
        private DeOtbj otbj;

        /// <summary>
        /// DeOtbj takes no constructor arguments.
        /// </summary>
        protected OTBJ_cmd() {
            otbj = new DeOtbj();
        }

        protected override Decorators.Decorator decorator => otbj;

        protected override DeDataOTZwB data => otbj.data as DeDataOTZwB;       

        [CommandMethod("OTBJ")]
        public static void OTBJ()
        {
            new OTBJ_cmd().Evaluate();
        }

    }
}
