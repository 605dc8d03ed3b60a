/*
 * Registers the OTBU command, a building workflow that also offers a description switch inserting
 * a block label. The decorator starts as an above-ground DeOtbu and is rewrapped by CreateSymbol
 * to match the user's above- or underground choice. Both the draw and select switches ask that
 * question through askForNadPod before they format. The label's text object, contents, is
 * refreshed just before the description switch formats. The constructor needs
 * PlugInApplication.pointsRepo, because the label template path is read from it.
 */
using System;

using ZwSoft.ZwCAD.Runtime;
using ZwSoftAcad = ZwSoft.ZwCAD;

using BDOT500.DataModel;


using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services;



namespace RenneVio.Commands
{
    internal class OTBU_cmd: Budynek_cmd
    {
        private DeOtbu otbu { get; set; }

        DeEtykieta _etykieta;

        OTBUDescriptionText contents;
        protected Gis_cmd_InsertDescription _descriptionSwitch;

        protected override Decorator decorator
        {
            get { return otbu; }
        }

        protected override IDeDataBudynek budynek
        {
            get { return otbu.budData; }
        }

        [CommandMethod("OTBU")]
        public static void OTBU()
        {
            new OTBU_cmd().Evaluate();
        }

        private OTBU_cmd()            
        {
            // Fails at once when the points repository is missing, since the label template path
            // on the next lines comes from it.
            if (PlugInApplication.pointsRepo == null) { throw new System.Exception("PlugInApplication.pointsRepo is null"); }
            contents = new OTBUDescriptionText();           
            _etykieta = new DeOtbu_Etykieta( PlugInApplication.pointsRepo.TemplatePath("OTBU"), contents);

            ((DeBlockEtykieta)_etykieta).TemplateNotFound += RenneVio_cmd.log.TemplateNotFound;                       
            otbu = new DeOtbu_naziemny();


        }

        protected override void CreateSymbol(NadPodZiemny m)
        {
            // The current otbu is passed into the new decorator, so each call builds on the
            // instance that was there before instead of starting from nothing.
            if (m == NadPodZiemny.Naziemny)
            {
                otbu = new DeOtbu_naziemny(otbu);
            }
            else
            {
                otbu = new DeOtbu_podziemny(PlugInApplication.Appdata.LinetypesPath, otbu);
            }
        }

        protected override void decorateSwitches()
        {
            // Subscribed before base.decorateSwitches runs, so the handler is in place before the
            // base class finishes setting up the switches.
            drawSwitch.FormatWillStart += askForNadPod;
            selectSwitch.FormatWillStart += askForNadPod;

            base.decorateSwitches();

        }

        protected override void initSwitches()
        {
            base.initSwitches();

            // Created after base.initSwitches, so the description switch is added after the base
            // switches in _switches.
            _descriptionSwitch = new Gis_cmd_InsertDescription(_etykieta, txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts));
            _descriptionSwitch.FormatWillStart += contents.Update;
            _switches.Add(_descriptionSwitch);

        }
    }
}
