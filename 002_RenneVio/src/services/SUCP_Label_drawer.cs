/*
 * Label drawer for a PrezentacjaGraficzna that resolves the GES_PrzewodCieplowniczy it refers to.
 * It supplies the fixed content "cn0", and its format is null, so no decorator is applied.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    internal abstract class SUCP_Label_drawer : OT_PrezentacjaGraficzna_drawer
    {
        protected SUCP_Label_drawer(FeatureBase feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, refFinder) { }
        protected virtual GES_PrzewodCieplowniczy referenced
        {
            // Referenced is reset from the presentation before every Get, so each read looks up
            // this presentation's target. _refFinder must be a ReferencedFinderById, or the cast
            // throws.
            get
            {
                ((ReferencedFinderById)_refFinder).Referenced = prezentacja.Referenced;
                return _refFinder.Get() as GES_PrzewodCieplowniczy;
            }
        }
        protected virtual TextProvider content => new FixedText("cn0");
        protected override Decorator format => null;
    }
}
