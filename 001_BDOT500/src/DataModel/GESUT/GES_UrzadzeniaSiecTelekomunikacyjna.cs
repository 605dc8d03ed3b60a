/*
 * Telecom network device that adds a required device kind to GES_UrzadzenieZwiazaneZPrzewodami.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_UrzadzeniaSiecTelekomunikacyjna : GES_UrzadzenieZwiazaneZPrzewodami
    {
        public GES_RodzajUrzadzTelekom rodzajUrzadzenia;

        /// <summary>
        /// With no argument, the kind defaults to urzadzenieTechniczne.
        /// </summary>
        public GES_UrzadzeniaSiecTelekomunikacyjna() : base()
        {
            rodzajUrzadzenia = GES_RodzajUrzadzTelekom.urzadzenieTechniczne;
        }

        public GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom rodzajUrzadzenia) : base()
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        /// <summary>
        /// Only this constructor also assigns the inherited geometria.
        /// </summary>
        public GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom rodzajUrzadzenia, GeometryBase geom) : base()
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            this.geometria = geom;
        }

    }
}
