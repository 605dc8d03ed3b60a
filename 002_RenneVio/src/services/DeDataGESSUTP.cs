/*
 * Builds a GES_PrzewodTelekomunikacyjny under the fixed code SUTP. Geometry is taken from the
 * base's provider. Each read of FeatureData generates a new feature from that geometry and then
 * applies the stored type and the wiazka flag.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUTP : DeData
    {
        private GES_TypSUTP? typ;
        private bool wiazka;
        public DeDataGESSUTP(GES_TypSUTP? typ, bool wiazka)
        {
            this.typ = typ;
            this.wiazka = wiazka;
        }

        protected override string kod
        {
            get { return "SUTP"; }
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
                // A null typ leads to the parameterless Get; a non-null typ is forwarded to
                // Get(typ).
                GES_PrzewodTelekomunikacyjny przewod = typ == null ? fgenerator.Get() as GES_PrzewodTelekomunikacyjny : fgenerator.Get(typ) as GES_PrzewodTelekomunikacyjny; 

                // Both values are written after generation, so they override the generator; typ is
                // written even when null, and wiazka is always set, false included.
                przewod.typPrzewodu = typ;
                przewod.wiazka = wiazka;

                return przewod;
            }
        }
    }
}
