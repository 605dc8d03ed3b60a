/*
 * Registers OTDI, which keeps a DeOtdi line decorator and a DeOtdiPunkt point decorator. It adds
 * to the inherited switches a point insertion, a line carrying several descriptions, and a
 * standalone description.
 */
using Library;
using RenneVio.BDOT500;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;

namespace RenneVio.Commands
{
    class OTDI_cmd:OTDx_cmd
    {
        DeOtdi otdi;
        DeOtdiPunkt otdi_punkt;
        OTDI_cmd():base()
        {
            otdi = new DeOtdi();
            otdi_punkt = new DeOtdiPunkt();
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDI")]
        public static void OTDI()
        {
            new OTDI_cmd().Evaluate();
        }
        protected override Decorator poligon
        {
            get { return otdi; }
        }
        protected override void initSwitches()
        {
            base.initSwitches();
            _switches.Add(new Gis_cmd_InsertPoint(otdi_punkt,txts));
            // createlabel runs once for each switch, so the line drawer and the description switch
            // each hold their own label.
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(otdi,createlabel(),txts));
            _switches.Add(new Gis_cmd_InsertDescription(createlabel(), txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"),txts)));
        }
        Decorator createlabel()
        {
            // Each call builds a fresh DeOtdiEtykieta from the OTDI template with the fixed text
            // ib.
            return new DeOtdiEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTDI"),new FixedText("ib"));
        }
    }
}
