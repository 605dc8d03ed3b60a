/*
 * Graphical-presentation drawer for GES_UrzadzeniaSiecCieplownicza. The device comes from
 * _refFinder, and its informacjaDodatkowa becomes the label content. The decorator is chosen by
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
    internal abstract class SUCx_PG_drawer : Complex_PG_drawer
    {
        protected SUCx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder) { }

        protected abstract Decorator formatof(GeometryBase geom);

        protected virtual GES_UrzadzeniaSiecCieplownicza urzadzenie => _refFinder.Get() as GES_UrzadzeniaSiecCieplownicza;
        /// <summary>
        /// A missing device or a null informacjaDodatkowa yields an empty string, so the text
        /// passed to FixedText is never null.
        /// </summary>
        protected virtual TextProvider content => new FixedText(urzadzenie?.informacjaDodatkowa ?? "");
        protected override Decorator format
        {
            get
            {
                // format is re-evaluated on every read. The presentation's first geometry decides
                // when it has any. Otherwise the referenced object's geometria decides if it is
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
