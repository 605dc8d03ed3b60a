/*
 * Command OTBI runs the inherited switch set with a DeOtbi decorator, built from the linetypes
 * path in the plug-in's application data.
 */
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class OTBI_cmd : OTBx_cmd
    {
        private DeOtbi otbi;

        /// <summary>
        /// DeOtbi receives the linetypes path from the plug-in's application data.
        /// </summary>
        protected OTBI_cmd() {
            string directorypath = PlugInApplication.Appdata.LinetypesPath;
            otbi = new DeOtbi( directorypath );
        }

        protected override Decorators.Decorator decorator => otbi;

        protected override DeDataOTZwB data => otbi.data as DeDataOTZwB;       

        [CommandMethod("OTBI")]
        public static void OTBI()
        {
            new OTBI_cmd().Evaluate();
        }
    }
}
