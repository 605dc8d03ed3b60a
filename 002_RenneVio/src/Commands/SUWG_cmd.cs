/*
 * Sets up the SUWG command. Only its point decorator is its own; everything else comes from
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
    class SUWG_cmd : SUWx_cmd
    {
        DeSuwgPunkt suwg = new DeSuwgPunkt();

        private SUWG_cmd()
        { }

        protected override Decorator point
        {
            get { return suwg; }
        }

        /// <summary>
        /// Each run builds a new instance and therefore a new DeSuwgPunkt.
        /// </summary>
        [CommandMethod("SUWG")]
        public static void SUWG()
        {
            new SUWG_cmd().Evaluate();
        }
    }
}
