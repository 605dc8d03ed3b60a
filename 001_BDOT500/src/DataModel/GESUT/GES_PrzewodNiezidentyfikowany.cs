/*
 * Conduit of an unidentified network, with only an optional diameter beyond the base attributes.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_PrzewodNiezidentyfikowany : GES_Przewod
    {
        public int? srednica;

        public GES_PrzewodNiezidentyfikowany()
        {
            srednica = null;
        }
        /// <summary>
        /// Sets the diameter without geometry, so the object stays invalid until geometria is
        /// assigned.
        /// </summary>
        public GES_PrzewodNiezidentyfikowany(int srednica)
        {
            this.srednica = srednica;
        }

        public GES_PrzewodNiezidentyfikowany(GeometryBase geometria)
        {
            this.geometria = geometria;
        }



    }
}
