/*
 * Maps an administrative-unit code to a PRG_JednostkaAdministracyjna that carries the matching
 * PRG_TypJednostki value, with the geometry narrowed to MultiSurface; unknown codes give null.
 * Unlike the EGiB generator, it sets no start times or identifier itself.
 */
namespace BDOT500.Services
{
    using BDOT500.DataModel;
    using BDOT500.DataModel.Geometry;
    using BDOT500.DataModel.PRG;

    public class PRG_FeatureDataGenerator : FeatureDataProvider
    {
        private string kod;
        private GeometryBase geometry;

        public PRG_FeatureDataGenerator(string kod, GeometryBase geometry)
        {
            this.kod = kod;
            this.geometry = geometry;
        }

        public static PRG_OgolnyObiekt Create(string kod, GeometryBase geometry)
        {
            // The as cast only narrows the type; null here means the code was not one of the six
            // that Get handles.
            return new PRG_FeatureDataGenerator(kod, geometry).Get() as PRG_OgolnyObiekt;
        }

        public override FeatureBase Get()
        {
            PRG_OgolnyObiekt result;

            switch (kod)
            {
                case "GRGG":
                    // as MultiSurface gives null for any other geometry type, and the constructor
                    // receives that null.
                    result = new PRG_JednostkaAdministracyjna(geometry as MultiSurface, PRG_TypJednostki.Gmina);
                    break;

                case "GRPP":
                    result = new PRG_JednostkaAdministracyjna(geometry as MultiSurface, PRG_TypJednostki.Powiat);
                    break;

                case "GRPL":
                    result = new PRG_JednostkaAdministracyjna(geometry as MultiSurface, PRG_TypJednostki.Państwo);
                    break;

                case "GRWW":
                    result = new PRG_JednostkaAdministracyjna(geometry as MultiSurface, PRG_TypJednostki.Województwo);
                    break;

                case "PRJE":
                    result = new PRG_JednostkaAdministracyjna(geometry as MultiSurface, PRG_TypJednostki.JednostkaEwidencyjna);
                    break;

                case "PROE":
                    result = new PRG_JednostkaAdministracyjna(geometry as MultiSurface, PRG_TypJednostki.ObrebEwidencyjny);
                    break;

                default:
                    return null;
            }

            return result;
        }
    }
}
