/*
 * Builds a GES_UrzadzeniaSiecWodociagowa for a code chosen by the caller. Each FeatureData read
 * computes geometry through the base's provider, generates a feature for that code and geometry,
 * and writes the stored rodzaj onto it.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUWx : DeData
    {
        private GES_RodzajUrzadzWod rodzaj;
        private string _kod;

        public string Referenced { get; set; }

        public DeDataGESSUWx(GES_RodzajUrzadzWod rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            this._kod = kod;
        }

        /// <summary>
        /// Returns the code passed at construction, so one class handles every code of this feature
        /// type.
        /// </summary>
        protected override string kod
        {
            get { return _kod; }
        }
        public override GeometryBase geometry
        {
            get
            {
                return this.geometryProvider.Boundary(this.e, this.tr);
            }
        }
        protected override FeatureBase FeatureData
        {
            get
            {
                var geometria = geometry;
                var fgenerator = new FeatureDataGenerator(kod, geometria);
                GES_UrzadzeniaSiecWodociagowa feature = fgenerator.Get() as GES_UrzadzeniaSiecWodociagowa;

                // Overrides the generated value with the rodzaj supplied at construction.
                feature.rodzajUrzadzenia = rodzaj;

                return feature;
            }
        }
    }
}
