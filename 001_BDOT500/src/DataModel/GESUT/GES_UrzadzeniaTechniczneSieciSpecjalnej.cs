/*
 * Special network technical device that adds a required device kind to
 * GES_UrzadzenieZwiazaneZPrzewodami.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT
{
    public class GES_UrzadzeniaTechniczneSieciSpecjalnej : GES_UrzadzenieZwiazaneZPrzewodami
    {
        public GES_RodzajUrzadzSpecj rodzajUrzadzenia;


        /// <summary>
        /// With no argument, the kind defaults to urzadzenieTechniczne.
        /// </summary>
        public GES_UrzadzeniaTechniczneSieciSpecjalnej():base()
        {
                rodzajUrzadzenia = GES_RodzajUrzadzSpecj.urzadzenieTechniczne;
         }

        public GES_UrzadzeniaTechniczneSieciSpecjalnej(GES_RodzajUrzadzSpecj rodzajUrzadzenia) : base()
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        /// <summary>
        /// Only this constructor also assigns the inherited geometria.
        /// </summary>
        public GES_UrzadzeniaTechniczneSieciSpecjalnej(GES_RodzajUrzadzSpecj rodzajUrzadzenia, GeometryBase geom) : base()
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            this.geometria = geom;
        }

    }
}
