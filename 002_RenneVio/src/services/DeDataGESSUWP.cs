/*
 * Builds a GES_PrzewodWodociagowy under the fixed code SUWP. Geometry comes from the base's
 * geometryProvider.Boundary. Each FeatureData read generates a new feature from that geometry,
 * then overwrites the type and diameter with the constructor's values.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUWP : DeData
    {
        private GES_TypSUWP? typ;
        private int? srednica;
        public DeDataGESSUWP(GES_TypSUWP? typ, int? srednica)
        {
            this.typ = typ;
            this.srednica = srednica;
        }

        protected override string kod
        {
            get { return "SUWP"; }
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
                // When typ is null, Get is called without arguments; otherwise typ is passed so
                // that generation can depend on it.
                GES_PrzewodWodociagowy przewod = typ == null ? fgenerator.Get() as GES_PrzewodWodociagowy : fgenerator.Get(typ) as GES_PrzewodWodociagowy; 

                // Applied after generation so these take precedence, including null values.
                przewod.typPrzewodu = typ;
                przewod.srednica = srednica;

                return przewod;
            }
        }
    }
}
