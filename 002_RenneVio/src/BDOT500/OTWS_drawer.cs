/*
 * Draws a linear OT_Wody feature in the OTWS style. format builds a new DeOtws from bn on each
 * read, and a bn that is not an OT_Wody reaches the constructor as null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using Point = BDOT500.DataModel.Geometry.Point;

namespace RenneVio.BDOT500
{
    internal class OTWS_drawer : OTWx_Linear_drawer
    {
        public OTWS_drawer(global::BDOT500.DataModel.OT_Wody feature, Transaction tr)
            : base(feature, tr)
        { }

        protected override Decorator format { get { return new DeOtws(bn as global::BDOT500.DataModel.OT_Wody); } }
    }
}
