/*
 * Special network conduit with an optional type and diameter, built through the same constructor
 * shapes as the other conduits.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_PrzewodSpecjalny : GES_Przewod
    {
        public GES_TypSUSP? typPrzewodu;
        public int? srednica;
        /// <summary>
        /// The body is empty, so type and diameter keep their default null.
        /// </summary>
        public GES_PrzewodSpecjalny()
        {
        }

        /// <summary>
        /// No geometry is set here, so isValid fails until geometria is assigned.
        /// </summary>
        public GES_PrzewodSpecjalny(GES_TypSUSP typPrzewodu, int srednica)
        {
            this.typPrzewodu = typPrzewodu;
            this.srednica = srednica;
        }
        public GES_PrzewodSpecjalny(GES_TypSUSP typPrzewodu, GeometryBase geometria)
        {
            this.typPrzewodu = typPrzewodu;
            this.geometria = geometria;
        }
        public GES_PrzewodSpecjalny(GeometryBase geometria)
        {
            this.geometria = geometria;
        }


    }
}
