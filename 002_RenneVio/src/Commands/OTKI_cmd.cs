/*
 * Registers OTKI, adding to the inherited switches line drawing with DeOtki and insertion of a
 * description placed on a feature picked by FeatureReferencedSelector.
 */
using Library;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.Commands
{
    class OTKI_cmd:OTKx_cmd
    {
        DeOtki otki;
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKI")]
        public static void OTKI()
        {
            new OTKI_cmd().Evaluate();
        }
        OTKI_cmd() : base()
        {
            otki = new DeOtki();
        }
        protected override void initSwitches()
        {
            base.initSwitches();
            _switches.Add(new Gis_cmd_DrawLine(txts.get("IDS_AsLine_KWORD"), otki, txts));
            // descriptionDecorator builds a fresh label on each read, so this switch holds its own
            // instance.
            _switches.Add(new Gis_cmd_InsertDescription(descriptionDecorator, txts, new FeatureReferencedSelector(	this.txts.get("IDS_SelectDescribedFeature_Prompt"),txts)));
        }
        protected override Decorator decorator
        {
            get { return otki; }
        }

        /// <summary>
        /// Virtual and rebuilt on each read with the fixed text ok, so a subclass can supply a
        /// different label.
        /// </summary>
        protected virtual Decorator descriptionDecorator
        {
            get { return new DeOtki_Description(new FixedText("ok")); }
        }
    }
}
