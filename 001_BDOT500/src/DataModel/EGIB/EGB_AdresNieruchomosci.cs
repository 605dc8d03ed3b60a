/*
 * Models a property address as an EGIB object with a point location. isValid adds two required
 * fields, the locality name and the order number, to the base checks. The explicit IGeometrable
 * property lets generic geometry code read and set the point; setting any other geometry type
 * stores null.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.EGIB
{
    /// <summary>
    /// Property address; its geometry is always a Point.
    /// </summary>
    public class EGB_AdresNieruchomosci : EGB_OgolnyObiekt, IGeometrable
    {
        public EGB_AdresNieruchomosci() { }
        public EGB_AdresNieruchomosci(GeometryBase geom) { geometria = geom as Point; }

        public string nazwaMiejscowosci { get; set; }
        public string idMiejscowosci { get; set; }
        public string nazwaUlicy { get; set; }
        public string idNazwyUlicy { get; set; }
        public string numerPorzadkowy { get; set; }
        public string numerLokalu { get; set; }
        public Point geometria { get; set; }
        GeometryBase IGeometrable.geometria
        {
            get => geometria;
            set => geometria = value as Point;
        }

        public override bool isValid()
        {
            if (!base.isValid()) return false;
            if (string.IsNullOrEmpty(nazwaMiejscowosci)) return false;
            if (string.IsNullOrEmpty(numerPorzadkowy)) return false;

            return true;
        }

        public override string ToString()
        {
            // Trim drops the space left by a missing street: locality "X", no street, number "5"
            // and unit "2" give "X 5/2".
            string adres = (nazwaMiejscowosci + " " + nazwaUlicy).Trim() + " " + numerPorzadkowy;
            return string.IsNullOrEmpty(numerLokalu) ? adres : adres + "/" + numerLokalu;
        }
    }
}
