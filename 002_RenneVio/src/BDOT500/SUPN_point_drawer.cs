/*
 * Draws a SUPN device as a point symbol; the DeSupnPunkt style is built from the feature in bn,
 * read through an as cast to GES_InneUrzadzeniaTowarzyszace.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using GES = BDOT500.DataModel.GESUT;

namespace RenneVio.BDOT500
{
    internal class SUPN_point_drawer : SUPx_Symbol_drawer
    {
        public SUPN_point_drawer(GES.GES_InneUrzadzeniaTowarzyszace feature, Transaction tr) : base(feature, tr)
        {
        }
        protected override Decorator format => new DeSupnPunkt(bn as GES.GES_InneUrzadzeniaTowarzyszace);
    }

}
