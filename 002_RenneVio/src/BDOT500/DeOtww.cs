/*
 * Builds the OTWW slope style by giving DeSlope three decorators: a top-edge group, a bottom-edge
 * group and a perpendicular-line polygon style. Both edge groups draw an OTWW polygon at 0.18 mm
 * with the given linetype path and then add their own slope marker. DeOtwwData only supplies the
 * OTWW code to the slope data reading.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeOtww : DeSlope
    {
        public DeOtww(string linpath, DeData data, Polygon polygon = null) : base(linpath, "OTWW", data, null) { }
        public DeOtww(string linpath) : this(linpath, new DeOtwwData()) { }
        /// <summary>
        /// The feature must not be null, because its geometria is read while chaining. Geometry
        /// that is not a Polygon becomes null.
        /// </summary>
        public DeOtww(string linpath, OT_Wody feature) : this(linpath, new DeDataFixedOT_Wody(feature, "OTWW"), feature.geometria as Polygon) { }

        /// <summary>
        /// Each override builds a fresh decorator on every call from the linpath held by the base.
        /// </summary>
        protected override Decorator GetTopDecorator()
        {
            return new DeOtwwTop(linpath);
        }

        protected override Decorator GetBottomDecorator()
        {
            return new DeOtwwBottom(linpath);
        }

        protected override Decorator GetPerpDecorator()
        {
            return new DeOtwwPerpLine();
        }
    }

    internal class DeOtwwTop : RenneVio.Decorators.Decorators
    {
        public DeOtwwTop(string linpath)
        {
            Add(new DeBDOT500Poligon("OTWW", linpath, LineWeight.LineWeight018));
            Add(new DeSlopeTopMarker());
        }
    }

    internal class DeOtwwBottom : RenneVio.Decorators.Decorators
    {
        public DeOtwwBottom(string linpath)
        {
            Add(new DeBDOT500Poligon("OTWW", linpath, LineWeight.LineWeight018));
            Add(new DeSlopeBottomMarker());
        }
    }

    internal class DeOtwwPerpLine : DeBDOT500Poligon
    {
        public DeOtwwPerpLine() : base(LineWeight.LineWeight018, "OTWW") { }
    }

    public class DeOtwwData : DeSlopeData
    {
        protected override string kod => "OTWW";
    }
}
