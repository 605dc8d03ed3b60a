/*
 * Supplies SUWS geometry for a DeDataGESSUWx set to GES_RodzajUrzadzWod.studniaZwykla. The shape
 * depends on the runtime type of e: a BlockReference becomes a point, a closed Polyline a surface,
 * and an open Polyline a line.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeDataSuws : DeDataGESSUWx
    {
        public DeDataSuws() : base(GES_RodzajUrzadzWod.studniaZwykla, "SUWS")
        {
        }

        protected override string kod => "SUWS";

        public override GeometryBase geometry
        {
            get
            {
                Polyline pl;
                if(e is BlockReference)
                {
                    var br = e as BlockReference;           
                    return geometryProvider.Point(br);
                }
                pl = e as Polyline;
                // Anything that is neither a BlockReference nor a Polyline returns null instead of
                // throwing.
                if (pl != null && pl.Closed)
                    return geometryProvider.Surface(pl);
                else if (pl != null) 
                    return geometryProvider.Line(pl);
                else
                    return null;
            }
        }
    }
}
