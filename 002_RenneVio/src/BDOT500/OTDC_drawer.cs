/*
 * Draws an OTDC feature through the shared linear drawer and supplies a new DeOtdc decorator built
 * on the feature each time format is read.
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
    class OTDC_drawer : OTDx_Linear_drawer
    {
        public OTDC_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeOtdc(bn as OT_Budowle);
    }
}
