/*
 * Gravimetric control point adding gravity acceleration, its error and its gradient.
 */
namespace BDOT500.DataModel.OG
{
    public class OG_OsnowaGrawimetryczna : OG_OsnowaGeodezyjna
    {

        public decimal? PrzyspieszenieSilyCiezkosci { get; set; }
        public decimal? BladPrzyspieszenia { get; set; }
        public decimal? GradientPrzyspieszenia { get; set; }


        public OG_OsnowaGrawimetryczna(): base() {
        }

        public OG_OsnowaGrawimetryczna(KlasaOsnowy KO) : base() {
            KlasaOsnowy = KO;
        }

        /// <summary>
        /// Adds no rule, so the base number-and-geometry check alone decides.
        /// </summary>
        public override bool isValid() {
            return  base.isValid();
        }
    }
}
