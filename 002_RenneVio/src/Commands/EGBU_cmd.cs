/*
 * Registers the EGBU command on top of Budynek_cmd. The egbu property starts as DeEgbu_naziemny,
 * and CreateSymbol can replace it; decorator and budynek read egbu on every access. A description
 * switch, added after the inherited switches, labels a referenced feature using the text object
 * held in contents.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using EGBU_DescriptionText = RenneVio.BDOT500.EGBU_DescriptionText;

namespace RenneVio.Commands
{
    class EGBU_cmd : Budynek_cmd
    {
        private DeEtykieta _etykieta;
        private EGBU_DescriptionText contents;
        protected Gis_cmd_InsertDescription _descriptionSwitch;
        [CommandMethod("EGBU")]
        public static void EGBU()
        {
            new EGBU_cmd().Evaluate();
        }

        DeEgbu egbu { get; set; }

        /// <summary>
        /// Both properties follow whatever egbu holds at the moment, so once CreateSymbol replaces
        /// it they return the new symbol and its budData.
        /// </summary>
        protected override Decorator decorator => egbu;
        protected override IDeDataBudynek budynek => egbu.budData;

        private EGBU_cmd()
        {
            egbu = new DeEgbu_naziemny();
            contents = new EGBU_DescriptionText();
            _etykieta = new DeEgbu_Description(contents);
        }

        protected override void CreateSymbol(NadPodZiemny m)
        {
            // Every value other than NadPodZiemny.Naziemny goes to the podziemny branch, and only
            // that branch needs the line-type path.
            if (m == NadPodZiemny.Naziemny)
            {
                egbu = new DeEgbu_naziemny();
            }
            else
            {
                egbu = new DeEgbu_podziemny(PlugInApplication.Appdata.LinetypesPath);
            }
        }

        protected override void decorateSwitches()
        {
            // askForNadPod is subscribed before base.decorateSwitches runs, so it is attached to
            // both switches before anything the base adds.
            drawSwitch.FormatWillStart += askForNadPod;
            selectSwitch.FormatWillStart += askForNadPod;
            base.decorateSwitches();
        }

        protected override void initSwitches()
        {
            base.initSwitches();
            _descriptionSwitch = new Gis_cmd_InsertDescription(_etykieta, txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts));
            // contents.Update runs each time this switch raises FormatWillStart; _etykieta was
            // built with the same contents object in the constructor.
            _descriptionSwitch.FormatWillStart += contents.Update;
            _switches.Add(_descriptionSwitch);
        }
    }
}
