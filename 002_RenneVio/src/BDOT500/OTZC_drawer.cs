/*
 * Draws a linear OTZC land-use feature. Each read of format builds a new DeOtzc from the
 * application linetype path and bn.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class OTZC_drawer : OTZx_Linear_drawer
    {
        public OTZC_drawer(OT_ZagospodarowanieTerenu feature, Transaction tr)
            : base(feature, tr)
        { }

        protected override Decorator format => new DeOtzc(PlugInApplication.Appdata.LinetypesPath, bn as OT_ZagospodarowanieTerenu);
    }
}
