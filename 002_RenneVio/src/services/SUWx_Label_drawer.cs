/*
 * Base for labels of GES_UrzadzeniaSiecWodociagowa features. It resolves the feature that the
 * graphic presentation refers to and shows that feature's informacjaDodatkowa as fixed text, with
 * no decorator.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using RenneVio.services.Drawers;
using RenneVio.Decorators;
using BDOT500.Services.FeaturesProviders;


namespace RenneVio.services
{
    // PG for urzadzenie sieci wodociagowej
    abstract class SUWx_Label_drawer : OT_PrezentacjaGraficzna_drawer
    {
        protected SUWx_Label_drawer(FeatureBase feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, refFinder)
        {
        }

        /// <summary>
        /// Sets the finder's Referenced from prezentacja before Get, so every read repeats the
        /// lookup; _refFinder must be a ReferencedFinderById.
        /// </summary>
        protected virtual GES_UrzadzeniaSiecWodociagowa referenced
        {
            get
            {
                (_refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
                return _refFinder.Get() as GES_UrzadzeniaSiecWodociagowa;
            }
        }

        protected virtual TextProvider content
        {
            get
            {
                // referenced is read twice here, which runs the lookup twice; when nothing is
                // found the label is an empty string.
                return new FixedText(referenced != null ? referenced.informacjaDodatkowa : "");
            }
        }


        protected override Decorator format => null;
    }
}
