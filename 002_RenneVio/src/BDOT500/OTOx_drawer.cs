/*
 * Abstract linear drawer whose constructor accepts only OT_Ogrodzenia features. Draw renders
 * polygon geometry or multi-curve geometry.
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

namespace RenneVio.BDOT500
{
    internal abstract class OTOx_drawer : OT_Linear_drawer
    {
        public OTOx_drawer(OT_Ogrodzenia feature, Transaction tr) :
            base(feature, tr)
        {
        }

        public override ErrorStatus Draw()
        {
            OT_Ogrodzenia ow = bn as OT_Ogrodzenia;
            Polygon poly = ow.geometria as Polygon;
            if (poly != null)
                return Draw(poly);
            // Reached only when the geometry is not a Polygon. A MultiCurve is drawn curve by
            // curve, each segment becoming its own polyline.
            MultiCurve mcurve = ow.geometria as MultiCurve;
            if (mcurve != null)
                return Draw(mcurve);
            // Any other geometry type is left undrawn and reported as NotImplementedYet.
            return ErrorStatus.NotImplementedYet;
        }
    }
}
