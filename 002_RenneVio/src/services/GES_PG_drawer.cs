/*
 * Draws each geometry of the feature's PrezentacjaGraficzna in list order. Polygons and curves go
 * to their own overloads, and the first non-OK status ends the loop and is returned. Any other
 * geometry kind is skipped with OK.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.services
{
    internal abstract class GES_PG_drawer : OT_Linear_drawer
    {
        protected FeatureDataProvider features;

        protected GES_PG_drawer(FeatureBase feature, Transaction tr, FeatureDataProvider f = null) : base(feature, tr)
        {
            features = f;
        }
        public override ErrorStatus Draw()
        {
            foreach (var geom in pg.geometrie)
            {
                var ret = Draw(geom);
                // Skipped geometry kinds return OK in the switch below, so only a failing polygon
                // or curve can stop the loop.
                if (ret != ErrorStatus.OK) return ret;
            }
            return ErrorStatus.OK;
        }

        public override ErrorStatus Draw(GeometryBase g)
        {
            return g switch
            {
                Polygon p => Draw(p),
                Curve c => Draw(c),
                _ => ErrorStatus.OK,
            };
        }

        /// <summary>
        /// Uses `as`, so pg is null when the feature is not a PrezentacjaGraficzna.
        /// </summary>
        protected PrezentacjaGraficzna pg => bn as PrezentacjaGraficzna;
    }
}
