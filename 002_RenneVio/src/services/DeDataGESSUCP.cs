/*
 * Builds a GES_PrzewodCieplowniczy under the fixed code SUCP. The geometry comes from the base
 * class's geometryProvider.Boundary. Each read of FeatureData works out that geometry again, has a
 * FeatureDataGenerator create a new feature from it, and then writes the stored type and diameter
 * onto the result.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUCP : DeData
    {
        private GES_TypSUCP? typ;
        private int? srednica;
        public DeDataGESSUCP(GES_TypSUCP? typ, int? srednica)
        {
            this.typ = typ;
            this.srednica = srednica;
        }

        protected override string kod
        {
            get { return "SUCP"; }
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
                // When no type is given, the generator is called without one; otherwise typ is
                // passed on so that the generated feature can depend on it.
                GES_PrzewodCieplowniczy przewod = typ == null ? fgenerator.Get() as GES_PrzewodCieplowniczy : fgenerator.Get(typ) as GES_PrzewodCieplowniczy; 

                // These are written after generation, so they replace what the generator set; a
                // null typ or srednica is written as null.
                przewod.typPrzewodu = typ;
                przewod.srednica = srednica;

                return przewod;
            }
        }
    }
}
