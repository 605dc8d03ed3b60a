/*
 * Label drawer for a presentation referring to a GES_UrzadzeniaSiecTelekomunikacyjna. content
 * wraps that feature's informacjaDodatkowa in a FixedText, and format is null, so no decorator is
 * applied.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services.Drawers;

namespace RenneVio.services
{
    internal abstract class SUTx_Label_drawer: OT_PrezentacjaGraficzna_drawer
    {
        protected SUTx_Label_drawer(FeatureBase feature, Transaction tr,FeatureDataProvider refFinder=null):base(feature as PrezentacjaGraficzna,tr, refFinder)
        {
        }

        /// <summary>
        /// Repoints the finder at prezentacja.Referenced and calls Get() on each read. _refFinder
        /// must be a ReferencedFinderById, and the cast yields null for other feature types.
        /// </summary>
        protected virtual global::BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna referenced
        {
            get
            {
                (_refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
                return _refFinder.Get() as global::BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna;
            }
        }

        protected virtual TextProvider content => new FixedText(referenced != null ? referenced.informacjaDodatkowa : "");
        
        protected override Decorators.Decorator format => null;

    }
}
