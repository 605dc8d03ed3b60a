/*
 * Presents a PrezentacjaGraficzna as OTKY with no text or labels, styling each geometry with a
 * DeOtkyLine. When that decorator finishes, OnDrawComplete replaces the drawer's Drawn set with
 * only the joined block reference, so callers see one object instead of the separate pieces.
 */
using BDOT500;
using BDOT500.Services;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.BDOT500
{
    class OTKY_PG_drawer : OTKx_PG_drawer
    {
        /// <summary>
        /// Holds the decorator from the most recent formatof call; OnDrawComplete reads its
        /// asBlock.
        /// </summary>
        DeOtkyLine otky;
        public OTKY_PG_drawer(PrezentacjaGraficzna pg, Transaction tr, FeatureDataProvider refFinder = null)
            : base(pg, tr, "OTKY", refFinder) {}

        protected override TextProvider content => null;

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            otky = new DeOtkyLine(prezentacja);
            otky.DecorationComplete += OnDrawComplete;
            return otky;
        }

        protected void OnDrawComplete(object sender, ZWLibrary.EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otky.asBlock.Reference.ObjectId);
        }
    }
}
