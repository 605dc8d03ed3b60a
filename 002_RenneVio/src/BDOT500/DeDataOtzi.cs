/*
 * Turns the drawing entity e into OTZI geometry. A block reference becomes a point, a closed
 * polyline becomes a surface and an open polyline becomes a line. Any other entity, or a null e,
 * returns null.
 */
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeDataOtzi : DeData
    {
        protected override string kod => "OTZI";

        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                if (e is BlockReference)
                {
                    BlockReference br = e as BlockReference;
                    return geometryProvider.Point(br);
                }
                else
                {
                    var polyline = e as Polyline;
                    // The null check comes first because the as-cast gives null for anything that
                    // is not a polyline. Closed then decides between a surface and a line.
                    if (polyline != null && polyline.Closed)
                    {
                        return geometryProvider.Surface(polyline);
                    }
                    else if (polyline != null)
                    {
                        return geometryProvider.Line(polyline);
                    }
                }
                return null;
            }
        }
    }
}
