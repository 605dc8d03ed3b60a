/*
 * Abstract linear drawer for OT_Wody features. It draws Surface or Polygon geometry through the
 * base overloads and rejects other shapes.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Colors;
using Surface = BDOT500.DataModel.Geometry.Surface;

namespace RenneVio.BDOT500
{
    internal abstract class OTWx_Linear_drawer : OT_Linear_drawer
    {
        protected OTWx_Linear_drawer(FeatureBase feature, Transaction tr) :
            base(feature, tr)
        {
        }

        public override ErrorStatus Draw()
        {
            OT_Wody ow = bn as OT_Wody;
            // Surface is tested first so it reaches Draw(Surface), which reads it as a Polygon.
            if (ow.geometria is Surface)
            {
                Surface s = ow.geometria as Surface;
                return Draw(s);
            }
            else if (ow.geometria is Polygon)
            {
                Polygon p = ow.geometria as Polygon;
                return Draw(p);
            }
            // Any other geometry type, or a null geometry, returns WrongObjectType without
            // drawing.
            return ErrorStatus.WrongObjectType;
        }
    }
}
