/*
 * Label drawer for presentations of GES_UrzadzeniaTechniczneSieciSpecjalnej. The text comes from
 * the referenced feature's informacjaDodatkowa, and with format null no decorator is added.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services.Drawers;

namespace RenneVio.services
{
    internal abstract class SUSx_Label_drawer: OT_PrezentacjaGraficzna_drawer
    {
        protected SUSx_Label_drawer(FeatureBase feature, Transaction tr,FeatureDataProvider refFinder=null):base(feature as PrezentacjaGraficzna,tr, refFinder)
        {
        }

        /// <summary>
        /// Sets the finder's Referenced to prezentacja.Referenced before each Get(), so every read
        /// repeats the lookup; _refFinder has to be a ReferencedFinderById.
        /// </summary>
        protected virtual GES_UrzadzeniaTechniczneSieciSpecjalnej referenced
        {
            get
            {
                (_refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
                return _refFinder.Get() as GES_UrzadzeniaTechniczneSieciSpecjalnej;
            }
        }

        /// <summary>
        /// Empty text when referenced is null.
        /// </summary>
        protected virtual TextProvider content => new FixedText(referenced != null ? referenced.informacjaDodatkowa : "");
        
        protected override Decorators.Decorator format => null;

    }
}
