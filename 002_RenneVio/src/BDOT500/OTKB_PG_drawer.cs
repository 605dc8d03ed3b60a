/*
 * Draws OTKB barriers from a graphic presentation with no labels: content and createSubDrawer both
 * return null. formatof builds a new DeOtkb and subscribes to its completion event, so that after
 * drawing, Drawn holds only the joined block's ObjectId.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTKB_PG_drawer : OTKx_PG_drawer
    {
        public OTKB_PG_drawer(
            PrezentacjaGraficzna pg,
            Transaction tr, 
            FeatureDataProvider refFinder = null)
            : base(pg, tr, "OTKB", refFinder)
        {
        }

        protected override TextProvider content =>
            null;

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // No label is drawn for any etykieta.
            return null;
        }

        /// <summary>
        /// Latest DeOtkb from formatof; OnDrawComplete reads it, so formatof must run first.
        /// </summary>
        DeOtkb otkb;

        protected override Decorator formatof(GeometryBase geom)
        {
            otkb = new DeOtkb(PlugInApplication.Appdata.LinetypesPartsTemplates, prezentacja);
            // Subscribed on each new instance, so each handler reads the otkb set just before it.
            otkb.DecorationComplete += OnDrawComplete;
            return otkb;
        }

        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            // Drops any earlier entries so only the block reference remains.
            Drawn.Clear();
            Drawn.Add(otkb.asBlock.Reference.ObjectId);
        }
    }
}
