/*
 * Sewer network device that adds a required device kind to GES_UrzadzenieZwiazaneZPrzewodami.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_UrzadzeniaSiecKanalizacyjna : GES_UrzadzenieZwiazaneZPrzewodami
    {
        public GES_RodzajUrzadzKanal rodzajUrzadzenia;

        /// <summary>
        /// With no argument, the kind defaults to urzadzenieTechniczne.
        /// </summary>
        public GES_UrzadzeniaSiecKanalizacyjna() : base() {
            rodzajUrzadzenia = GES_RodzajUrzadzKanal.urzadzenieTechniczne;
        }

        public GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal rodzajUrzadzenia) : base() {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        /// <summary>
        /// Only this form also assigns the inherited geometria.
        /// </summary>
        public GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal rodzajUrzadzenia, GeometryBase geometria) : base()
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            this.geometria = geometria;
        }
    }
}
