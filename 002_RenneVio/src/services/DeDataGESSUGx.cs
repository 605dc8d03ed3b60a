/*
 * Builds a GES_UrzadzeniaSiecGazowa for a code the caller chooses. On each read of FeatureData,
 * geometry is worked out through the base's provider, handed with the code to a
 * FeatureDataGenerator, and the stored rodzaj is written onto the generated feature.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUGx : DeData
    {
        private GES_RodzajUrzadzGaz rodzaj;
        private string _kod;

        public string Referenced { get; set; }

        public DeDataGESSUGx(GES_RodzajUrzadzGaz rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            this._kod = kod;
        }

        /// <summary>
        /// Returns the constructor's code instead of a literal, so this class covers every code
        /// that maps to this feature type.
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
                GES_UrzadzeniaSiecGazowa feature = fgenerator.Get() as GES_UrzadzeniaSiecGazowa;
                // Replaces the generator's value with the rodzaj supplied at construction.
                feature.rodzajUrzadzenia = rodzaj;

                return feature;
            }
        }
    }
}
