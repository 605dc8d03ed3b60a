/*
 * Maps the drawn entity e to geometry: a block reference becomes a point, a closed polyline a
 * surface and an open polyline a line; other entities return null.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.Decorators
{
    /// <summary>
    /// Reads SUPN data of the cable support kind back from a drawn entity.
    /// </summary>
    internal class DeDataSupn : DeDataGESSUPx
    {
        /// <summary>
        /// The base receives the podporaPrzewodow kind and the SUPN code, and kod reports that same
        /// code.
        /// </summary>
        public DeDataSupn() : base(GES_RodzajInneUrzadzTow.podporaPrzewodow, GESUTConstants.SUPN) { }

        protected override string kod => GESUTConstants.SUPN;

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
