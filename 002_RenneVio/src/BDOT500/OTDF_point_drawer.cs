/*
 * Draws an OTDF feature through the shared symbol drawer. It supplies a new DeOtdfPunkt decorator,
 * which also adds BDOT500 colour, each time format is read.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.GraphicsInterface;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class OTDF_point_drawer : OTDx_Symbol_drawer
    {
        public OTDF_point_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        { }

        protected override Decorator format => new DeOtdfPunkt(bn as OT_Budowle);
    }
}
