/*
 * Draws a linear OT_Wody feature in the OTWT style. Each read of format builds a new DeOtwt from
 * bn, and a bn that is not an OT_Wody is passed as null.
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
    internal class OTWT_drawer : OTWx_Linear_drawer
    {
        public OTWT_drawer(global::BDOT500.DataModel.OT_Wody feature, Transaction tr)
            : base(feature, tr)
        { }

        protected override Decorator format
        {
            get
            {
                return new DeOtwt(bn as global::BDOT500.DataModel.OT_Wody);
            }
        }
    }
}
