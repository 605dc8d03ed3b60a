/*
 * A BDOT500 object with an OT_RodzajObiektuSport kind and a geometry; the parameterless
 * constructor sets the kind to innyObiektSportowy and leaves the geometry null.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public class OT_SportIRekreacja : OT_ObiektBDOT500, IGeometrable
    {
        public OT_RodzajObiektuSport RodzajObiektu;
        public GeometryBase geometria { get; set; }

        public OT_SportIRekreacja() : base()
        {
            RodzajObiektu = OT_RodzajObiektuSport.innyObiektSportowy;
            geometria = null;
        }

        public OT_SportIRekreacja(OT_RodzajObiektuSport rodzaj, GeometryBase geomBase) : base()
        {
            RodzajObiektu = rodzaj;
            geometria = geomBase;
        }

        /// <summary>
        /// Needs the base LocalID check and a non-null geometria.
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
