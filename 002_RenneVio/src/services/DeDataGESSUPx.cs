/*
 * Builds a GES_InneUrzadzeniaTowarzyszace for a code supplied by the caller. Each FeatureData read
 * computes geometry through the base's provider and generates a feature for that code. The stored
 * rodzaj is then applied, and the optional ksztalt is applied only when a caller has set it after
 * construction.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUPx : DeData
    {
        private GES_RodzajInneUrzadzTow rodzaj;
        private string _kod;
        /// <summary>
        /// Left null unless assigned after construction; while it is null, the generated feature
        /// keeps its own shape value.
        /// </summary>
        public GES_KsztaltUrzadz? ksztalt;

        public string Referenced { get; set; }

        public DeDataGESSUPx(GES_RodzajInneUrzadzTow rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            this._kod = kod;
        }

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
                GES_InneUrzadzeniaTowarzyszace feature = fgenerator.Get() as GES_InneUrzadzeniaTowarzyszace;

                // The null check keeps the generator's ksztaltUrzadzenia in place instead of
                // overwriting it with null.
                if (ksztalt != null)
                {
                    feature.ksztaltUrzadzenia = ksztalt;
                }

                // Always applied, unlike ksztalt, so the constructor's rodzaj wins.
                feature.rodzajUrzadzenia = rodzaj;

                return feature;
            }
        }
    }
}
