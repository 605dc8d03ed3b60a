/*
 * Power conduit that adds an optional type and extends the text form with that type's XML tag.
 */
using BDOT500.DataModel.Geometry;
using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    public class GES_PrzewodElektroenergetyczny : GES_Przewod
    {
        public GES_TypSUEP? typPrzewodu;
        public GES_PrzewodElektroenergetyczny()
        {
            typPrzewodu = null;
        }

        /// <summary>
        /// Sets only the type, so geometria remains null and the object is invalid until it is set.
        /// </summary>
        public GES_PrzewodElektroenergetyczny(GES_TypSUEP typPrzewodu)
        {
            this.typPrzewodu = typPrzewodu;
        }
        public GES_PrzewodElektroenergetyczny(GES_TypSUEP typPrzewodu, GeometryBase geometria)
        {
            this.typPrzewodu = typPrzewodu;
            this.geometria = geometria;
        }

        public GES_PrzewodElektroenergetyczny(GeometryBase geometria)
        {
            this.geometria = geometria;
        }

        public override string ToString()
        {
            // A space is always added, so with no type the text ends with a trailing space after
            // the base output.
            return base.ToString() + " " + (typPrzewodu.HasValue ? typPrzewodu.GetXmlTag() : "");
        }
    }

 }
