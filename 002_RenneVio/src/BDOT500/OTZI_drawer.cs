/*
 * Draws a linear OTZI feature. Each read of format builds a new DeOtzi from the application
 * linetype path and bn, which is passed as null when it is not an OT_ZagospodarowanieTerenu.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class OTZI_drawer : OTZx_Linear_drawer
    {
        public OTZI_drawer(OT_ZagospodarowanieTerenu feature, Transaction tr)
            : base(feature, tr)
        { }

        protected override Decorator format
        {
            get
            {
                return new DeOtzi(PlugInApplication.Appdata.LinetypesPath, bn as OT_ZagospodarowanieTerenu);
            }
        }
    }
}
