/*
 * Builds a GES_UrzadzeniaTowarzyszaceLiniowe for a caller-chosen code. On each read of
 * FeatureData, geometry comes from the base's provider, a generator creates the feature from that
 * code and geometry, and the stored rodzaj is then written onto it.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSULx : DeData
    {
        private GES_RodzUrzadzTowLiniowe rodzaj;
        private string _kod;

        public string Referenced { get; set; }

        public DeDataGESSULx(GES_RodzUrzadzTowLiniowe rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            this._kod = kod;
        }

        /// <summary>
        /// Gives back the constructor's code, so several codes can share this class.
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
                GES_UrzadzeniaTowarzyszaceLiniowe feature = fgenerator.Get() as GES_UrzadzeniaTowarzyszaceLiniowe;

                // Overrides the generated value with the rodzaj chosen at construction.
                feature.rodzajUrzadzenia = rodzaj;

                return feature;
            }
        }
    }
}
