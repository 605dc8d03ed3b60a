/*
 * Builds a GES_PrzewodGazowy under the fixed code SUGP. Geometry comes from the base's provider.
 * Each FeatureData read generates a new feature from that geometry and then stamps the type and
 * diameter onto it. The diameter can also be read and changed after construction through Srednica.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUGP : DeData
    {
        private GES_TypSUGP? typ;
        private int? srednica;
        public DeDataGESSUGP(GES_TypSUGP? typ, int? srednica)
        {
            this.typ = typ;
            this.srednica = srednica;
        }

        protected override string kod
        {
            get { return "SUGP"; }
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
                // Get is called without arguments when typ is null and with typ otherwise.
                GES_PrzewodGazowy przewod = typ == null ? fgenerator.Get() as GES_PrzewodGazowy : fgenerator.Get(typ) as GES_PrzewodGazowy;

                // Applied after generation so the stored values win, nulls included.
                przewod.typPrzewodu = typ;
                przewod.srednica = srednica;

                return przewod;
            }
        }
        /// <summary>
        /// Double view of srednica: reading gives 0 when it is unset, and writing truncates toward
        /// zero, so setting 12.7 stores 12 and a later read returns 12.0.
        /// </summary>
        public double Srednica {
            get { return srednica ?? (double)0.0;  }
            set { srednica = (int)value; }
        }
    }
}
