/*
 * A structure feature with a kind, a required geometry and an optional direction polyline. isValid
 * checks base validity and geometry only, so poliliniaKierunkowa may stay null. The extension
 * class converts OT_RodzajBudowli values to and from their Znak text.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public class OT_Budowle : OT_ObiektBDOT500, IGeometrable, IDirectionable
    {
        public OT_RodzajBudowli rodzajBudowli;
        public GeometryBase geometria { get; set; }
        public GeometryBase poliliniaKierunkowa { get; set; }

        /// <summary>
        /// Leaves rodzajBudowli at the enum's zero value and geometria null, so the object is
        /// invalid until geometria is set.
        /// </summary>
        public OT_Budowle()
        {

        }

        public OT_Budowle(OT_RodzajBudowli rodzaj, GeometryBase geometria)
        {
            this.rodzajBudowli = rodzaj;
            this.geometria = geometria;
            this.poliliniaKierunkowa = null;
        }
        public override bool isValid()
        {
            if(!base.isValid())
            {
                return false;
            }

            if(geometria == null)
            {
                return false;
            }
            return true;
        }
    }


    public static class OT_RodzajBudowliExtensions
    {
        public static string NaZnak(this OT_RodzajBudowli rodzaj)
        {
            FieldInfo fieldInfo = rodzaj.GetType().GetField(rodzaj.ToString());
            ZnakAttribute attr = fieldInfo?.GetCustomAttribute<ZnakAttribute>();
            if (attr == null)
            {
                return null;
            }
            return attr.Znak.ToString();
        }

        /// <summary>
        /// Returns the first member in Enum.GetValues order whose sign equals znak, and throws
        /// ArgumentException when no member carries that sign.
        /// </summary>
        public static OT_RodzajBudowli ZZnaku(string znak)
        {
            Array rodzaje = Enum.GetValues(typeof(OT_RodzajBudowli));
            foreach(OT_RodzajBudowli rodzaj in rodzaje)
            {
                if (rodzaj.NaZnak() == znak)
                {
                    return rodzaj;
                }
            }
            throw new ArgumentException("Brak rodzaju budowli dla znaku: " + znak);
        }
    }
}
