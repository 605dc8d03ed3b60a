/*
 * Command OTBR runs the inherited switch set with a DeOtbr decorator. It then adds a switch that
 * labels a selected feature with the fixed text "rmp".
 */
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class OTBR_cmd : OTBx_cmd
    {
        private DeOtbr otbr;

        protected OTBR_cmd() {
            string directorypath = PlugInApplication.Appdata.LinetypesPath;
            otbr = new DeOtbr();
        }

        [CommandMethod("OTBR")]
        public static void OTBR()
        {
            new OTBR_cmd().Evaluate();
        }

        protected override Decorators.Decorator decorator => otbr;
        protected override DeDataOTZwB data => otbr.data as DeDataOTZwB;       
        /// <summary>
        /// Builds a new DeOtbr_Description each time it is read. initSwitches reads it once.
        /// </summary>
        protected Decorator descriptionDecorator => new DeOtbr_Description( new FixedText( "rmp" ) );
        /// <summary>
        /// The description switch comes after the inherited switches.
        /// </summary>
        protected override void initSwitches() {
            base.initSwitches();
            _switches.Add( new Gis_cmd_InsertDescription( descriptionDecorator, txts, new FeatureReferencedSelector( txts.get( "IDS_SelectDescribedFeature_Prompt" ), txts ) ) );
        }

    }
}
