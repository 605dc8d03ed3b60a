/*
 * Registers the SUEU command. Its switches select a polygon, insert a point, draw a line with
 * descriptions, draw a 4×2 rectangle under the as-polygon keyword, and insert a description. One
 * DeSueu decorator serves the selection, line and rectangle switches.
 */
namespace RenneVio.Commands
{
    using global::BDOT500.DataModel.GESUT;
    using Library;
    using RenneVio.Commands.GESUT;
    using RenneVio.Decorators;
    using RenneVio.BDOT500;
    using static RenneVio.services.DrawRectangle;
    using RenneVio.services;

    internal class SUEU_cmd : SUEx_cmd
    {
        private SUEU_cmd()
        {
            sueu = new DeSueu();
            sueuPunkt = new DeSueuPunkt();

        }

        override protected void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sueu, txts));
            _switches.Add(new Gis_cmd_InsertPoint(sueuPunkt, txts));
            // CreateDescription makes a new label here and another for the insert-description
            // switch, so the two do not share state.
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(sueu, CreateDescription(), txts));
            // Width 4, height 2, and the name SUEU are passed to the rectangle drawer.
            var rectangleSymbolParams = new RectangleSymbolParams(4, 2, "SUEU");
            // This switch uses the as-polygon keyword, while the similar commands use the
            // draw-polygon keyword.
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_AsPolygon_KWORD"), sueu, txts, rectangleSymbolParams));
            _switches.Add(new Gis_cmd_InsertDescription(CreateDescription(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUEU")]
        public static void SUEU()
        {
            new SUEU_cmd().Evaluate();
        }

        RenneVio.services.DeEtykieta CreateDescription()
        {
            return new RenneVio.BDOT500.DeSueu_Description();
        }

        DeSueu sueu;
        DeSueuPunkt sueuPunkt;
        /// <summary>
        /// Returns the same instance the insert-point switch uses.
        /// </summary>
        protected override Decorator point
        {
            get
            {
                return sueuPunkt;
            }
        }
    }
}
