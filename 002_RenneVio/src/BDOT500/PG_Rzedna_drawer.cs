/*
 * Abstract presentation drawer for point features. Each Draw asks the subclass for a fresh
 * Rzedna_drawer and lets it draw the point into e. It then adds what that drawer drew to this
 * drawer's Drawn and returns its status.
 */
using System.Collections.Generic;
using BDOT500.DataModel;
using RenneVio.services.Drawers;
using BDOT500.Services.FeaturesProviders;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    internal abstract class PG_Rzedna_drawer : Complex_PG_drawer
    {
        protected abstract Rzedna_drawer createGeometryDrawer();

        public PG_Rzedna_drawer(PrezentacjaGraficzna pg, Transaction tr, string kod, ReferencedFinderById featureFinder)
            : base(pg, tr, kod, featureFinder)
        {
            ;
        }

        public override ErrorStatus Draw(global::BDOT500.DataModel.Geometry.Point px, ref List<Entity> e)
        {
            Rzedna_drawer drawer = createGeometryDrawer();
            ErrorStatus status = drawer.Draw(px, ref e);
            // Drawn items are added whatever the status.
            Drawn.Add(drawer.Drawn);
            return status;
        }
    }
}
