/*
 * Registers OTWL, which adds two switches to the base ones: a rectangle switch built from
 * rectParams and selected with the IDS_Prostokatny_KWORD keyword, and a description switch with a
 * new DeOtwl_Description label.
 */
using ZwSoft.ZwCAD.Runtime;

using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services;
using BDOT500.DataModel;
using static RenneVio.services.DrawRectangle;

namespace RenneVio.Commands
{
    internal class OTWL_cmd : OTWx_cmd
    {
        DeOtwl otwl;
        [CommandMethod("OTWL")]
        public static void OTWL()
        {
            new OTWL_cmd().Evaluate();
        }

        /// <summary>
        /// A field initializer, so rectParams is ready before the constructor body and before
        /// initSwitches uses it.
        /// </summary>
        RectangleSymbolParams rectParams = new RectangleSymbolParams(4, 2, "OTWL");

        private OTWL_cmd()
        {
            otwl = new DeOtwl();
        }

        override protected Decorator decorator { get { return otwl; } }

        protected override void initSwitches()
        {
            base.initSwitches();
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_Prostokatny_KWORD"), decorator, txts, rectParams));
            _switches.Add(new Gis_cmd_InsertDescription(createlabel(), txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts)));
        }

        private Decorator createlabel()
        {
            return new DeOtwl_Description();
        }
    }
}
