/*
 * A BDOT500 object with an OT_RodzajOgrodzenia kind and a geometry; the parameterless constructor
 * sets the kind to ogrodzenieTrwale.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public class OT_Ogrodzenia : OT_ObiektBDOT500, IGeometrable
    { 
        public OT_RodzajOgrodzenia rodzaj;
        public GeometryBase geometria { get; set; }

        public OT_Ogrodzenia(): base()
        {
            rodzaj = OT_RodzajOgrodzenia.ogrodzenieTrwale;
        }

        public OT_Ogrodzenia(OT_RodzajOgrodzenia rodzaj): base()
        {
            this.rodzaj = rodzaj;
        }

        public OT_Ogrodzenia(OT_RodzajOgrodzenia rodzaj, GeometryBase geometry) : this(rodzaj)
        {
            geometria = geometry;
        }

        /// <summary>
        /// Needs the base LocalID check plus a geometry; the two constructors without a geometry
        /// argument leave it null.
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
