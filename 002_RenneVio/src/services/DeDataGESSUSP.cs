/*
 * Builds a GES_PrzewodSpecjalny under the fixed code SUSP. Geometry comes from the base's
 * geometryProvider.Boundary. Each FeatureData read generates a new feature from that geometry,
 * then writes the constructor's type and diameter onto it.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUSP : DeData
    {
        private GES_TypSUSP? typ;
        private int? srednica;
        public DeDataGESSUSP(GES_TypSUSP? typ, int? srednica)
        {
            this.typ = typ;
            this.srednica = srednica;
        }

        protected override string kod
        {
            get { return "SUSP"; }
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
                // Get without arguments is used when typ is null; otherwise typ is passed to
                // Get(typ).
                GES_PrzewodSpecjalny przewod = typ == null ? fgenerator.Get() as GES_PrzewodSpecjalny : fgenerator.Get(typ) as GES_PrzewodSpecjalny; 

                // Assigned after generation so these values win, with null written as null.
                przewod.typPrzewodu = typ;
                przewod.srednica = srednica;

                return przewod;
            }
        }
    }
}
