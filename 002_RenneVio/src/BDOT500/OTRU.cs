/*
 * Slope decorators for OTRU built on DeSlope, with no linetype path: the base receives an empty
 * path. The top, bottom and perpendicular-line overrides each return a DeBDOT500Poligon coded OTRU
 * at weight 0.18. The default constructor uses DeOtruData with no polygon, while the feature
 * constructor passes the feature's geometry.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    internal class DeOtru:DeSlope
    {
        /// <summary>
        /// Passes an empty linetype path, so all three sub-decorators come from path-less
        /// constructors.
        /// </summary>
        public DeOtru(DeData data, Polygon polygon=null):base("","OTRU",data, polygon)
        {

        }
        public DeOtru():this(new DeOtruData(),null)
        {

        }
        /// <summary>
        /// feature.geometria as Polygon gives null for non-polygon geometry, which matches the
        /// default constructor.
        /// </summary>
        public DeOtru(OT_Skarpa feature) : this(new DeDataFixedOT_Skarpa(feature, "OTRU"), feature.geometria as Polygon)
        {

        }

        protected override Decorator GetTopDecorator()
        {
            return new DeOtruTop();
        }
        protected override Decorator GetBottomDecorator()
        {
            return new DeOtruBottom();
        }
        protected override Decorator GetPerpDecorator()
        {
            return new DeOtruPerpLine();
        }
    }
    internal class DeOtruTop : DeBDOT500Poligon
    {
        public DeOtruTop():base(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018, "OTRU")
        {
        }
    }

    internal class DeOtruBottom : DeBDOT500Poligon
    {
        public DeOtruBottom()
            : base(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018, "OTRU")
        {
        }
    }

    internal class DeOtruPerpLine : DeBDOT500Poligon
    {
        public DeOtruPerpLine()
            : base(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018, "OTRU")
        {
        }
    }
    public class DeOtruData : DeSlopeData
    {

        /// <summary>
        /// Fixes the OTRU code used by the DeSlopeData base.
        /// </summary>
        protected override string kod => "OTRU";
    }
}
