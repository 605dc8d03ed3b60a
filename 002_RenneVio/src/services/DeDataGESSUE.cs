/*
 * Builds a GES_UrzadzeniaSiecElektroenergetyczna for a caller-supplied code. Geometry comes from
 * the base's geometryProvider.Boundary. Each FeatureData read generates a new feature from that
 * geometry and code, then writes the stored rodzaj onto it.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.services
{
    class DeDataGESSUE : DeData
    {
        private GES_RodzajUrzadzElektr rodzaj;
        private string _kod;
        public DeDataGESSUE(GES_RodzajUrzadzElektr rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            this._kod = kod;
        }

        /// <summary>
        /// Returns the code taken by the constructor rather than a fixed literal, so one instance
        /// type serves several codes.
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
                GES_UrzadzeniaSiecElektroenergetyczna feature = fgenerator.Get() as GES_UrzadzeniaSiecElektroenergetyczna;

                // Overrides the generator's value with the rodzaj given at construction.
                feature.rodzajUrzadzenia = rodzaj;

                return feature;
            }
        }
    }
}
