/*
 * Models a boundary point that carries a geometry together with its identifier, acquisition
 * method, accuracy, stabilisation code and source details. It is valid once the base object check
 * passes and it has an identifier.
 */
namespace BDOT500.DataModel.EGIB
{
    public class EGB_PunktGraniczny : EGB_OgolnyObiekt, IGeometrable
    {
        /// <summary>
        /// Stores the geometry as given; a null geometry is accepted here.
        /// </summary>
        public EGB_PunktGraniczny(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            geometria = geom;
        }

        public global::BDOT500.DataModel.Geometry.GeometryBase geometria { get; set; }

        public string idPunktu { get; set; }

        /// <summary>
        /// Nullable, so a point whose acquisition method is unknown can be told apart from one with
        /// any enum value.
        /// </summary>
        public EGB_SposobPozyskania? sposobPozyskania { get; set; }

        public EGB_SpelnienieWarunkowDokladnosciowych spelnienieWarunkowDokladnosciowych { get; set; }

        public EGB_KodStabilizacji rodzajStabilizacji { get; set; }

        public string oznWMaterialeZrodlowym { get; set; }

        public string numerOperatuTechnicznego { get; set; }

        public string dodatkoweInformacje { get; set; }

        /// <summary>
        /// Needs the base object check to pass and a non-empty idPunktu; the other properties are
        /// not checked.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid())
            {
                return false;
            }
            if (string.IsNullOrEmpty(idPunktu))
            {
                return false;
            }
            return true;
        }

        public EGB_PunktGraniczny()
        {
        }
    }
}
