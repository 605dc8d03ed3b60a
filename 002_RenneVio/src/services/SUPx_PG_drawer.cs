/*
 * Base for presentation drawers of GES_InneUrzadzeniaTowarzyszace features. The constructor binds
 * the finder to the presentation's referenced id once. format chooses the geometry that the
 * subclass's formatof styles, preferring the first presentation geometry and falling back to the
 * referenced feature's geometria.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.services
{
    internal abstract class SUPx_PG_drawer : Complex_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);

        /// <summary>
        /// Referenced is set once here, after the base constructor runs, so later Get() calls use
        /// it; _refFinder must be a ReferencedFinderById at this point.
        /// </summary>
        protected SUPx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null)
            : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {
            (_refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
        }

        protected virtual GES_InneUrzadzeniaTowarzyszace urzadzenie => _refFinder.Get() as GES_InneUrzadzeniaTowarzyszace;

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
                    GeometryBase geom = (referenced as IGeometrable).geometria;
                    return formatof(geom);
                }
                else return null;
            }
        }
    }
}
