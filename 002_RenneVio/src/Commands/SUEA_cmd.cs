/*
 * Registers the SUEA command. Its switches select a polygon, insert a rotated point, draw a 3×3
 * rectangle symbol under the polygon keyword, and insert a description. The geometry decorator is
 * shared by the selection and rectangle switches.
 */
namespace RenneVio.Commands
{
    using Library;
    using RenneVio.Commands.GESUT;
    using RenneVio.Decorators;
    using RenneVio.BDOT500;
    using static RenneVio.services.DrawRectangle;
    using RenneVio.services;

    internal class SUEA_cmd : SUEx_cmd
    {
        private DeSuea geometry;
        private DeSueaPunkt sueaPoint;
        private DeSuea_Description sueaDescription;

        private SUEA_cmd()
        {
            geometry = new DeSuea();
            sueaPoint = new DeSueaPunkt();
            sueaDescription = new DeSuea_Description();
        }


        /// <summary>
        /// Returns the same instance the rotated-point switch uses, so the base class and the
        /// switch work with one point decorator.
        /// </summary>
        protected override Decorator point
        {
            get { return sueaPoint; }
        }

        override protected void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(geometry, txts));
            _switches.Add(new Gis_cmd_InsertRotatedPoint(sueaPoint, txts));
            // Width 3, height 3, and the name SUEA go to the rectangle drawer.
            var rectangleSymbolParams = new RectangleSymbolParams(3, 3, "SUEA");
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_DrawPolygon_KWORD"), geometry, txts, rectangleSymbolParams));
            _switches.Add(new Gis_cmd_InsertDescription(sueaDescription, txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUEA")]
        public static void SUEA()
        {
            new SUEA_cmd().Evaluate();
        }
    }
}
