/*
 * A transport feature with a required kind, an optional surface and position, a geometry and a
 * direction polyline. isValid checks base validity and geometry. RodzajeNawierzchni lists the sign
 * texts of the surface kinds that carry one, and the extension class converts OT_RodzajKomunikacja
 * values to and from their signs.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BDOT500.DataModel
{
    public class OT_Komunikacja : OT_ObiektBDOT500, IGeometrable, IDirectionable
    {
        public OT_RodzajKomunikacja rodzajObiektu;
        public OT_RodzajNawierzchni? rodzajNawierzchni;
        public OT_PolozenieCiaguKomunikacyjnego? polozenie;
        public GeometryBase geometria { get; set; }
        public GeometryBase poliliniaKierunkowa { get; set; }

        /// <summary>
        /// Both constructors leave surface, position and direction unset. This one also takes the
        /// geometry. The other leaves geometria null, so isValid stays false until it is assigned.
        /// </summary>
        public OT_Komunikacja(OT_RodzajKomunikacja rodzajObiektu, GeometryBase geometry) : base()
        {
            this.rodzajObiektu = rodzajObiektu;
            this.geometria = geometry;
            this.rodzajNawierzchni = null;
            this.polozenie = null;
            this.poliliniaKierunkowa = null;
        }
        public OT_Komunikacja(OT_RodzajKomunikacja rodzajObiektu) : base()
        {
            this.rodzajObiektu = rodzajObiektu;
            this.geometria = null;
            this.rodzajNawierzchni = null;
            this.polozenie = null;
            this.poliliniaKierunkowa = null;
        }
        /// <summary>
        /// Walks Enum.GetNames, which is sorted by underlying value, and collects the Znak of every
        /// member that has the attribute. Members without it are skipped, so the list can be
        /// shorter than the enum. GetField cannot return null here, because every name comes from
        /// the enum itself.
        /// </summary>
        public static List<string> RodzajeNawierzchni()
        {
            List<string> result = new List<string>();
            Type type = typeof(OT_RodzajNawierzchni);
            foreach(string fieldName in Enum.GetNames(type))
            {
                
                ZnakAttribute attr = type.GetField(fieldName).GetCustomAttribute<ZnakAttribute>();
                if(attr!=null)
                {
                    result.Add(attr.Znak);
                }
            }
            return result;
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

    public static class OT_RodzajKomunikacjaExtensions
    {
        public static string NaZnak(this OT_RodzajKomunikacja rodzaj)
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
        /// A linear search over Enum.GetValues that returns the first member whose sign equals
        /// znak. An unknown sign throws ArgumentException naming it.
        /// </summary>
        public static OT_RodzajKomunikacja ZZnaku(string znak)
        {
            Array rodzaje = Enum.GetValues(typeof(OT_RodzajKomunikacja));
            foreach(OT_RodzajKomunikacja rodzaj in rodzaje)
            {
                if(rodzaj.NaZnak()==znak)
                {
                    return rodzaj;
                }
            }
            throw new ArgumentException("Brak rodzaju komunikacji dla znaku: " + znak);
        }
    }
}
