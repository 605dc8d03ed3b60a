/*
 * Draws a SUKL graphic presentation as a single DeSukl decorator, built from the presentation and
 * the linetype parts templates, and creates no label sub-drawers. When decoration completes, the
 * list of drawn ids is replaced by the id of the block reference that the decorator produced.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using System;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUKL_PG_drawer : SUKx_PG_drawer
    {
        /// <summary>
        /// Kept as a field so the completion handler can reach the decorator's block.
        /// </summary>
        DeSukl sukl;
        public SUKL_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "SUKL", refFinder)
        {
        }
        protected override Decorators.Decorator formatof(GeometryBase geom)
        {
            sukl = new DeSukl(prezentacja, PlugInApplication.Appdata.LinetypesPartsTemplates);
            sukl.DecorationComplete += OnDrawComplete;
            return sukl;
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        private void OnDrawComplete(object sender, EventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(sukl.asBlock.Reference.ObjectId);
        }
    }
}
