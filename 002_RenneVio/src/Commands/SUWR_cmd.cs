/*
 * Sets up the SUWR command with three switches that share one DeSuwr decorator: select a polygon,
 * draw a polygon, and add a label.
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
using BDOT500.DataModel.GESUT;
using BDOT500;

namespace RenneVio.Commands
{
    class SUWR_cmd : SUWx_cmd
    {
        DeSuwr suwr = new DeSuwr();
        /// <summary>
        /// The label decorator is built with the fixed text "H".
        /// </summary>
        DeSuwr_Description suwrDescription = new DeSuwr_Description(new FixedText("H"));

        private SUWR_cmd()
        {
        }

        [CommandMethod("SUWR")]
        public static void SUWR()
        {
            new SUWR_cmd().Evaluate();
        }

        /// <summary>
        /// No point switch is added here, and point returns null.
        /// </summary>
        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(suwr, txts));
            _switches.Add(new Gis_cmd_DrawPolygon(suwr, txts));
            _switches.Add(new Gis_cmd_InsertDescription(suwrDescription, txts));
        }

        protected override Decorator point
        {
            get { return null; }
        }

        /// <summary>
        /// Exposes the shared outline decorator used by the switches.
        /// </summary>
        protected Decorator decorator
        {
            get { return suwr; }
        }

        /// <summary>
        /// Exposes the shared label decorator used by the switches.
        /// </summary>
        protected Decorator descriptionDecorator
        {
            get { return suwrDescription; }
        }
    }
}
