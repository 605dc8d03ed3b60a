/*
 * Wraps an existing GES_PrzewodNiezidentyfikowany feature stored through DeDataFixedGES together
 * with its code, and reports that feature's own geometria as the geometry instead of deriving one.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;

namespace RenneVio.services
{
    internal class DeDataFixedGESSUNP : DeDataFixedGES
    {
        /// <summary>
        /// Typed view of the stored feature; the as cast gives null when FeatureData holds some
        /// other feature type.
        /// </summary>
        private GES_PrzewodNiezidentyfikowany przewod
        {
            get { return FeatureData as GES_PrzewodNiezidentyfikowany; }
        }

        public DeDataFixedGESSUNP(GES_PrzewodNiezidentyfikowany feature, string kod) : base(feature, kod)
        {
        }

        public override GeometryBase geometry
        {
            get { return przewod.geometria; }
        }
    }
}
