/*
 * Abstract base for drawers of a graphical presentation that chooses its Decorator from a
 * geometry. The feature is handed to the base as PrezentacjaGraficzna, so a feature of any other
 * type arrives there as null. format uses the presentation's first geometry if it has one.
 * Otherwise it uses the geometry of the referenced object, when that object implements
 * IGeometrable. Subclasses map that geometry to a Decorator through formatof.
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
    internal abstract class EGBx_PG_drawer : services.Drawers.EGB_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);
        protected EGBx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {
        }

        /// <summary>
        /// Casts the reference provider's result with as, so the value is null when the result is
        /// not an EGB_BlokBudynku.
        /// </summary>
        protected EGB_BlokBudynku blok
        {
            get {
                return _refFinder.Get() as EGB_BlokBudynku; 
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
    }
}
