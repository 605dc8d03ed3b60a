/*
 * Base for drawers of a graphic presentation whose style depends on geometry. The format getter
 * takes the first geometry of prezentacja.geometrie, or, if that list is empty, the geometria of
 * the referenced feature when it is IGeometrable, and lets the subclass's formatof turn it into a
 * Decorator. With neither source it returns null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services.Drawers;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.services
{
    internal abstract class SUGx_Label_drawer : Complex_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);

        protected SUGx_Label_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null)
            : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {
        }

        /// <summary>
        /// Null when referenced is not a GES_UrzadzeniaSiecGazowa.
        /// </summary>
        protected virtual GES_UrzadzeniaSiecGazowa urzadzenie => referenced as GES_UrzadzeniaSiecGazowa;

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
