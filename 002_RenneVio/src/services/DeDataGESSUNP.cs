/*
 * Builds a GES_PrzewodNiezidentyfikowany under the fixed code SUNP. Geometry comes from the base's
 * provider, and each FeatureData read generates a new feature from it and then sets only the
 * stored diameter.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUNP : DeData
    {
        private int? srednica;
        protected override string kod
        {
            get { return "SUNP"; }
        }

        public DeDataGESSUNP(int? srednica)
        {
            this.srednica = srednica;
        }

        public override GeometryBase geometry
        {
            get
            {
                // The boundary is worked out again on each read, because FeatureData reads this
                // property before generating.
                return geometryProvider.Boundary(this.e, this.tr);
            }
        }
        protected override FeatureBase FeatureData
        {
            get
            {
                var geometria = geometry;
                var fgenerator = new FeatureDataGenerator(kod, geometria);
                var neSUNP = fgenerator.Get() as GES_PrzewodNiezidentyfikowany;
                // Written after generation, so a null srednica clears whatever the generator set.
                neSUNP.srednica = srednica;

                return neSUNP;
            }
        }
    }
}
