/*
 * Registers OTWM, which adds two switches to the base ones. The first draws a double line with
 * DeOtwmDouble and places descriptions along it. The second inserts a single description. Both get
 * their labels from descriptionDecorator, which builds a new DeOtwm_Description with the fixed
 * text "w." on every read, so the two switches never share a label instance.
 */
using ZwSoft.ZwCAD.Runtime;

using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services;

namespace RenneVio.Commands
{
    internal class OTWM_cmd : OTWx_cmd
    {

        private DeOtwm otwm;
        private DeOtwmDouble otwmdbl;
        private Gis_cmd_InsertDescription descriptionSwitch;
        private Gis_cmd_Entity_Switch dblLineWithDescriptionsSwitch;

        [CommandMethod("OTWM")]
        public static void OTWM()
        {
            new OTWM_cmd().Evaluate();
        }

        private OTWM_cmd()
        {
            otwm = new DeOtwm(PlugInApplication.Appdata.LinetypesPath);
            otwmdbl = new DeOtwmDouble(PlugInApplication.Appdata.LinetypesPath);
            // descriptionDecorator is virtual and is read here in the constructor, so an override
            // in a subclass runs before that subclass's constructor body.
            descriptionSwitch = new Gis_cmd_InsertDescription(descriptionDecorator, txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts));
            dblLineWithDescriptionsSwitch = new Gis_cmd_DrawDoubleLineWithManyDescriptions(otwmdbl, descriptionDecorator, txts);
        }

        override protected Decorator decorator { get { return otwm; } }

        protected virtual Decorator descriptionDecorator { get { return new DeOtwm_Description(new services.FixedText("w.")); } }

        protected override void initSwitches()
        {
            base.initSwitches();
            // The double-line switch is added before the single description switch.
            _switches.Add(dblLineWithDescriptionsSwitch);
            _switches.Add(descriptionSwitch);
        }
    }
}
