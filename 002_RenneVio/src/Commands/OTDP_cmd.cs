/*
 * Registers OTDP, adding two switches to the inherited ones: a DeOtdpPunkt point insertion, and,
 * under the as-symbol keyword, a DeOtdpEtykieta label placed on a feature picked by
 * FeatureReferencedSelector.
 */
using Library;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.Commands
{
    class OTDP_cmd:OTDx_cmd
    {
        DeOtdp otdp;
        OTDP_cmd():base()
        {
           otdp = new DeOtdp();
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDP")]
        public static void OTDP()
        {
            new OTDP_cmd().Evaluate();
        }
        protected override Decorator poligon
        {
            get { return otdp; }
        }
        protected override void initSwitches()
        {
            base.initSwitches();
            _switches.Add(new Gis_cmd_InsertPoint(new DeOtdpPunkt(),txts));
            _switches.Add(new Gis_cmd_InsertDescription(txts.get("IDS_AsSymbol_KWORD"), createLabel(), txts,new FeatureReferencedSelector(this.txts.get("IDS_SelectDescribedFeature_Prompt"), txts)));
        }

        private DeEtykieta createLabel()
        {
            // Builds a new label from the OTDP template on each call; unlike the OTDI label, it is
            // given no fixed text.
            return new DeOtdpEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTDP"));
        }
    }
}
