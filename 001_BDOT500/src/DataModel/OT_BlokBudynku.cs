/*
 * Models a building block that must point to its building. The reference is stored in
 * blokZBudynkiem and is also exposed as IReferencable.Referenced. isValid requires base validity,
 * a geometry and that reference. The extension class maps OT_RodzajBloku values to and from their
 * Znak attribute text.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public class OT_BlokBudynku : OT_ObiektBDOT500, IReferencable, IGeometrable
    {
        public OT_RodzajBloku rodzajBloku;
        public string oznaczenieBloku;
        public int? numerNajwyzszejKondygnacji;
        public int? numerNajnizszejKondygnacji;
        public string blokZBudynkiem;
        public GeometryBase geometria { get; set; }

        public string Referenced
        {
            get
            {
                return blokZBudynkiem;
            }
            set
            {
                blokZBudynkiem = value;
            }
        }

        /// <summary>
        /// Defaults to the inny kind with no geometry and no reference, so a new instance fails
        /// isValid until both are assigned.
        /// </summary>
        public OT_BlokBudynku()
        {
            rodzajBloku = OT_RodzajBloku.inny;
            geometria = null;
            blokZBudynkiem = null;
        }

        public OT_BlokBudynku(OT_RodzajBloku rodzaj, GeometryBase geometry)
        {
            rodzajBloku = rodzaj;
            geometria = geometry;
            blokZBudynkiem = null;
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
            if(blokZBudynkiem == null)
            {
                return false;
            }
            return true;
        }
    }

    public static class OT_RodzajBlokuExtensions
    {
        /// <summary>
        /// Finds the enum field with the same name and returns its ZnakAttribute text. It returns
        /// null when the member has no attribute, or when the value is not a named member, because
        /// GetField then returns null.
        /// </summary>
        public static string NaZnak(this OT_RodzajBloku rodzaj)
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
        /// A linear search in Enum.GetValues order. The first member whose sign equals znak is
        /// returned. A null znak matches the first member without an attribute, and no match throws
        /// ArgumentException.
        /// </summary>
        public static OT_RodzajBloku ZZnaku(string znak)
        {
            Array rodzaje = Enum.GetValues(typeof(OT_RodzajBloku));
            foreach(OT_RodzajBloku rodzaj in rodzaje)
            {
                if (rodzaj.NaZnak() == znak)
                {
                    return rodzaj;
                }
            }
            throw new ArgumentException("Brak rodzaju bloku dla znaku: " + znak);
        }
    }
}
