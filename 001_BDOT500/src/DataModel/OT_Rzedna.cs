/*
 * A BDOT500 object with an OT_RodzajRzednej kind, a geometry and a numeric rzedna value; the
 * parameterless constructor sets the kind to rzednaNaturalna.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public class OT_Rzedna : OT_ObiektBDOT500, IGeometrable
    {
        public OT_RodzajRzednej rodzajRzednej;
        public GeometryBase geometria { get; set; }
        public double rzedna;

        public OT_Rzedna() : base() {
            rodzajRzednej = OT_RodzajRzednej.rzednaNaturalna;
            rzedna = 0.0;
        }

        public OT_Rzedna(OT_RodzajRzednej rodzaj, GeometryBase geometry) : base()
        {
            rodzajRzednej = rodzaj;
            geometria = geometry;
            rzedna = 0.0;
        }

        /// <summary>
        /// Both constructors set rzedna to 0.0, and zero or negative values fail here, so a new
        /// object stays invalid until rzedna gets a positive value and geometria is set.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid())
                return false;
            if (geometria == null)
                return false;
            if (rzedna <= 0)
                return false;
            return true;
        }
    }
}
