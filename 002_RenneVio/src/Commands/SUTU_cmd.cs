/*
 * Sets up the SUTU command with five switches that share one DeSutu decorator: select a polygon,
 * draw a line with labels, draw a polygon, insert a point with DeSutuPunkt, and add a standalone
 * label.
 */
using System.Windows.Forms;

using ZwSoft.ZwCAD.DatabaseServices;

using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.model;
using RenneVio.services;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.ProjektMapy;
using BDOT500;

namespace RenneVio.Commands
{
    class SUTU_cmd : SUTx_cmd
    {
        DeSutu sutu;
        DeSutuPunkt sutuPoint;

        private SUTU_cmd()
        {
            sutu = new DeSutu();
            sutuPoint = new DeSutuPunkt();
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sutu, txts));
            _switches.Add(new Gis_cmd_InsertPoint(sutuPoint, txts));
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(sutu, CreateDescription(), txts));
            _switches.Add(new Gis_cmd_DrawPolygon(sutu, txts));
            _switches.Add(new Gis_cmd_InsertDescription(CreateDescription(), txts));
        }

        /// <summary>
        /// Returns a new label decorator on each call, so the line switch and the standalone label
        /// switch do not share one.
        /// </summary>
        private DeEtykieta CreateDescription()
        {
            return new DeSutu_Description();
        }

        /// <summary>
        /// Each run of the command builds a fresh instance, so no decorator state carries over
        /// between runs.
        /// </summary>
        [CommandMethod("SUTU")]
        public static void SUTU()
        {
            new SUTU_cmd().Evaluate();
        }
    }
}
