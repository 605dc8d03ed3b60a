/*
 * Registers the SUGS command. Its switches select a polygon, insert a rotated point, draw a 2×1
 * rectangle symbol under the polygon keyword, and insert a description. The DeSugs decorator is
 * shared by the selection and rectangle switches. The point and description decorators are each
 * made once, in the constructor.
 */
namespace RenneVio.Commands
{
    using global::BDOT500.DataModel.GESUT;
    using Library;
    using RenneVio.BDOT500;
    using RenneVio.BDOT500.GESUT;
    using RenneVio.services;
    using static RenneVio.services.DrawRectangle;


    internal class SUGS_cmd : SUGx_cmd
    {
        private DeSugs sugs;
        private DeSugs_Description sugsDescription;
        private DeSugsPunkt sugsPoint;

        private SUGS_cmd()
        {
            sugs = new DeSugs();
            sugsDescription = new DeSugs_Description();
            sugsPoint = new DeSugsPunkt();
        }

        override protected void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sugs, txts));
            // The rotated-point switch gets the point decorator built in the constructor.
            _switches.Add(new Gis_cmd_InsertRotatedPoint(sugsPoint, txts));
            // Width 2, height 1, and the name SUGS are passed to the rectangle drawer.
            var rectangleSymbolParams = new RectangleSymbolParams(2, 1, "SUGS");
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_DrawPolygon_KWORD"), sugs, txts, rectangleSymbolParams));
            _switches.Add(new Gis_cmd_InsertDescription(sugsDescription, txts));
        }

        #region Polecenie
        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUGS")]
        public static void SUGS()
        {
            // The constructor is private, so instances come only from this command method.
            new SUGS_cmd().Evaluate();
        }
        #endregion

    }
}
