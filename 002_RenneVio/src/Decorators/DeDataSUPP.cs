/*
 * Maps the drawn entity e to geometry for SUPP data: block references give points, closed
 * polylines give surfaces, open polylines give lines, and anything else gives null.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.Decorators
{
    /// <summary>
    /// Reads SUPP data of the overhead-line pole kind back from a drawn entity.
    /// </summary>
    internal class DeDataSupp : DeDataGESSUPx
    {
        /// <summary>
        /// The slupPrzewNapowietrznych kind and the SUPP code go to the base, and kod returns that
        /// code too.
        /// </summary>
        public DeDataSupp() : base(GES_RodzajInneUrzadzTow.slupPrzewNapowietrznych, GESUTConstants.SUPP) { }

        protected override string kod => GESUTConstants.SUPP;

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
