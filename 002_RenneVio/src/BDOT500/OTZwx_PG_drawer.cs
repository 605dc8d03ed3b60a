/*
 * Abstract presentation drawer built on OT_PG_drawer rather than Complex_PG_drawer. formatof is
 * applied to the first presentation geometry, or else to a referenced IGeometrable's geometry.
 * When neither exists, format is null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using RenneVio.Decorators;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.BDOT500
{
    internal abstract class OTZwx_PG_drawer : OT_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);
        protected OTZwx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {
        }

        /// <summary>
        /// Null when the reference provider returns anything other than an
        /// OT_ObiektTrwaleZwiazanyZBudynkami.
        /// </summary>
        protected OT_ObiektTrwaleZwiazanyZBudynkami obietkZwiazany
        {
            get {
                return _refFinder.Get() as OT_ObiektTrwaleZwiazanyZBudynkami;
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
