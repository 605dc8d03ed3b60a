/*
 * Draws a linear OTZT land-use feature. Each read of format builds a new DeOtzt from the
 * application linetype path and bn.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTZT_drawer : OTZx_Linear_drawer
    {
        public OTZT_drawer(OT_ZagospodarowanieTerenu feature, Transaction tr)
            : base(feature, tr)
        { }

        protected override Decorator format => new DeOtzt(PlugInApplication.Appdata.LinetypesPath, bn as OT_ZagospodarowanieTerenu);
    }
}
