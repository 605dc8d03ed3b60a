/*
 * Base of all conduit types: a GESUT object that must carry geometry and may record funkcja and
 * przebieg.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_Przewod : GES_ObiektGESUT, IGeometrable
    {
        public GeometryBase geometria { get; set; }
        public GES_Funkcja? funkcja;
        public GES_Przebieg? przebieg;

        public override bool isValid()
        {
            if (!base.isValid()) return false;
            // Geometry is required on top of the base check, so conduits built without it report
            // invalid.
            if (geometria == null) return false;

            return true;
        }

        // Wyświetlanie nazwy: jako sumaryczny string
        // bez specjalnych symboli dla funkcja i przebieg.
        public override string ToString()
        {
            // Each optional part uses its XmlEnum name via GetXmlTag; when only funkcja is set,
            // the przebieg part adds an empty string.
            return base.ToString()
                + (funkcja.HasValue ? funkcja.GetXmlTag() : "")
                + (przebieg.HasValue ? przebieg.GetXmlTag() : "");
        }
    }
}
