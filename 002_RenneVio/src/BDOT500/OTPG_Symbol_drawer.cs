/*
 * Base for drawers that place a symbol for every geometry of a PrezentacjaGraficzna. Draw passes
 * each entry of pg.geometrie to the point-drawing Draw of OT_Symbol_drawer. It returns the first
 * status that is not OK, leaving the remaining geometries undrawn.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.Geometry;
    using RenneVio.services.CRC;
    using ZwSoft.ZwCAD.Geometry;
    using ZwSoft.ZwCAD.Runtime;

    abstract class OTPG_Symbol_drawer : OT_Symbol_drawer
    {
        protected OTPG_Symbol_drawer(FeatureBase feature, 
            ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature, tr)
        {

        }

        PrezentacjaGraficzna pg
        { get { return bn as PrezentacjaGraficzna; } }

        public override ErrorStatus Draw()
        {
            foreach (GeometryBase g in pg.geometrie)
            {
                Point p = g as Point;
                ErrorStatus es = Draw(p);
                if (es != ErrorStatus.OK) return es;
            }
            return ErrorStatus.OK;
        }
    }
}
