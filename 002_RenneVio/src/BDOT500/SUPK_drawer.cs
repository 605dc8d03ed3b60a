/*
 * Draws a SUPK device from its feature data with a DeSupk style, sending each geometry to the Draw
 * overload that matches its type.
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
    internal class SUPK_drawer : SUP_drawer
    {
        public SUPK_drawer(GES.GES_InneUrzadzeniaTowarzyszace feature, Transaction tr) : base(feature, tr)
        {

        }
        protected override Decorator format => new DeSupk(urzadzenie);

        public override ErrorStatus Draw(GeometryBase geometry)
        {
            // Curves and polygons use OT_Linear_drawer's overloads through the cast, and points
            // use Draw(Point); any other geometry yields InvalidInput.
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
