/*
 * Abstract complex presentation drawer for OT_ZagospodarowanieTerenu references. format applies
 * formatof to the first presentation geometry or to a referenced IGeometrable's geometry, and is
 * null otherwise. Labels get no sub-drawer. otzx holds a DeOtzx whose block reference becomes the
 * only recorded drawn object once OnDrawComplete runs.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using BDOT500.Services;
using IGeometrable = BDOT500.DataModel.IGeometrable;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    internal abstract class OTZx_PG_drawer : services.Drawers.Complex_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);
        protected OTZx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {
        }
        protected virtual OT_ZagospodarowanieTerenu zagospodarowanie
        {
            get {
                return _refFinder.Get() as OT_ZagospodarowanieTerenu;
            }
        }
        protected override Decorator format
        {
            get
            {
                if (prezentacja.geometrie.Count > 0)
                {
                    return formatof(prezentacja.geometrie[0]);
                }
                else if (referenced is IGeometrable)
                {
                    var geom = (referenced as IGeometrable).geometria;
                    return formatof(geom);
                }
                return null;
            }
        }

        /// <summary>
        /// Returns null for every label, so no DeEtykieta is produced here.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// Must be assigned before OnDrawComplete runs, because that handler reads its block
        /// reference.
        /// </summary>
        protected DeOtzx otzx { get; set; }

        /// <summary>
        /// Has the EventHandler&lt;EntityEventArgs&gt; signature and ignores both arguments. It
        /// clears Drawn and records only otzx's block reference. For example, three polylines
        /// recorded earlier are replaced by one id.
        /// </summary>
        protected virtual void OnDrawComplete(object sender, ZWLibrary.EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otzx.asBlock.Reference.ObjectId);
        }

    }
}
