/*
 * Label drawer for a presentation that refers to a GES_PrzewodKanalizacyjny: the text is that
 * feature's informacjaDodatkowa and no decorator is applied.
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
    internal abstract class SUKP_Label_drawer: OT_PrezentacjaGraficzna_drawer
    {
        protected SUKP_Label_drawer(FeatureBase feature, Transaction tr,FeatureDataProvider refFinder=null):base(feature as PrezentacjaGraficzna,tr, refFinder)
        {
        }

        /// <summary>
        /// Each read points the finder at prezentacja.Referenced and runs a fresh lookup.
        /// _refFinder must be a ReferencedFinderById, and the result is null if the found feature
        /// is of another type.
        /// </summary>
        protected virtual GES_PrzewodKanalizacyjny referenced
        {
            get
            {
                (_refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
                return _refFinder.Get() as GES_PrzewodKanalizacyjny;
            }
        }

        protected virtual TextProvider content => new FixedText(referenced != null ? referenced.informacjaDodatkowa : "");
        
        protected override Decorators.Decorator format => null;

    }
}
