/*
 * Sets up the SUWH command. Only its point decorator is its own; everything else comes from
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
    class SUWH_cmd : SUWx_cmd
    {
        DeSuwhPunkt suwh = new DeSuwhPunkt();

        private SUWH_cmd()
        { }

        protected override Decorator point
        {
            get { return suwh; }
        }

        /// <summary>
        /// Each run builds a new instance and therefore a new DeSuwhPunkt.
        /// </summary>
        [CommandMethod("SUWH")]
        public static void SUWH()
        {
            new SUWH_cmd().Evaluate();
        }
    }
}
