/*
 * Heating network device that adds a required device kind to GES_UrzadzenieZwiazaneZPrzewodami.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_UrzadzeniaSiecCieplownicza : GES_UrzadzenieZwiazaneZPrzewodami
    {
        public GES_RodzajUrzadzCiepl rodzajUrzadzenia;

        /// <summary>
        /// With no argument, the kind defaults to urzadzenieTechniczne.
        /// </summary>
        public GES_UrzadzeniaSiecCieplownicza() : base()
        {
            this.rodzajUrzadzenia = GES_RodzajUrzadzCiepl.urzadzenieTechniczne;
        }

        public GES_UrzadzeniaSiecCieplownicza(GES_RodzajUrzadzCiepl rodzajUrzadzenia) : base()
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        /// <summary>
        /// Also assigns the inherited geometria, which the other two constructors do not set.
        /// </summary>
        public GES_UrzadzeniaSiecCieplownicza(GES_RodzajUrzadzCiepl rodzajUrzadzenia, GeometryBase geom) : base()
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            this.geometria = geom;
        }

    }
}
