/*
 * Abstract symbol drawer that draws the geometry of bn, read through ow as OT_Budowle, with
 * OT_Symbol_drawer's point overload.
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
    internal abstract class OTDx_Symbol_drawer : OT_Symbol_drawer
    {
        private OT_Budowle ow
        {
            get
            {
                return bn as OT_Budowle;
            }
        }

        protected OTDx_Symbol_drawer(FeatureBase feature, Transaction tr) :
            base(feature, tr)
        {
        }

        public override ErrorStatus Draw()
        {
            // The as cast means a geometry that is not a Point is passed on as null.
            Point po = ow.geometria as Point;
            return Draw(po);
        }
    }
}
