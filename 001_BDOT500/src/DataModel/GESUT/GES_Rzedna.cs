/*
 * Elevation object with geometry and optional top, bottom and single elevation values; it derives
 * from the general object, not from GES_ObiektGESUT.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_Rzedna : GES_OgolnyObiekt, IGeometrable
    {
        public GeometryBase geometria { get; set; }
        public double? rzednaGory;
        public double? rzednaDolu;
        public double? rzedna;

        public GES_Rzedna() :base()
        {
            this.geometria = null;
            rzednaGory = null;
            rzednaDolu = null;
            rzedna = null;
        }

        /// <summary>
        /// The elevation values keep their default null.
        /// </summary>
        public GES_Rzedna(GeometryBase geometria) : base()
        {
            this.geometria = geometria;
        }



    }

}
