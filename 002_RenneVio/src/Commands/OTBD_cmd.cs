/*
 * Command OTBD draws a DeOtbd feature using the inherited switch set, then adds a switch that
 * places a label with the fixed text "n" on a feature the user selects.
 */
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class OTBD_cmd : OTBx_cmd
    {
        private DeOtbd otbd;

        /// <summary>
        /// The fixed label text feeds the DeOtbd_Etykieta decorator used by the description switch.
        /// </summary>
        protected OTBD_cmd() {
            otbd = new DeOtbd();
            _etykietaText = new FixedText( "n" );
            _etykieta = new DeOtbd_Etykieta( _etykietaText );
        }
        [CommandMethod("OTBD")]
        public static void OTBD()
        {
            new OTBD_cmd().Evaluate();
        }


        protected override Decorators.Decorator decorator => otbd;

        protected override DeDataOTZwB data => otbd.data as DeDataOTZwB;       

        /// <summary>
        /// The inherited switches come first, and the description switch is appended after them.
        /// </summary>
        protected override void initSwitches() {
            base.initSwitches();
            _switches.Add( new Gis_cmd_InsertDescription( _etykieta, txts,
                new FeatureReferencedSelector( txts.get( "IDS_SelectDescribedFeature_Prompt" ), txts ) ) );
        }
    }
}
