using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class OTWW_cmd : OT_Skarpa_cmd
    {

        [CommandMethod("OTWW")]
        public static void OTWW()
        {
            new OTWW_cmd().Evaluate();
        }
        /// <summary>
        /// All behaviour comes from the slope command base; only the decorator differs.
        /// </summary>
        protected OTWW_cmd() : base(new DeOtww(PlugInApplication.Appdata.LinetypesPath)) { }

    }
    
}
