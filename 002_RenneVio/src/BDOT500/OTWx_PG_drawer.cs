/*
 * Abstract complex presentation drawer for OT_Wody references. formatof chooses the decoration
 * from the presentation's first geometry. If the presentation has no geometry, formatof uses a
 * referenced IGeometrable's geometry, and otherwise format is null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using BDOT500.Services;
using ZWLibrary;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.GraphicsInterface;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.BDOT500
{
    internal abstract class OTWx_PG_drawer : services.Drawers.Complex_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);
        protected OTWx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {
        }

        /// <summary>
        /// Virtual so subclasses can override the lookup. The default is null when the provider's
        /// result is not an OT_Wody.
        /// </summary>
        protected virtual OT_Wody wody
        {
            get {
                return _refFinder.Get() as OT_Wody;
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
