/*
 * Holds two OTDD drawers for OT_Budowle features. The linear drawer styles with the DeOtdd polygon
 * decorator, and the symbol drawer styles with DeOtddPunkt. The base classes decide how geometry
 * is drawn; these only supply a new decorator each time format is read.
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
    class OTDD_drawer : OTDx_Linear_drawer
    {
        public OTDD_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeOtdd(bn as OT_Budowle);
    }


    class OTDD_point_drawer : OTDx_Symbol_drawer
    {
        public OTDD_point_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        { }

        protected override Decorator format => new DeOtddPunkt(bn as OT_Budowle);
    }
}
