/*
 * Builds a GES_UrzadzeniaTechniczneSieciSpecjalnej for a code the caller passes in. On each
 * FeatureData read, geometry is computed through the base's provider, a generator is created for
 * that code and geometry, and the stored rodzaj is written onto the resulting feature.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUSx : DeData
    {
        private GES_RodzajUrzadzSpecj rodzaj;
        private string _kod;

        public string Referenced { get; set; }

        public DeDataGESSUSx(GES_RodzajUrzadzSpecj rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            this._kod = kod;
        }

        /// <summary>
        /// Returns the constructor's code, so one class can serve several codes that share this
        /// feature type.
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
                GES_UrzadzeniaTechniczneSieciSpecjalnej feature = fgenerator.Get() as GES_UrzadzeniaTechniczneSieciSpecjalnej;

                // Set after generation, replacing the generator's value with the rodzaj given at
                // construction.
                feature.rodzajUrzadzenia = rodzaj;

                return feature;
            }
        }
    }
}
