/*
 * Registers the SUGN command. Its switches select a polygon, draw a 3×3 rectangle symbol under the
 * polygon keyword, and insert a description. One DeSugn decorator is shared by the selection and
 * rectangle switches. The description decorator is made once, in the constructor.
 */
namespace RenneVio.Commands
{
    using RenneVio.BDOT500.GESUT;
    using Library;
    using static RenneVio.services.DrawRectangle;

    internal class SUGN_cmd : SUGx_cmd
    {
        private DeSugn sugn;
        private DeSugn_Description sugnDescription;

        private SUGN_cmd()
        {
            sugn = new DeSugn();
            sugnDescription = new DeSugn_Description();
        }


        override protected void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sugn, txts));
            // Width 3, height 3, and the name SUGN are passed to the rectangle drawer.
            var rectangleSymbolParams = new RectangleSymbolParams(3, 3, "SUGN");
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_DrawPolygon_KWORD"), sugn, txts, rectangleSymbolParams));
            _switches.Add(new Gis_cmd_InsertDescription(sugnDescription, txts));
        }

        #region Polecenie
        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUGN")]
        public static void SUGN()
        {
            // The constructor is private, so this command method is the only place an instance is
            // made.
            new SUGN_cmd().Evaluate();
        }
        #endregion

    }
}
