/*
 * Power network device that adds a required device kind to GES_UrzadzenieZwiazaneZPrzewodami.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_UrzadzeniaSiecElektroenergetyczna : GES_UrzadzenieZwiazaneZPrzewodami
    {
        public GES_RodzajUrzadzElektr rodzajUrzadzenia;


        /// <summary>
        /// With no argument, the kind defaults to urzadzenieTechniczne.
        /// </summary>
        public GES_UrzadzeniaSiecElektroenergetyczna() : base() {
                this.rodzajUrzadzenia = GES_RodzajUrzadzElektr.urzadzenieTechniczne; 
        }

        public GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr rodzajUrzadzenia) : base() {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        /// <summary>
        /// Only this constructor also assigns the inherited geometria.
        /// </summary>
        public GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr rodzajUrzadzenia, GeometryBase geom) : base() {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            this.geometria = geom;
        }
    }
}
