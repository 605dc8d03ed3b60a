/*
 * Registers OTWI, which adds three switches to the base ones: point insertion with DeOtwiPunkt,
 * line drawing with DeOtwi, and a description switch. The description label reads the shared
 * attribute text contents. The switch's FormatWillStart calls contents.Update, so the text is
 * refreshed just before each description is formatted.
 */
using ZwSoft.ZwCAD.Runtime;

using ZwSoft.ZwCAD.Geometry;

using BDOT500.Model;

using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services;

namespace RenneVio.Commands
{
    internal class OTWI_cmd : OTWx_cmd
    {
        DeOtwi otwi;
        DeOtwiPunkt otwi_punkt;
        BDOT500FeatureAttributeText contents;
        Gis_cmd_InsertDescription description;
        

        private OTWI_cmd()
        {
            otwi = new DeOtwi(new DeDataOtwi());
            contents = new BDOT500FeatureInfoAttributeText();
            otwi_punkt = new DeOtwiPunkt();
            // createlabel passes contents into the label, so contents has to be assigned before
            // this line.
            description = new Gis_cmd_InsertDescription(createlabel(), txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts));
            description.FormatWillStart += contents.Update;
        }        

        protected override Decorator decorator { get { return otwi; } }

        [CommandMethod("OTWI")]
        public static void OTWI()
        {
            new OTWI_cmd().Evaluate();
        }

        protected override void initSwitches()
        {
            base.initSwitches();
            // These switches come after the base switches, with the description switch last.
            _switches.Add(new Gis_cmd_InsertPoint(otwi_punkt, txts));
            _switches.Add(new Gis_cmd_DrawLine(txts.get("IDS_AsLine_KWORD"), otwi, txts));           
            _switches.Add(description);
        }


        private Decorator createlabel()
        {
            return new DeOtwiEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTWI"), contents);
        }
    }
}
