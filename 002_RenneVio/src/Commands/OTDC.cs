/*
 * Registers OTDC with its own three switches in place of the inherited ones: polygon selection,
 * circle drawing through Gis_cmd_DrawOTDC, and insertion of a description placed on a feature
 * chosen by FeatureReferencedSelector.
 */
using Library;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    /// <summary>
    /// Water-tower command; data is created here but not subscribed to DecorationComplete, unlike OTDA
    /// and OTDO.
    /// </summary>
    class OTDC_cmd:OTDx_cmd
    {
        DeOtdc otdc;
        protected OTDC_cmd():base()
        {
            otdc = new DeOtdc();
            data = new DeDataOTRdzB(global::BDOT500.DataModel.OT_RodzajBudowli.wiezaCisnien, cmdname());
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDC")]
        public static void OTDC()
        {
            new OTDC_cmd().Evaluate();
        }
        protected override Decorator poligon
        {
            get { return otdc; }
        }
        protected override void initSwitches()
        {
            // base.initSwitches is not called, so only these three switches, in this order, are
            // offered.
            _switches.Add(new Gis_cmd_SelectPolygon(otdc,txts));
            _switches.Add(new Gis_cmd_DrawOTDC(txts.get("IDS_DrawPolygon_KWORD"), otdc, txts));
            _switches.Add(new Gis_cmd_InsertDescription(new DeOtdc_Description(), txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"),txts)));
        }
    }

    /// <summary>
    /// Circle drawer for OTDC that fixes the last base argument to 0, as OTDB and OTDO do, where
    /// OTDK and OTDD pass 2. Its Ask only forwards to the base.
    /// </summary>
    class Gis_cmd_DrawOTDC : Gis_cmd_DrawCircle
    {
        public Gis_cmd_DrawOTDC(string kword, Decorator decorator, ITextProvider txts)
            : base(kword, decorator, txts, 0)
        {
        }
        public override ZwSoft.ZwCAD.EditorInput.PromptStatus Ask(string promptKWords, string globalKWords)
        {
            return base.Ask(promptKWords, globalKWords);
        }
    }
}
