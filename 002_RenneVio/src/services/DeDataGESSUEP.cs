/*
 * Builds a GES_PrzewodElektroenergetyczny under the fixed code SUEP. Geometry comes from the
 * base's provider, and each read of FeatureData generates a new feature from it and then applies
 * the stored type.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUEP : DeData
    {
        private GES_TypSUEP? typ;
        public DeDataGESSUEP(GES_TypSUEP? typ)
        {
            this.typ = typ;
        }

        protected override string kod
        {
            get { return "SUEP"; }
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
                // A null typ selects the parameterless Get; a non-null one is forwarded to
                // Get(typ).
                GES_PrzewodElektroenergetyczny przewod = typ == null ? fgenerator.Get() as GES_PrzewodElektroenergetyczny : fgenerator.Get(typ) as GES_PrzewodElektroenergetyczny;

                // Written after generation and also when null, so the constructor's typ always
                // ends up on the returned feature.
                przewod.typPrzewodu = typ;

                return przewod;
            }
        }
    }
}
