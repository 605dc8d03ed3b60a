/*
 * Draws an OTDK graphic presentation without labels. Each formatof call builds a DeOtdk, keeps it
 * in a field and subscribes to its completion. When decoration finishes, the drawn list is
 * replaced by the id of the single joined block reference.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class OTDK_PG_drawer : OTDx_PG_drawer
    {
        public OTDK_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTDK", refFinder)
        {
            
        }


        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;
        DeOtdk otdk;
        protected override Decorator formatof(GeometryBase geom)
        {
            otdk = new DeOtdk(prezentacja);
            otdk.DecorationComplete += OnDrawComplete;
            return otdk;
        }

        /// <summary>
        /// Relies on the DeOtdk stored by the latest formatof call, whose asBlock was set during
        /// its Decorate. Clearing first leaves the block reference as the only id in Drawn.
        /// </summary>
        protected void OnDrawComplete(object sender, ZWLibrary.EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otdk.asBlock.Reference.ObjectId);
        }
    }

}
