/*
 * Holds two OTDI drawers for OT_Budowle features. The linear drawer styles with the DeOtdi polygon
 * decorator. The symbol drawer styles with DeOtdiPunkt, which also adds the "ib" block label. A
 * new decorator is built each time format is read.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using System.Windows;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.GraphicsInterface;
using ZwSoft.ZwCAD.Runtime;
using Polygon = BDOT500.DataModel.Geometry.Polygon;
using S_Point = ZwSoft.ZwCAD.Geometry.Point3d;

namespace RenneVio.BDOT500
{
    class OTDI_drawer : OTDx_Linear_drawer
    {
        public OTDI_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeOtdi(bn as OT_Budowle);
    }

    class OTDI_point_drawer : OTDx_Symbol_drawer
    {
        public OTDI_point_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        { }

        protected override Decorator format => new DeOtdiPunkt(bn as OT_Budowle);
    }
}
