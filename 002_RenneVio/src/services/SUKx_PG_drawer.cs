/*
 * Base for presentation drawers of GES_UrzadzeniaSiecKanalizacyjna features. The subclass supplies
 * formatof, and format applies it to the first geometry of the presentation. When the presentation
 * has none, format uses the referenced feature's own geometria, and it returns null if neither
 * exists.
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
    internal abstract class SUKx_PG_drawer : Complex_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);

        protected SUKx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null)
            : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        { }

        /// <summary>
        /// Runs _refFinder.Get() on every read and yields null for any other feature type. content
        /// reads it twice, so each content call does two lookups.
        /// </summary>
        protected virtual GES_UrzadzeniaSiecKanalizacyjna urzadzenie => _refFinder.Get() as GES_UrzadzeniaSiecKanalizacyjna;
        protected virtual TextProvider content => new FixedText(urzadzenie != null ? urzadzenie.informacjaDodatkowa : "");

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
