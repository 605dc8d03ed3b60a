/*
 * Draws a linear OT_Wody feature as an OTWW slope. Each read of format builds a new DeOtww from
 * the application linetype path and bn, which is passed as null when it is not an OT_Wody.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class OTWW_drawer : OT_Skarpa_drawer
    {
        public OTWW_drawer(global::BDOT500.DataModel.OT_Wody feature, Transaction tr)
            : base(feature, tr)
        { }

        protected override Decorator format
        {
            get
            {
                return new DeOtww(PlugInApplication.Appdata.LinetypesPath,
                                  bn as global::BDOT500.DataModel.OT_Wody);
            }
        }
    }
}
