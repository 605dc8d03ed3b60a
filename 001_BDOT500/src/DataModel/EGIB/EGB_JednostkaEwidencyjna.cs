/*
 * Models an EGIB registration unit whose identifier and own name are both required by isValid,
 * after the base checks pass. Its geometry is kept as a GeometryBase; multisurface is a typed view
 * of that one field, and reads null when the stored geometry is not a MultiSurface.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_JednostkaEwidencyjna : EGB_OgolnyObiekt, IGeometrable
    {
        public EGB_JednostkaEwidencyjna() {}
        public EGB_JednostkaEwidencyjna(MultiSurface geom) { this.multisurface = geom; }
        public MultiSurface multisurface
        {
            get
            {
                return geometria as MultiSurface;
            }
            set
            {
                geometria = value;
            }
        }

        public string idJednostkiEwid { get; set; }
        public string nazwaWlasna { get; set; }

        public GeometryBase geometria { get; set; }

        public override bool isValid()
        {
            if (!base.isValid()) return false;
            if (string.IsNullOrEmpty(idJednostkiEwid)) return false;
            if (string.IsNullOrEmpty(nazwaWlasna)) return false;

            return true;
        }
    }
}
