using BDOT500.DataModel;
using BDOT500.Model;
using RenneVio;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;
using RenneVio.Decorators;

namespace RenneVio.Commands
{
    /// <summary>
    /// Command that applies the DeOtkw decorator with data fixed to the wiadukt (viaduct)
    /// communication kind.
    /// </summary>
    internal class OTKW_cmd : OTKx_cmd
    {
        private DeOtkw otkw;

        protected OTKW_cmd()
        {
            otkw = new DeOtkw();
            // The data carries the command name alongside the fixed kind.
            data = new DeDataOTKom(OT_RodzajKomunikacja.wiadukt, cmdname());
        }

        [CommandMethod("OTKW")]
        public static void OTKW()
        {
            new OTKW_cmd().Evaluate();
        }

        override protected Decorator decorator { get { return otkw; } }
    }
}
