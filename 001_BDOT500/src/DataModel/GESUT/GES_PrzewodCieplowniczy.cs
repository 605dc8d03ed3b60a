/*
 * Heating conduit that adds a nullable type and diameter; each constructor implicitly runs the
 * parameterless base constructor.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_PrzewodCieplowniczy : GES_Przewod
    {
        public GES_TypSUCP? typPrzewodu;
        public int? srednica;
        public GES_PrzewodCieplowniczy()
        {
            typPrzewodu = null;
            srednica = null;
        }

        /// <summary>
        /// Leaves geometria null, so isValid stays false until geometry is assigned.
        /// </summary>
        public GES_PrzewodCieplowniczy(GES_TypSUCP typPrzewodu, int srednica)
        {
            this.typPrzewodu = typPrzewodu;
            this.srednica = srednica;
        }
        /// <summary>
        /// Here srednica stays null while type and geometry are set.
        /// </summary>
        public GES_PrzewodCieplowniczy(GES_TypSUCP typPrzewodu, GeometryBase geometria)
        {
            this.typPrzewodu = typPrzewodu;
            this.geometria = geometria;
        }
        public GES_PrzewodCieplowniczy(GeometryBase geometria)
        {
            this.geometria = geometria;
        }
    }
}
