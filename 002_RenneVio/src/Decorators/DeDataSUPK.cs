/*
 * Reads SUPK data of the underground chamber kind back from a drawn entity. A block reference
 * becomes a point, a closed polyline a surface and an open one a line, and any other entity gives
 * null geometry.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.Decorators
{
    internal class DeDataSupk : DeDataGESSUPx
    {
        public DeDataSupk() : base(GES_RodzajInneUrzadzTow.komoraPodziemna, GESUTConstants.SUPK) { }

        protected override string kod => GESUTConstants.SUPK;

        public override GeometryBase geometry
        {
            get
            {
                switch (e)
                {
                    case BlockReference br:
                        return geometryProvider.Point(br);
                    case Polyline p:
                        return p.Closed ? geometryProvider.Surface(p) : geometryProvider.Line(p);
                    default:
                        return null;
                }
            }
        }
    }
}
