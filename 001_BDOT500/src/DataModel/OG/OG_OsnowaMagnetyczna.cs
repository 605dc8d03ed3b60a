/*
 * Magnetic control point adding declination, inclination and field strength with their errors,
 * plus an epoch.
 */
namespace BDOT500.DataModel.OG
{
    public class OG_OsnowaMagnetyczna : OG_OsnowaGeodezyjna
    {

        public decimal? Deklinacja { get; set; }
        public decimal? BladDeklinacji { get; set; }
        public decimal? Inklinacja { get; set; }
        public decimal? BladInklinacji { get; set; }
        public decimal? NatezeniePola { get; set; }
        public decimal? BladNatezeniaPola { get; set; }
        public decimal? EpokaWyznaczenia { get; set; }

        public OG_OsnowaMagnetyczna():base() { }

        /// <summary>
        /// Sets only the class; validity still needs NumerPunktu and Geometry, which the inherited
        /// isValid checks.
        /// </summary>
        public OG_OsnowaMagnetyczna(KlasaOsnowy KO) : base() {
            KlasaOsnowy = KO;
        }
    }
}
