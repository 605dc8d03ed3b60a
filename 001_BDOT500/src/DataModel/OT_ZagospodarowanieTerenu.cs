/*
 * A BDOT500 object with an OT_RodzajZagospod kind and a geometry; the parameterless constructor
 * sets the kind to inneZagospodarowanie.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public class OT_ZagospodarowanieTerenu : OT_ObiektBDOT500, IGeometrable
    { 
        public OT_RodzajZagospod rodzaj;
        public GeometryBase geometria { get; set; }

        public OT_ZagospodarowanieTerenu() : base()
        {
            rodzaj = OT_RodzajZagospod.inneZagospodarowanie;
        }

        public OT_ZagospodarowanieTerenu(OT_RodzajZagospod rodzaj, GeometryBase geom) : base()
        {
            this.rodzaj = rodzaj;
            this.geometria = geom;
        }

        /// <summary>
        /// Needs the base LocalID check and a geometry; the parameterless constructor leaves
        /// geometria null.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid())
                return false;
            if (geometria == null)
                return false;
            return true;
        }
    }
}
