/*
 * Slope decorators for OTRK built on DeSlope. DeOtrk supplies the top, bottom and
 * perpendicular-line decorators through three overrides, and each of them is a DeBDOT500Poligon at
 * weight 0.18 coded OTRK. Top and bottom get the linetype path, while the perpendicular lines use
 * the path-less base constructor. DeOtrkData only fixes the data code.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    internal class DeOtrk : DeSlope
    {
        public DeOtrk(string linpath, DeData data, Polygon polygon=null) : base(linpath,"OTRK", data, polygon)
        {
        }
        /// <summary>
        /// feature.geometria as Polygon gives null for non-polygon geometry, which is the same as
        /// omitting the polygon argument.
        /// </summary>
        public DeOtrk(string linpath, OT_Skarpa feature) : this(linpath, new DeDataFixedOT_Skarpa(feature, "OTRK"), feature.geometria as Polygon)
        {
        }
        /// <summary>
        /// Top and bottom are both built from the same linpath, so the two edges share one linetype
        /// source.
        /// </summary>
        protected override Decorator GetTopDecorator()
        {
            return new DeOtrkTop(linpath);
        }
        protected override Decorator GetBottomDecorator()
        {
            return new DeOtrkBottom(linpath);
        }
        protected override Decorator GetPerpDecorator()
        {
            return new DeOtrkPerpLine();
        }
    }
    internal class DeOtrkTop : DeBDOT500Poligon
    {
        public DeOtrkTop(string linpath) : base("OTRK", linpath, ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018)
        {
        }
    }

    internal class DeOtrkBottom : DeBDOT500Poligon
    {
        public DeOtrkBottom(string linpath) : base("OTRK", linpath, ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018)
        {
        }

    }

    internal class DeOtrkPerpLine : DeBDOT500Poligon
    {
        
        public DeOtrkPerpLine()
            : base(
      ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018, "OTRK")
        {
        }
    }
    public class DeOtrkData : DeSlopeData
    {

        /// <summary>
        /// Fixes the OTRK code that the DeSlopeData base uses for its slope data.
        /// </summary>
        protected override string kod { get => "OTRK"; }
    }
}
