/*
 * Builds a GES_UrzadzeniaSiecTelekomunikacyjna for a caller-supplied code. On each read of
 * FeatureData, geometry comes from the base's provider, the generator creates a feature for that
 * code and geometry, and the stored rodzaj is then written onto it.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUTx : DeData
    {
        private GES_RodzajUrzadzTelekom rodzaj;
        private string _kod;

        public string Referenced { get; set; }

        public DeDataGESSUTx(GES_RodzajUrzadzTelekom rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            this._kod = kod;
        }

        /// <summary>
        /// Returns the constructor's code, letting several codes share this class.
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
                GES_UrzadzeniaSiecTelekomunikacyjna feature = fgenerator.Get() as GES_UrzadzeniaSiecTelekomunikacyjna;
                // Written after generation, so the generator's value is replaced by the rodzaj
                // given at construction.
                feature.rodzajUrzadzenia = rodzaj;

                return feature;
            }
        }
    }
}
