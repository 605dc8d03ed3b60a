/*
 * Water conduit adding an optional type and diameter; each constructor takes either a diameter or
 * a geometry, never both.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_PrzewodWodociagowy : GES_Przewod
    {
        public GES_TypSUWP? typPrzewodu;
        public int? srednica;

        public GES_PrzewodWodociagowy()
        {
            typPrzewodu = null;
            srednica = null;
        }

        /// <summary>
        /// With no geometry, the inherited isValid returns false until geometria is set.
        /// </summary>
        public GES_PrzewodWodociagowy(GES_TypSUWP typPrzewodu, int srednica)
        {
            this.typPrzewodu = typPrzewodu;
            this.srednica = srednica;
        }
        public GES_PrzewodWodociagowy(GES_TypSUWP typPrzewodu, GeometryBase geometria)
        {
            this.typPrzewodu = typPrzewodu;
            this.geometria = geometria;
        }
        public GES_PrzewodWodociagowy(GeometryBase geometria)
        {
            this.geometria = geometria;
        }
    }
}
