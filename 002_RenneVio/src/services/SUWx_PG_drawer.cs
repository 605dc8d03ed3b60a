/*
 * Base for compound graphic presentations of GES_UrzadzeniaSiecWodociagowa devices. Subclasses map
 * a geometry to a decorator, and format picks which geometry to map: the presentation's own first
 * geometry if it has one, otherwise the referenced feature's geometry.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using IGeometrable = BDOT500.DataModel.IGeometrable;


namespace RenneVio.services
{
    abstract class SUWx_PG_drawer : Complex_PG_drawer
    {
        
        /// <summary>
        /// Subclasses choose the decorator for a given geometry; the argument can be any
        /// GeometryBase from the presentation or the referenced feature.
        /// </summary>
        protected abstract Decorator formatof(GeometryBase geom);

        public SUWx_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, string kod, FeatureDataProvider refFinder) : base(feature, tr, kod, refFinder)
        {
        }

        /// <summary>
        /// Calls Get on the finder without setting Referenced first, so it returns whatever the
        /// finder is currently set to.
        /// </summary>
        protected virtual GES_UrzadzeniaSiecWodociagowa urzadzenie
        {
            get
            {
                return _refFinder.Get() as GES_UrzadzeniaSiecWodociagowa;
            }
        }

        protected override Decorator format
        {
            get
            {
                // The presentation's own geometry takes priority; only the first entry is used,
                // for example entry 0 of a list of three.
                if (prezentacja.geometrie.Count > 0)
                    return formatof(prezentacja.geometrie[0]);
                // Falls back to the referenced feature's geometria when that feature implements
                // IGeometrable; a null referenced fails this check.
                if (referenced is IGeometrable)
                {
                    var geom = (referenced as IGeometrable).geometria;
                    return formatof(geom);
                }
                // With no geometry in either place, no decorator is returned.
                return null;
            }
        }
    }
}
