/*
 * Registers OTWO, which adds three switches to the base ones: polygon selection, a rectangle
 * switch built from rectParams and selected with IDS_Prostokatny_KWORD, and a description switch
 * with a new DeOtwo_Description label.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.Model;

using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services;
using static RenneVio.services.DrawRectangle;

namespace RenneVio.Commands
{
    internal class OTWO_cmd : OTWx_cmd
    {
        DeOtwo otwo;
        [CommandMethod("OTWO")]
        public static void OTWO()
        {
            new OTWO_cmd().Evaluate();
        }

        /// <summary>
        /// A field initializer, so rectParams is set before the constructor body and is ready when
        /// initSwitches uses it.
        /// </summary>
        RectangleSymbolParams rectParams = new RectangleSymbolParams(4, 2, "OTWO");

        private OTWO_cmd()
        {
            otwo = new DeOtwo();
        }

        override protected Decorator decorator { get { return otwo; } }

        protected override void initSwitches()
        {
            base.initSwitches();
            _switches.Add(new Gis_cmd_SelectPolygon(decorator, txts));
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_Prostokatny_KWORD"), decorator, txts, rectParams));
            _switches.Add(new Gis_cmd_InsertDescription(createlabel(), txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts)));
        }

        private Decorator createlabel()
        {
            return new DeOtwo_Description();
        }
    }
}
