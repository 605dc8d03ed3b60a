/*
 * Command OTBW runs the inherited switch set with a DeOtbw decorator, built from the linetypes
 * path in the plug-in's application data.
 */
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class OTBW_cmd : OTBx_cmd
    {
        private DeOtbw otbw;

        /// <summary>
        /// DeOtbw receives the linetypes path from the plug-in's application data.
        /// </summary>
        protected OTBW_cmd() {
            string directorypath = PlugInApplication.Appdata.LinetypesPath;
            otbw = new DeOtbw( directorypath );
        }

        protected override Decorators.Decorator decorator => otbw;

        protected override DeDataOTZwB data => otbw.data as DeDataOTZwB;       

        [CommandMethod("OTBW")]
        public static void OTBW()
        {
            new OTBW_cmd().Evaluate();
        }
    }
}
