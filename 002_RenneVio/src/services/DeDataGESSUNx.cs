/*
 * Builds a GES_UrzadzenieNiezidentyfikowane for a code given by the caller. On each read of
 * FeatureData, geometry is worked out through the base's provider and the generator's feature is
 * returned without further changes.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUNx : DeData
    {
        private string _kod;

        public string Referenced { get; set; }

        public DeDataGESSUNx(string kod)
        {
            this._kod = kod;
        }

        /// <summary>
        /// Returns the constructor's code, the only value this class adds to the generated feature.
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
                // No attributes are set afterwards, so the feature keeps everything the generator
                // put on it.
                GES_UrzadzenieNiezidentyfikowane feature = fgenerator.Get() as GES_UrzadzenieNiezidentyfikowane;

                return feature;
            }
        }
    }
}
