/*
 * Wraps an existing GES_Rzedna feature that DeDataFixedGES stores with its code, and reports that
 * feature's own geometria as the geometry instead of building a new one.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;

namespace RenneVio.services
{
    internal class DeDataFixedGESRzedna : DeDataFixedGES
    {


        /// <summary>
        /// Typed view of the stored feature; the as cast gives null if FeatureData is not a
        /// GES_Rzedna.
        /// </summary>
        private GES_Rzedna rzedna
        {
            get { return FeatureData as GES_Rzedna; }
        }

        public DeDataFixedGESRzedna(GES_Rzedna feature, string kod) : base(feature, kod)
        {
        }

        public override GeometryBase geometry
        {
            get { return rzedna.geometria; }
        }
    }
}
