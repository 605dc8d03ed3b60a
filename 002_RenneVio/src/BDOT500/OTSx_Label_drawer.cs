/*
 * Abstract label drawer that passes the feature on as PrezentacjaGraficzna, with an optional
 * reference provider, and adds nothing else.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using ZWLibrary;
using RenneVio.services.Drawers;

namespace RenneVio.BDOT500
{
    internal abstract class OTSx_Label_drawer : OT_PrezentacjaGraficzna_drawer
    {
        protected OTSx_Label_drawer(FeatureBase feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, refFinder)
        {
        }
    }
}
