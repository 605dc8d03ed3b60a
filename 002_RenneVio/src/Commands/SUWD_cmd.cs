/*
 * Sets up the SUWD command. Only its point decorator is its own; everything else comes from
 * SUWx_cmd.
 */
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
    class SUWD_cmd : SUWx_cmd
    {
        DeSuwdPunkt suwd = new DeSuwdPunkt();

        private SUWD_cmd()
        { }

        protected override Decorator point
        {
            get { return suwd; }
        }

        /// <summary>
        /// Each run builds a new instance and therefore a new DeSuwdPunkt.
        /// </summary>
        [CommandMethod("SUWD")]
        public static void SUWD()
        {
            new SUWD_cmd().Evaluate();
        }
    }
}
