/*
 * Sets up the SUWU command with five switches. Selection, line and polygon drawing use the shared
 * DeSuwu decorator, and point insertion uses DeSuwuPunkt. Each label switch gets its own
 * description instance.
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
    class SUWU_cmd : SUWx_cmd
    {
        DeSuwuPunkt suwuPoint = new DeSuwuPunkt();
        DeSuwu suwu = new DeSuwu();

        private SUWU_cmd()
        { }

        protected override Decorator point
        {
            get { return suwuPoint; }
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(suwu, txts));
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(suwu, CreateDescription(), txts));
            _switches.Add(new Gis_cmd_DrawPolygon(suwu, txts));
            // Uses the point property, so it inserts with suwuPoint.
            _switches.Add(new Gis_cmd_InsertPoint(point, txts));
            _switches.Add(new Gis_cmd_InsertDescription(CreateDescription(), txts));
        }

        /// <summary>
        /// Returns a new instance on each call, so the two label uses stay separate.
        /// </summary>
        private DeEtykieta CreateDescription()
        {
            return new DeSuwu_Description();
        }

        [CommandMethod("SUWU")]
        public static void SUWU()
        {
            new SUWU_cmd().Evaluate();
        }
    }
}
