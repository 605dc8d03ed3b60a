namespace BDOT500.GML.OG
{
    using BDOT500.DataModel;
    using BDOT500.DataModel.Geometry;
    using BDOT500.DataModel.OG;
    using BDOT500.Services;

    /// <summary>
    /// Builds control-point objects from a symbol code: "OS", the type letter (G gravimetric,
    /// M magnetic, P horizontal, H vertical) and the class letter (B bazowa, F fundamentalna), or
    /// "OSS" and the type letter for a detailed point, e.g. "OSGB", "OSSH". A geometry that is
    /// not a Point reaches the object as null through the as cast.
    /// </summary>
    public class OG_FeatureDataGenerator : FeatureDataProvider
    {
        private string kod;
        private GeometryBase geometry;

        public OG_FeatureDataGenerator(string kod, GeometryBase geometry)
        {
            this.kod = kod;
            this.geometry = geometry;
        }

        /// <summary>
        /// Returns null for an unknown code.
        /// </summary>
        public static OG_OsnowaGeodezyjna Create(string kod, GeometryBase geometry)
        {
            return new OG_FeatureDataGenerator(kod, geometry).Get() as OG_OsnowaGeodezyjna;
        }

        public override FeatureBase Get()
        {
            if (kod == null || kod.Length != 4 || !kod.StartsWith("OS"))
                return null;

            KlasaOsnowy klasa;
            char typ;
            if (kod[2] == 'S')
            {
                klasa = KlasaOsnowy.Szczegolowa;
                typ = kod[3];
            }
            else
            {
                typ = kod[2];
                switch (kod[3])
                {
                    case 'B': klasa = KlasaOsnowy.Bazowa; break;
                    case 'F': klasa = KlasaOsnowy.Fundamentalna; break;
                    default: return null;
                }
            }

            OG_OsnowaGeodezyjna result;
            switch (typ)
            {
                case 'G': result = new OG_OsnowaGrawimetryczna(klasa); break;
                case 'M': result = new OG_OsnowaMagnetyczna(klasa); break;
                case 'P': result = new OG_OsnowaPozioma(klasa); break;
                case 'H': result = new OG_OsnowaWysokosciowa(klasa); break;
                default: return null;
            }

            result.Geometry = geometry as Point;
            return result;
        }
    }
}
