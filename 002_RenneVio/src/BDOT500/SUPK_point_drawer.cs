/*
 * Draws a SUPK device as a point symbol, taking the DeSupkPunkt style from the feature held in bn,
 * read as GES_InneUrzadzeniaTowarzyszace through an as cast.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using GES = BDOT500.DataModel.GESUT;

namespace RenneVio.BDOT500
{
    internal class SUPK_point_drawer : SUPx_Symbol_drawer
    {
        public SUPK_point_drawer(GES.GES_InneUrzadzeniaTowarzyszace feature, Transaction tr) : base(feature, tr)
        {
        }
        protected override Decorator format => new DeSupkPunkt(bn as GES.GES_InneUrzadzeniaTowarzyszace);
    }

}
