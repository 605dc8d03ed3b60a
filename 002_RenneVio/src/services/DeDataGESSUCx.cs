/*
 * Builds a GES_UrzadzeniaSiecCieplownicza for a code chosen by the caller. On each read of
 * FeatureData, geometry is worked out through the base's provider, a generator is created for that
 * code and geometry, and the stored rodzaj is set on the feature it produces.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUCx : DeData
    {
        private GES_RodzajUrzadzCiepl rodzaj;
        private string _kod;

        public string Referenced { get; set; }

        public DeDataGESSUCx(GES_RodzajUrzadzCiepl rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            this._kod = kod;
        }

        /// <summary>
        /// Returns the code given to the constructor, so one class covers several feature codes
        /// that share this feature type.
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
                GES_UrzadzeniaSiecCieplownicza feature = fgenerator.Get() as GES_UrzadzeniaSiecCieplownicza;

                // Set after generation, so the constructor's rodzaj overrides whatever the
                // generator produced.
                feature.rodzajUrzadzenia = rodzaj;

                return feature;
            }
        }
    }
}
