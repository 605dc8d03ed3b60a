/*
 * Draws an OT_ZagospodarowanieTerenu feature as the OTZL symbol. Each read of format builds a new
 * DeOtzlPunkt from bn.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTZL_drawer : OTZx_Symbol_drawer
    {
        public OTZL_drawer(OT_ZagospodarowanieTerenu feature, Transaction tr)
            : base(feature, tr)
        { }
        protected override Decorator format
        {
            get
            {
                return new DeOtzlPunkt(bn as OT_ZagospodarowanieTerenu);
            }
        }
    }
}
