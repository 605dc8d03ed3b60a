/*
 * Draws an OT_ZagospodarowanieTerenu feature as the OTZI symbol. Each read of format builds a new
 * DeOtziPunkt from bn, and that symbol brings its own OTZI label.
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
    internal class OTZI_Point_drawer : OTZx_Symbol_drawer
    {
        public OTZI_Point_drawer(OT_ZagospodarowanieTerenu feature, Transaction tr)
            : base(feature, tr)
        { }
        protected override Decorator format
        {
            get
            {
                return new DeOtziPunkt(bn as OT_ZagospodarowanieTerenu);
            }
        }
    }
}
