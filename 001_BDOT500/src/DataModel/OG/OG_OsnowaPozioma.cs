/*
 * Horizontal control point that adds an optional Strefa2000 value and requires it for validity.
 */
using BDOT500.DataModel.Geometry;
using static BDOT500.DataModel.OG.OG_OsnowaGeodezyjna;

namespace BDOT500.DataModel.OG
{
    public class OG_OsnowaPozioma : OG_OsnowaGeodezyjna
    {
        public int? Strefa2000 { get; set; }

        public OG_OsnowaPozioma() : base() {
        }

        public OG_OsnowaPozioma(KlasaOsnowy KO) : base() {
            KlasaOsnowy = KO;
        }
        public OG_OsnowaPozioma(GeometryBase g) : base()
        {
            // This is a direct cast, so a non-Point geometry throws InvalidCastException, unlike
            // the interface setter, which stores null.
            Geometry = (Point)g;
        }

        public override bool isValid()
        {
            bool ret = base.isValid();
            if (!ret)
                return ret;
            // ret is already true at this point, so the result equals Strefa2000.HasValue.
            return ret && Strefa2000.HasValue;
        }
    }
}
