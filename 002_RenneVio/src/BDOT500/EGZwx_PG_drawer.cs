/*
 * Abstract base for drawers of a graphical presentation whose decoration depends on geometry.
 * format takes the presentation's first geometry, or, if the presentation has none, the geometry
 * of the referenced object when it implements IGeometrable. Subclasses turn that geometry into a
 * Decorator through formatof.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using RenneVio.Decorators;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.BDOT500
{
    internal abstract class EGZwx_PG_drawer : services.Drawers.EGB_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);
        protected EGZwx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {
        }

        /// <summary>
        /// Gives null when the reference provider returns something other than an
        /// EGB_ObiektTrwaleZwiazanyZBudynkiem.
        /// </summary>
        protected EGB_ObiektTrwaleZwiazanyZBudynkiem obietkZwiazany
        {
            get {
                return _refFinder.Get() as EGB_ObiektTrwaleZwiazanyZBudynkiem;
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
                // Null when there is no presentation geometry and the referenced object has no
                // geometry to offer.
                return null;
            }
        }
    }
}
