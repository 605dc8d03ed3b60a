/*
 * Registers the OTWS command on OTWx_cmd and adds a description switch after the inherited ones.
 * The label text lives in bc, and bc.Update is wired both to the decorator's DecorationComplete
 * and to the description switch's FormatWillStart.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using BDOT500.DataModel;
using RenneVio.services;

namespace RenneVio.Commands
{
    class OTWS_cmd : OTWx_cmd
    {

        DeOtws otws;
        [CommandMethod("OTWS")]
        public static void OTWS()
        {
            new OTWS_cmd().Evaluate();
        }
        protected OTWS_cmd() : base()
        {
            bc = new services.OTWxNazwaWlasnaAttributeText("");
            nazwaWlasna = new UserInputText(txts.get("IDS_OTWx_Nazwa_prompt"));
            // The water kind is fixed to standing water here; the proper name comes from the user's text
            // prompt.
            otws = new DeOtws(new DeDataOTWx(OT_RodzajWody.wodaStojaca, cmdname(), nazwaWlasna));
            // bc starts with an empty string; _etykieta reads this same object, so updates from
            // either hook reach the label.
            otws.DecorationComplete += bc.Update;
            _etykieta = new DeOtws_Description(bc);
            _descriptionSwitch = new Gis_cmd_InsertDescription(_etykieta, txts, txts.get("IDS_SelectReferencedWater_Prompt"), new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt")));
            _descriptionSwitch.FormatWillStart += bc.Update;

        }

        protected override Decorator decorator => otws;

        private Gis_cmd_InsertDescription _descriptionSwitch;
        protected override void initSwitches()
        {
            base.initSwitches();
            // This adds the switch that the constructor created, so it depends on initSwitches
            // running after construction.
            _switches.Add(_descriptionSwitch);
        }
    }
}
