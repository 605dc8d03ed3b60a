/*
 * A BDOT500 object with an OT_RodzajObiektuZwiazanegoZBudynkiem kind, a geometry, an optional
 * direction polyline and a string identifying the related building. IReferencable code reads and
 * writes that string through Referenced.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    /// <summary>
    /// Klasa określająca obiekt trwale związany z budynem według BDOT500
    /// </summary>
    public class OT_ObiektTrwaleZwiazanyZBudynkami : OT_ObiektBDOT500, IReferencable, IGeometrable, IDirectionable
    {
        public OT_RodzajObiektuZwiazanegoZBudynkiem rodzajObiektu;
        public GeometryBase geometria { get; set; }
        public GeometryBase poliliniaKierunkowa { get; set; }
        public string budynekZObiektami;
        public string Referenced
        {
            get => budynekZObiektami;
            set => budynekZObiektami = value;
        }

        /// <summary>
        /// poliliniaKierunkowa always starts null. The one-argument overload also passes a null
        /// geometry, so an object built that way fails isValid until geometria is assigned.
        /// </summary>
        public OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem rodzaj, GeometryBase geom) : base()
        {
 
            rodzajObiektu = rodzaj;
            geometria = geom;
            poliliniaKierunkowa = null;
        }

        public OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem rodzaj) : this(rodzaj, null) { }

        /// <summary>
        /// Valid only when the base LocalID check passes and both geometria and budynekZObiektami
        /// are set; poliliniaKierunkowa is not checked.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid())
                return false;
            if (geometria == null)
                return false;
            if (budynekZObiektami == null)
                return false;
            return true;
        }

        /// <summary>
        /// A null reference prints as an empty string after "Referenced:", because string
        /// concatenation treats null as empty.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + " " + rodzajObiektu + " Referenced:" + budynekZObiektami;
        }
    }
}
