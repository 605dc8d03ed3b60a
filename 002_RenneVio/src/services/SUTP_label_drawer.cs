/*
 * Label drawer for presentations that refer to a GES_PrzewodTelekomunikacyjny; the label text is
 * fixed and no decorator is used.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services.Drawers;

namespace RenneVio.services
{
    internal abstract class SUTP_Label_drawer: OT_PrezentacjaGraficzna_drawer
    {
        protected SUTP_Label_drawer(FeatureBase feature, Transaction tr,FeatureDataProvider refFinder=null):base(feature as PrezentacjaGraficzna,tr, refFinder)
        {
        }

        /// <summary>
        /// Each read sets the finder's Referenced to prezentacja.Referenced and looks the feature
        /// up again; the result is null for a feature of another type.
        /// </summary>
        protected virtual global::BDOT500.DataModel.GESUT.GES_PrzewodTelekomunikacyjny referenced
        {
            get
            {
                (_refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
                return _refFinder.Get() as global::BDOT500.DataModel.GESUT.GES_PrzewodTelekomunikacyjny;
            }
        }

        /// <summary>
        /// Always the literal "tA"; referenced is not read here.
        /// </summary>
        protected virtual TextProvider content => new FixedText("tA");
        
        protected override Decorator format => null;

    }
}
