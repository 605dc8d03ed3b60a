/*
 * Gas conduit with an optional type and diameter; its constructors have the same shapes as those
 * of the other conduit subclasses.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_PrzewodGazowy : GES_Przewod
    {
        public GES_TypSUGP? typPrzewodu;
        public int? srednica;

        public GES_PrzewodGazowy()
        {
            typPrzewodu = null;
            srednica = null;
        }
        /// <summary>
        /// Sets type and diameter only, so geometry must be assigned later for isValid to pass.
        /// </summary>
        public GES_PrzewodGazowy(GES_TypSUGP typPrzewodu, int srednica)
        {
            this.typPrzewodu = typPrzewodu;
            this.srednica = srednica;
        }
        /// <summary>
        /// Diameter stays null in this form.
        /// </summary>
        public GES_PrzewodGazowy(GES_TypSUGP typPrzewodu, GeometryBase geometria)
        {
            this.typPrzewodu = typPrzewodu;
            this.geometria = geometria;
        }
        public GES_PrzewodGazowy(GeometryBase geometria)
        {
            this.geometria = geometria;
        }
    }
}
