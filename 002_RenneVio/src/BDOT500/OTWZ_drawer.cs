/*
 * Draws a linear OT_Wody feature in the OTWZ style. format builds a new DeOtwz from bn each time
 * it is read.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class OTWZ_drawer : OTWx_Linear_drawer
    {
        public OTWZ_drawer(OT_Wody feature, Transaction tr)
            : base(feature, tr)
        { }

        protected override Decorator format
        {
            get
            {
                return new DeOtwz(bn as OT_Wody);
            }
        }
    }
}
