/*
 * Registers the SUES command. Its switches select a polygon, insert a rotated point, draw a 2×1
 * rectangle symbol under the polygon keyword, and insert a description. The DeSues decorator is
 * shared by the selection and rectangle switches, and the point decorator is the one the
 * rotated-point switch uses.
 */
namespace RenneVio.Commands
{
    using global::BDOT500.DataModel.GESUT;
    using Library;
    using ZwSoft.ZwCAD.Runtime;
    using RenneVio.Commands.GESUT;
    using RenneVio.Decorators;
    using RenneVio.BDOT500;
    using static RenneVio.services.DrawRectangle;
    using RenneVio.services;

    internal class SUES_cmd : SUEx_cmd
    {
        private DeSues sues;
        private DeSuesPunkt suesPunkt;
        private DeSues_Description suesDescription;

        private SUES_cmd()
        {
            sues = new DeSues();
            suesPunkt = new DeSuesPunkt();
            suesDescription = new DeSues_Description();
        }


        override protected void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sues, txts));
            // The same suesPunkt is returned by the point override below, so the switch and the
            // base class see one instance.
            _switches.Add(new Gis_cmd_InsertRotatedPoint(suesPunkt, txts));
            // Width 2, height 1, and the name SUES are passed to the rectangle drawer.
            var rectangleSymbolParams = new RectangleSymbolParams(2, 1, "SUES");
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_DrawPolygon_KWORD"), sues, txts, rectangleSymbolParams));
            _switches.Add(new Gis_cmd_InsertDescription(suesDescription, txts));
        }

        /// <summary>
        /// Returns the field made in the constructor, never a new instance.
        /// </summary>
        protected override Decorator point
        {
            get
            {
                return suesPunkt;
            }
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUES")]
        public static void SUES()
        {
            // The constructor is private, so instances come only from this command method.
            new SUES_cmd().Evaluate();
        }
    }
}
