/*
 * Registers the SUGV command. Its switches select a polygon, draw a 3×3 rectangle symbol under the
 * polygon keyword, and insert a description. One DeSugv decorator is shared by the selection and
 * rectangle switches. The description decorator is made once, in the constructor.
 */
namespace RenneVio.Commands
{
    using RenneVio.BDOT500.GESUT;
    using Library;
    using RenneVio.BDOT500;
    using static RenneVio.services.DrawRectangle;

    internal class SUGV_cmd : SUGx_cmd
    {
        private DeSugv sugv;
        private DeSugv_Description sugvDescription;

        private SUGV_cmd()
        {
            sugv = new DeSugv();
            sugvDescription = new DeSugv_Description();
        }


        override protected void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sugv, txts));
            // Width 3, height 3, and the name SUGV are passed to the rectangle drawer.
            var rectangleSymbolParams = new RectangleSymbolParams(3, 3, "SUGV");
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_DrawPolygon_KWORD"), sugv, txts, rectangleSymbolParams));
            _switches.Add(new Gis_cmd_InsertDescription(sugvDescription, txts));
        }

        #region Polecenie
        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUGV")]
        public static void SUGV()
        {
            // The constructor is private, so this command method is the only place an instance is
            // made.
            new SUGV_cmd().Evaluate();
        }
        #endregion

    }
}
