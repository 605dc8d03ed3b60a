/*
 * Registers OTKR with two decorators: otkr, which decorator returns, and otkrLine, which draws a
 * double line carrying several descriptions. A standalone description switch follows the inherited
 * ones.
 */
using Library;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.Commands
{
    class OTKR_cmd:OTKx_cmd
    {
        DeOtkr otkr;
        DeOtkrDouble otkrLine;
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKR")]
        public static void OTKR()
        {
            new OTKR_cmd().Evaluate();
        }
        protected OTKR_cmd() : base()
        {
            otkr = new DeOtkr();
            otkrLine = new DeOtkrDouble();
        }
        protected override void initSwitches()
        {
            base.initSwitches();
            // descriptionDecorator is read once for this switch and once for the next, so each
            // holds its own DeOtkr_Description.
            _switches.Add(new Gis_cmd_DrawDoubleLineWithManyDescriptions(otkrLine, descriptionDecorator, txts));
            _switches.Add(new Gis_cmd_InsertDescription(descriptionDecorator, txts, new FeatureReferencedSelector(	this.txts.get("IDS_SelectDescribedFeature_Prompt"),txts)));
        }
        protected override Decorator decorator
        {
            get { return otkr; }
        }

        protected virtual Decorator descriptionDecorator
        {
            get { return new DeOtkr_Description(); }
        }
    }
}
