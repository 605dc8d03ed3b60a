/*
 * Sewer conduit adding type, rodzaj, diameter and vertical and horizontal dimensions; all are
 * nullable, so a missing value stays distinct from zero.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_PrzewodKanalizacyjny : GES_Przewod
    {
        public GES_TypSUKP? typPrzewodu;
        public GES_RodzajKanalizacji? rodzaj;
        public int? srednica;
        public int? wymiarPionowy;
        public int? wymiarPoziomy;
        /// <summary>
        /// Clears every optional attribute explicitly, which matches their default null values.
        /// </summary>
        public GES_PrzewodKanalizacyjny() : base()
        {
            typPrzewodu = null;
            rodzaj = null;
            srednica = null;
            wymiarPionowy = null;
            wymiarPoziomy = null;
        }

        /// <summary>
        /// Fills all five attributes but no geometry, so isValid stays false until geometria is
        /// set.
        /// </summary>
        public GES_PrzewodKanalizacyjny(GES_TypSUKP typPrzewodu, GES_RodzajKanalizacji rodzaj, int srednica, int wymiarPionowy, int wymiarPoziomy): base()
        {
            this.typPrzewodu = typPrzewodu;
            this.rodzaj = rodzaj;
            this.srednica = srednica;
            this.wymiarPionowy = wymiarPionowy;
            this.wymiarPoziomy = wymiarPoziomy;
        }
        /// <summary>
        /// Sets only type and geometry, leaving rodzaj and every dimension null.
        /// </summary>
        public GES_PrzewodKanalizacyjny(GES_TypSUKP typPrzewodu, GeometryBase geometria)
        {
            this.typPrzewodu = typPrzewodu;
            this.geometria = geometria;
        }
        public GES_PrzewodKanalizacyjny(GeometryBase geometria)
        {
            this.geometria = geometria;
        }
    }
}
