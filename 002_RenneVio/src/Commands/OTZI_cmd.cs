/*
 * Registers the OTZI command on OTZx_cmd. After the inherited switches, it adds a point switch, a
 * line switch that takes several descriptions, and a description switch for a referenced feature.
 * otzi serves both as the base decorator and as the line switch's decorator.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ErrorStatus = ZwSoft.ZwCAD.Runtime.ErrorStatus;
using BDOT500.DataModel;
using RenneVio.services;

namespace RenneVio.Commands
{

    class OTZI_cmd : OTZx_cmd
    {

        DeOtzi otzi;
        [CommandMethod("OTZI")]
        public static void OTZI()
        {
            new OTZI_cmd().Evaluate();
        }
        private OTZI_cmd() : base()
        {
            otzi = new DeOtzi(PlugInApplication.Appdata.LinetypesPath);
            // otzi_punkt is set here, before initSwitches reads it for the point switch.
            otzi_punkt = new DeOtziPunkt();
        }
        DeOtziPunkt otzi_punkt;
        protected override Decorator decorator => otzi;
        protected override void initSwitches()
        {
            base.initSwitches();


            _switches.Add(new Gis_cmd_InsertPoint(otzi_punkt, txts));
            // createlabel is called separately here and for the description switch, so each gets
            // its own DeOtziEtykieta built from the OTZI template path.
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(otzi, createlabel(), txts));

            _switches.Add(new Gis_cmd_InsertDescription(createlabel(), txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts)));

        }

        private Decorator createlabel()
        {
            return new DeOtziEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTZI"));
        }
    }
}
