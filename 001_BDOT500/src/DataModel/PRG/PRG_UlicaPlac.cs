/*
 * A PRG record with a PRG_TypUlicyPlacu type, place and street names and identifiers, teryt and a
 * geometry.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.PRG
{
    public class PRG_UlicaPlac : PRG_OgolnyObiekt, IGeometrable
    {
        public PRG_TypUlicyPlacu typObiektu { get; set; }
        public string nazwaMiejscowosci { get; set; }
        public string idMiejscowosci { get; set; }
        public string nazwaUlicy { get; set; }
        public string idNazwyUlicy { get; set; }
        public string teryt { get; set; }
        public GeometryBase geometria { get; set; }
        /// <summary>
        /// Forwards to the public geometria property unchanged, because both have the same
        /// GeometryBase type.
        /// </summary>
        GeometryBase IGeometrable.geometria
        {
            get => geometria;
            set => geometria = value;
        }

        /// <summary>
        /// Requires a non-empty nazwaUlicy and a geometry. This override does not call the base
        /// check, so idIIP is not consulted.
        /// </summary>
        public override bool isValid()
        {
            if (string.IsNullOrEmpty(nazwaUlicy))
                return false;
            if (geometria == null)
                return false;

            return true;
        }

        public PRG_UlicaPlac() { }
    }
}
