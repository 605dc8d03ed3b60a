/*
 * A building feature with a KST kind, a status and optional storey counts. It does not override
 * isValid, so validity is decided by OT_ObiektBDOT500, and a null geometria is not rejected in
 * this class. The extension class maps OT_StatusBudynku values to and from their Znak text.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public class OT_BudynekNiewykazanyWEGIB : OT_ObiektBDOT500, IGeometrable
    {
        public RodzajWgKST rodzajKST;
        public OT_StatusBudynku status;
        public int? liczbaKondygnacjiNadziemnych;
        public int? liczbaKondygnacjiPodziemnych;
        public GeometryBase geometria { get; set; }

        /// <summary>
        /// Both constructors set the status to istniejacy and leave the storey counts null. The
        /// parameterless one also sets the kind to BudynekNiemieszkalny.
        /// </summary>
        public OT_BudynekNiewykazanyWEGIB()
        {
            this.rodzajKST = RodzajWgKST.BudynekNiemieszkalny;
            this.geometria = null;
            this.status = OT_StatusBudynku.istniejacy;
        }
        public OT_BudynekNiewykazanyWEGIB(RodzajWgKST rodzaj, GeometryBase geometry)
        {
            this.rodzajKST = rodzaj;
            this.geometria = geometry;
            status = OT_StatusBudynku.istniejacy;
        }
    }

    public static class OT_StatusBudynkuExtensions
    {
        public static string NaZnak(this OT_StatusBudynku rodzaj)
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
        /// Returns the first status in Enum.GetValues order whose sign equals znak, and otherwise
        /// throws ArgumentException naming the sign.
        /// </summary>
        public static OT_StatusBudynku ZZnaku(string znak)
        {
            Array rodzaje = Enum.GetValues(typeof(OT_StatusBudynku));
            foreach(OT_StatusBudynku rodzaj in rodzaje)
            {
                if (rodzaj.NaZnak() == znak)
                {
                    return rodzaj;
                }
            }
            throw new ArgumentException("Brak statusu dla znaku: " + znak);
        }
    }
}
