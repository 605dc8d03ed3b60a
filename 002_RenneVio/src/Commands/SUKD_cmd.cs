/*
 * Registers the SUKD command. Its switches select a polygon, draw a 4×2 rectangle or a circle as
 * the outline, or insert a description tied to a feature the user selects. One DeSukd decorator is
 * shared by the selection, rectangle and circle switches.
 */
namespace RenneVio.Commands
{
    using global::BDOT500.DataModel.GESUT;
    using Library;
    using RenneVio.BDOT500;
    using RenneVio.services;
    using static RenneVio.services.DrawRectangle;

    internal class SUKD_cmd : SUKx_cmd
    {
        private DeSukd sukd;
        private DeEtykieta sukdDescription;

        protected SUKD_cmd()
        {
            sukdDescription = new DeSukd_Description();
            sukd = new DeSukd();
        }

        override protected void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sukd, txts));
            // The rectangular outline uses width 4, height 2 and the name SUKD, under its own
            // keyword.
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_Prostokatny_KWORD"), sukd, txts, new RectangleSymbolParams(4, 2, "SUKD")));
            // The circular outline uses the same DeSukd decorator as the rectangle, under its own
            // keyword.
            _switches.Add(new Gis_cmd_DrawCircle(txts.get("IDS_Okragly_KWORD"), sukd, txts, 0));
            // A FeatureReferencedSelector is passed in, so the description is tied to a feature
            // the user picks with the given prompt.
            _switches.Add(new Gis_cmd_InsertDescription(sukdDescription, txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts)));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUKD")]
        public static void SUKD()
        {
            new SUKD_cmd().Evaluate();
        }
    }
}
