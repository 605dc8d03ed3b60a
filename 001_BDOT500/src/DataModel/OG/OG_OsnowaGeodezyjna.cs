/*
 * Abstract base for geodetic control points, holding the point number, class, mark state,
 * stabilisation, description, position error and heights, with geometry restricted to a Point.
 */
using BDOT500.DataModel.Geometry;


namespace BDOT500.DataModel.OG
{
    public abstract class OG_OsnowaGeodezyjna : FeatureBase, IGeometrable
    {
        public string NumerPunktu { get; set; }
        public KlasaOsnowy KlasaOsnowy { get; set; }
        public StanZnaku? StanZnaku { get; set; }
        public TypStabilizacji? TypStabilizacji { get; set; }

        public string OpisTopograficzny { get; set; }

        public decimal? BladPolozenia { get; set; }
        public decimal? H_PLEVRF2007NH { get; set; }
        public decimal? MH_PLEVRF2007NH { get; set; }
        public decimal? H_PLKRON86NH { get; set; }
        public decimal? MH_PLKRON86NH { get; set; }

        public Point Geometry { get; set; }
        /// <summary>
        /// Bridges the interface's GeometryBase to the typed Point; assigning any other geometry
        /// type stores null.
        /// </summary>
        GeometryBase IGeometrable.geometria { get { return this.Geometry; }
            set {  this.Geometry = value as Point; }}

        public OG_OsnowaGeodezyjna() {
        }

        public override bool isValid() {
            // Valid only with a non-blank point number and a geometry.
            return !string.IsNullOrWhiteSpace(NumerPunktu) && Geometry != null;
        }
    }
}
