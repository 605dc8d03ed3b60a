/*
 * Builds a GES_PrzewodKanalizacyjny under the fixed code SUKP. Geometry is taken from the base's
 * geometryProvider.Boundary. Each FeatureData read generates a new feature from it, then
 * overwrites the type and diameter with the values given to the constructor.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUKP : DeData
    {
        private GES_TypSUKP? typ;
        private int? srednica;
        public DeDataGESSUKP(GES_TypSUKP? typ, int? srednica)
        {
            this.typ = typ;
            this.srednica = srednica;
        }

        protected override string kod
        {
            get { return "SUKP"; }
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
                // A null typ calls Get without arguments; otherwise typ is passed so that the
                // generator can take it into account.
                GES_PrzewodKanalizacyjny przewod = typ == null ? fgenerator.Get() as GES_PrzewodKanalizacyjny : fgenerator.Get(typ) as GES_PrzewodKanalizacyjny; 

                // Set after generation so these take precedence; null values are written as null.
                przewod.typPrzewodu = typ;
                przewod.srednica = srednica;

                return przewod;
            }
        }
    }
}
