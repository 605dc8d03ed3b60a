/*
 * Graphical-presentation drawer for GES_UrzadzeniaSiecElektroenergetyczna. The device comes from
 * _refFinder, and its informacjaDodatkowa becomes the label content. The decorator is picked by
 * the abstract formatof from one geometry.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services.CRC;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.services
{
    internal abstract class SUEx_PG_drawer : Complex_PG_drawer
    {
        protected SUEx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder) { }

        protected abstract Decorator formatof(GeometryBase geom);

        protected virtual GES_UrzadzeniaSiecElektroenergetyczna urzadzenie => _refFinder.Get() as GES_UrzadzeniaSiecElektroenergetyczna;
        /// <summary>
        /// A missing device or a null informacjaDodatkowa gives an empty string, so FixedText never
        /// receives null.
        /// </summary>
        protected virtual TextProvider content => new FixedText(urzadzenie?.informacjaDodatkowa ?? "");
        protected override Decorator format
        {
            get
            {
                // format is recomputed on each read. The presentation's first geometry wins when
                // present. Otherwise the referenced object's geometria is used if it is
                // IGeometrable, and failing both the result is null.
                if (prezentacja.geometrie.Count > 0) return formatof(prezentacja.geometrie[0]);
                if (referenced is IGeometrable gs)
                {
                    var geom = gs.geometria;
                    return formatof(geom);
                }
                return null;
            }
        }
    }
}
