/*
 * A PRG record with place, street, numerPorzadkowy, kodPocztowy and teryt strings and a Point
 * geometry, also exposed as GeometryBase through IGeometrable.
 */
using BDOT500.DataModel.Geometry;


namespace BDOT500.DataModel.PRG
{
    public class PRG_AdresNieruchomosci : PRG_OgolnyObiekt, IGeometrable
    {
        public string nazwaMiejscowosci { get; set; }
        public string idMiejscowosci { get; set; }
        public string nazwaUlicy { get; set; }
        public string idNazwyUlicy { get; set; }
        public string numerPorzadkowy { get; set; }
        public string kodPocztowy { get; set; }
        public string teryt { get; set; }
        public Point geometria { get; set; }
        /// <summary>
        /// The interface setter casts with as, so assigning any non-Point geometry through
        /// IGeometrable stores null.
        /// </summary>
        GeometryBase IGeometrable.geometria
        {
            get => geometria;
            set => geometria = value as Point;
        }

        /// <summary>
        /// Requires a non-empty nazwaMiejscowosci and numerPorzadkowy and a point geometry. This
        /// override does not call the base check, so idIIP is not consulted.
        /// </summary>
        public override bool isValid()
        {
            if (string.IsNullOrEmpty(nazwaMiejscowosci))
                return false;
            if (string.IsNullOrEmpty(numerPorzadkowy))
                return false;
            if (geometria == null)
                return false;

            return true;
        }

        public PRG_AdresNieruchomosci() { }
    }
}
