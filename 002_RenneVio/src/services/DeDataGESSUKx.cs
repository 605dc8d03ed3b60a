/*
 * Builds a GES_UrzadzeniaSiecKanalizacyjna for a code supplied by the caller. Each read of
 * FeatureData computes geometry through the base's provider, generates a feature for that code and
 * geometry, and writes the stored rodzaj onto it.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUKx : DeData
    {
        private GES_RodzajUrzadzKanal rodzaj;
        private string _kod;

        public string Referenced { get; set; }

        public DeDataGESSUKx(GES_RodzajUrzadzKanal rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            this._kod = kod;
        }

        /// <summary>
        /// Returns the code passed in at construction, letting one class handle several codes of
        /// the same feature type.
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
                GES_UrzadzeniaSiecKanalizacyjna feature = fgenerator.Get() as GES_UrzadzeniaSiecKanalizacyjna;

                // Written after generation, so the constructor's rodzaj replaces the generator's
                // value.
                feature.rodzajUrzadzenia = rodzaj;

                return feature;
            }
        }
    }
}
