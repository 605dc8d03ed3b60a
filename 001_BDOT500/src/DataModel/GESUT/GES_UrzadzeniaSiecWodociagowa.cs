/*
 * Water network device that adds a required device kind to GES_UrzadzenieZwiazaneZPrzewodami.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_UrzadzeniaSiecWodociagowa : GES_UrzadzenieZwiazaneZPrzewodami
    {
        public GES_RodzajUrzadzWod rodzajUrzadzenia;

        /// <summary>
        /// With no argument, the kind defaults to urzadzenieTechniczne.
        /// </summary>
        public GES_UrzadzeniaSiecWodociagowa():base()
        {
            this.rodzajUrzadzenia = GES_RodzajUrzadzWod.urzadzenieTechniczne;
        }

        public GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod rodzajUrzadzenia):base()
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            // Clears the inherited geometry explicitly, unlike the matching constructors of the
            // other device classes.
            this.geometria = null;
        }

        public GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod rodzajUrzadzenia, GeometryBase geometria):base() 
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            this.geometria = geometria;
        }

    }
}
