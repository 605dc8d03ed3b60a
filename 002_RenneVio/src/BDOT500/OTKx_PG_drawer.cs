/*
 * Abstract complex presentation drawer for OT_Komunikacja references. format applies formatof to
 * the presentation's first geometry. If there is none, it applies formatof to the geometry of a
 * referenced IGeometrable, or returns null. Subclasses must also supply the TextProvider exposed
 * as content.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using BDOT500.Services;
using ZWLibrary;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.GraphicsInterface;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.BDOT500
{
    internal abstract class OTKx_PG_drawer : services.Drawers.Complex_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);
        protected OTKx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {
        }

        /// <summary>
        /// Virtual, so subclasses may resolve the object another way. The default yields null when
        /// the provider's result is not an OT_Komunikacja.
        /// </summary>
        protected virtual OT_Komunikacja komunikacja
        {
            get {
                return _refFinder.Get() as OT_Komunikacja;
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
        /// Each concrete subclass supplies its own text source; this class defines it but never
        /// reads it.
        /// </summary>
        protected abstract TextProvider content { get; }
    }
}
