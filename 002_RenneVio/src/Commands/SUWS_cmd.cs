using System.Windows.Forms;

using ZwSoft.ZwCAD.DatabaseServices;

using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.model;
using RenneVio.services;
using RenneVio.Commands.GESUT;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.ProjektMapy;
using BDOT500;

namespace RenneVio.Commands
{
    /// <summary>
    /// Command class behind SUWS; it only supplies the point decorator, and the switches come from
    /// SUWx_cmd.
    /// </summary>
    class SUWS_cmd : SUWx_cmd
    {
        DeSuwsPunkt suws = new DeSuwsPunkt();

        private SUWS_cmd()
        { }

        protected override Decorator point
        {
            get { return suws; }
        }

        [CommandMethod("SUWS")]
        public static void SUWS()
        {
            new SUWS_cmd().Evaluate();
        }
    }
}
