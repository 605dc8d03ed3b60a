/*
 * Draws a SUPN device from its feature data with the DeSupnPunkt style, sending each geometry to
 * the Draw overload for its type.
 */
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using GES = BDOT500.DataModel.GESUT;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.BDOT500
{
    internal class SUPN_drawer : SUP_drawer
    {
        public SUPN_drawer(GES.GES_InneUrzadzeniaTowarzyszace feature, Transaction tr) : base(feature, tr)
        {

        }
        protected override Decorator format => new DeSupnPunkt(urzadzenie);

        public override ErrorStatus Draw(GeometryBase geometry)
        {
            // Curves and polygons go to OT_Linear_drawer's overloads through the cast, and points
            // go to Draw(Point); any other geometry gets InvalidInput.
            switch (geometry)
            {
                case Curve curve:
                    return ((OT_Linear_drawer)this).Draw(curve);
                case Polygon polygon:
                    return ((OT_Linear_drawer)this).Draw(polygon);
                case Point point:
                    return Draw(point);
                default:
                    return ErrorStatus.InvalidInput;
            }
        }
    }
}
