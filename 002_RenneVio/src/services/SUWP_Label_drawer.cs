/*
 * Base for labels of GES_PrzewodWodociagowy features. It resolves the feature that the graphic
 * presentation refers to through the reference finder and builds fixed label text from its
 * srednica, with no decorator.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using RenneVio.services.Drawers;
using BDOT500.Services.FeaturesProviders;


namespace RenneVio.services
{
    // PG for Przewod wodociagowy
    abstract class SUWP_Label_drawer : OT_PrezentacjaGraficzna_drawer
    {
        protected SUWP_Label_drawer(FeatureBase feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, refFinder)
        {
        }

        /// <summary>
        /// Each read first copies prezentacja.Referenced into the finder and then calls Get, so the
        /// lookup is repeated on every access; _refFinder must be a ReferencedFinderById.
        /// </summary>
        protected virtual GES_PrzewodWodociagowy referenced
        {
            get
            {
                (_refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
                return _refFinder.Get() as GES_PrzewodWodociagowy;
            }
        }

        protected virtual TextProvider content
        {
            get
            {
                GES_PrzewodWodociagowy przewod = referenced;
                // A failed lookup, or a referenced feature of another type, gives an empty label.
                if (przewod == null)
                    return new FixedText("");
                // For example, a srednica of 110 gives the text wo110.
                return new FixedText("wo" + przewod.srednica);
            }
        }


        protected override Decorator format => null;
    }
}
