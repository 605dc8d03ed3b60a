/*
 * Gas network device that adds a required device kind to GES_UrzadzenieZwiazaneZPrzewodami.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_UrzadzeniaSiecGazowa : GES_UrzadzenieZwiazaneZPrzewodami
    {
        public GES_RodzajUrzadzGaz rodzajUrzadzenia;

        /// <summary>
        /// The default kind is urzadzenieTechniczne.
        /// </summary>
        public GES_UrzadzeniaSiecGazowa() : base()
        {
            this.rodzajUrzadzenia = GES_RodzajUrzadzGaz.urzadzenieTechniczne;
        }

        public GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz rodzajUrzadzenia) : base()
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        /// <summary>
        /// Only this form also assigns the inherited geometria.
        /// </summary>
        public GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz rodzajUrzadzenia, GeometryBase geom) : base()
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            this.geometria = geom;
        }


    }
}
