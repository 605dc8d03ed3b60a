/*
 * Telecom conduit adding an optional type and a wiazka flag; unlike the other attributes, the flag
 * is a plain bool that defaults to false.
 */
using BDOT500.DataModel.Geometry;
using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    public class GES_PrzewodTelekomunikacyjny : GES_Przewod
    {
        public GES_TypSUTP? typPrzewodu;
        public bool wiazka;
        public GES_PrzewodTelekomunikacyjny() : base()
        {
            this.wiazka = false;
        }

        /// <summary>
        /// Sets type and flag but not geometry, so the object stays invalid until geometria is
        /// assigned.
        /// </summary>
        public GES_PrzewodTelekomunikacyjny(GES_TypSUTP typPrzewodu, bool wiazka) : base()
        {
            this.typPrzewodu = typPrzewodu;
            this.wiazka = wiazka;
        }
        /// <summary>
        /// wiazka keeps its default false in this form and in the next one.
        /// </summary>
        public GES_PrzewodTelekomunikacyjny(GES_TypSUTP typPrzewodu, GeometryBase geometria) : base()
        {
            this.typPrzewodu = typPrzewodu;
            this.geometria = geometria;
        }
        public GES_PrzewodTelekomunikacyjny(GeometryBase geometria) : base()
        {
            this.geometria = geometria;
        }
    }

  }
