/*
 * Registers OTWJ with exactly three switches: polygon selection, a rectangle drawn from
 * rectParams, and a description using a DeOtwj_Description label. The base switches are not
 * included.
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
    internal class OTWJ_cmd : OTWx_cmd
    {
        DeOtwj otwj;
        [CommandMethod("OTWJ")]
        public static void OTWJ()
        {
            new OTWJ_cmd().Evaluate();
        }

        /// <summary>
        /// A field initializer, so rectParams is set before the constructor body runs and is ready
        /// when initSwitches uses it.
        /// </summary>
        RectangleSymbolParams rectParams = new RectangleSymbolParams(4, 2, "OTWJ");

        private OTWJ_cmd()
        {
            otwj = new DeOtwj();
        }

        override protected Decorator decorator { get { return otwj; } }

        protected override void initSwitches()
        {
            // base.initSwitches is not called, so these three switches are the only ones offered.
            _switches.Add(new Gis_cmd_SelectPolygon(otwj, txts));
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_DrawPolygon_KWORD"), otwj, txts, rectParams));
            _switches.Add(new Gis_cmd_InsertDescription(createlabel(), txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts)));
        }

        private Decorator createlabel()
        {
            return new DeOtwj_Description();
        }

    }
}
