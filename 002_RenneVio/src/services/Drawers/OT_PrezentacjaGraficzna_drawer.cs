/*
 * Abstract presentation drawer for OT features, adding nothing beyond PrezentacjaGraficzna_drawer.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio.services.BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services.Drawers
{
    abstract class OT_PrezentacjaGraficzna_drawer : PrezentacjaGraficzna_drawer
    {
        public OT_PrezentacjaGraficzna_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, refFinder) { }
    }
}
