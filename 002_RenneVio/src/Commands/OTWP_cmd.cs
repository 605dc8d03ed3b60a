/*
 * The decorator's data holds a proper name the user types in, and a description switch labels a
 * referenced water feature. The shared attribute text bc is updated at two points: when otwp
 * completes a decoration and just before the description switch formats. The description switch is
 * built in the constructor and added after the base switches.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.Model;
using BDOT500.DataModel;

using ZWLibrary;

using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services;

namespace RenneVio.Commands
{
    /// <summary>
    /// Flowing water command whose label repeats the proper name entered for the feature.
    /// </summary>
    internal class OTWP_cmd : OTWx_cmd
    {
        DeOtwp otwp;

        Gis_cmd_InsertDescription _descriptionSwitch;

        [CommandMethod("OTWP")]
        public static void OTWP()
        {
            new OTWP_cmd().Evaluate();
        }

        protected OTWP_cmd()
        {
            bc = new OTWxNazwaWlasnaAttributeText("");
            nazwaWlasna = new UserInputText(txts.get("IDS_OTWx_Nazwa_prompt"), true);

            otwp = new DeOtwp(new DeDataOTWx(OT_RodzajWody.wodaPlynaca, "OTWP", nazwaWlasna));
            // Completing a drawn feature pushes fresh data into bc, so a label placed afterwards
            // can use it.
            otwp.DecorationComplete += bc.Update;

            _etykieta = new DeOtwp_Description(bc);
            // Uses the overload with an extra prompt, IDS_SelectReferencedWater_Prompt, in
            // addition to the feature selector.
            _descriptionSwitch = new Gis_cmd_InsertDescription(_etykieta, txts, txts.get("IDS_SelectReferencedWater_Prompt"), new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts));
            _descriptionSwitch.FormatWillStart += bc.Update;

        }

        override protected Decorator decorator { get { return otwp; } }

     protected override void initSwitches()
        {
            base.initSwitches();
            _switches.Add(_descriptionSwitch);
        }
    }
}
