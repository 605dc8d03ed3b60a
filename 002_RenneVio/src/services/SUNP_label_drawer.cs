/*
 * Label drawer for a presentation whose referenced feature is a GES_PrzewodNiezidentyfikowany. The
 * label text is that feature's informacjaDodatkowa, and format is null, so no decorator is used.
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
    internal abstract class SUNP_Label_drawer: OT_PrezentacjaGraficzna_drawer
    {
        protected SUNP_Label_drawer(FeatureBase feature, Transaction tr,FeatureDataProvider refFinder=null):base(feature as PrezentacjaGraficzna,tr, refFinder)
        {
        }

        protected virtual GES_PrzewodNiezidentyfikowany referenced
        {
            get
            {
                (_refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
                return _refFinder.Get() as GES_PrzewodNiezidentyfikowany;
            }
        }

        /// <summary>
        /// Reads referenced twice, so two finder lookups run; when the lookup gives null the text
        /// is an empty string.
        /// </summary>
        protected virtual TextProvider content => new FixedText(referenced != null ? referenced.informacjaDodatkowa : "");
        
        protected override Decorators.Decorator format => null;

    }
}
