/*
 * A PRG record with a PRG_TypJednostki type, a code, a name, an area, a regon string and a
 * geometry. The geometry can also be read and written as a MultiSurface.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.PRG
{
    public class PRG_JednostkaAdministracyjna : PRG_OgolnyObiekt, IGeometrable
    {
        public PRG_TypJednostki typJednostki { get; set; }
        public string kodJednostki { get; set; }
        public string nazwaJednostki { get; set; }
        public double powierzchnia { get; set; }
        public string regon { get; set; }
        /// <summary>
        /// The getter returns null when geometria holds a geometry other than a MultiSurface; the
        /// setter stores into geometria.
        /// </summary>
        public MultiSurface multiSurface 
        { 
            get { return geometria as MultiSurface; } 
            set { geometria = value; } 
        }
        public GeometryBase geometria { get; set; }

        /// <summary>
        /// Chains the base idIIP check, then requires nazwaJednostki, kodJednostki and a geometry.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid())
                return false;
            if (string.IsNullOrEmpty(nazwaJednostki))
                return false;
            if (string.IsNullOrEmpty(kodJednostki))
                return false;
            if (geometria == null)
                return false;

            return true;
        }

        public PRG_JednostkaAdministracyjna() : base() { }

        /// <summary>
        /// Leaves the name, code and idIIP unset, so an object built this way fails isValid until
        /// those are assigned.
        /// </summary>
        public PRG_JednostkaAdministracyjna(MultiSurface geom, PRG_TypJednostki typ)
        {
            geometria = geom;
            typJednostki = typ;
        }
    }
}
