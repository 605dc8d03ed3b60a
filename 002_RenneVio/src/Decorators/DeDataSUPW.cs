/*
 * Reads SUPW data of the wlazDoKomoryKanalu kind from a drawn entity. It also keeps the shape
 * passed in, which the shaped SUPW point decorators supply.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.Decorators
{
    internal class DeDataSupw : DeDataGESSUPx
    {
        public DeDataSupw(GES_KsztaltUrzadz ksztalt) : base(GES_RodzajInneUrzadzTow.wlazDoKomoryKanalu, GESUTConstants.SUPW) { this.ksztalt = ksztalt; }
        protected override string kod
        {
            get
            {
                return GESUTConstants.SUPW;
            }
        }

        public override GeometryBase geometry
        {
            get
            {
                // Block references become points, closed polylines surfaces and open polylines
                // lines; anything else, including a null entity, gives null.
                switch (e)
                {
                    case BlockReference br:
                        return geometryProvider.Point(br);
                    case Polyline p when p != null && p.Closed:
                        return geometryProvider.Surface(p);
                    case Polyline p when p != null && !p.Closed:
                        return geometryProvider.Line(p);
                    default:
                        return null;
                }
            }
        }
    }
}
