/*
 * Abstract complex presentation drawer whose format comes from formatof. It is applied to the
 * presentation's first geometry, or, when the presentation has none, to the geometry of a
 * referenced IGeometrable. The result is null if neither source exists.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using RenneVio.Decorators;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.BDOT500
{
    internal abstract class OTDx_PG_drawer : services.Drawers.Complex_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);
        protected OTDx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {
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
