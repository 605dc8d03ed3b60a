/*
 * Sets up the SUWW command. Its initSwitches adds a single point-insertion switch, and point
 * returns the same DeSuwwPunkt decorator.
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
    class SUWW_cmd : SUWx_cmd
    {
        DeSuwwPunkt suwwPoint;

        private SUWW_cmd()
        {
            suwwPoint = new DeSuwwPunkt();
        }

        /// <summary>
        /// The only switch added here inserts a point with suwwPoint.
        /// </summary>
        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_InsertPoint(suwwPoint, txts));
        }

        protected override Decorator point
        {
            get { return suwwPoint; }
        }

        /// <summary>
        /// Each run builds a fresh instance with its own DeSuwwPunkt.
        /// </summary>
        [CommandMethod("SUWW")]
        public static void SUWW()
        {
            new SUWW_cmd().Evaluate();
        }
    }
}
