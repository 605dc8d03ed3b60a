/*
 * Supplies ready-made control point features as sample export data.
 */
using BDOT500.DataModel.OG;
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.OG
{
    public class OG_SampleDataToExport
    {
        /// <summary>
        /// Each read builds a new object, so changes made by one caller do not reach the next; the
        /// point passes isValid because it has a number and a geometry.
        /// </summary>
        public static FeatureBase PunktOsnowyWysokosciowej { get { return new OG_OsnowaWysokosciowa {
                    NumerPunktu="OW_1",
                    KlasaOsnowy = KlasaOsnowy.Szczegolowa,
                    Geometry = new Point(1234,2345,"pt1",""),
                    StanZnaku = StanZnaku.Dobry,
                    TypStabilizacji = TypStabilizacji.NaziemnyZCzesciaPodziemna
                }; } }

        /// <summary>
        /// Also rebuilt on every read, and valid for the same reason, since its isValid only
        /// applies the base check.
        /// </summary>
        public static FeatureBase PunktOsnowyGrawimetrycznej { get { return new OG_OsnowaGrawimetryczna {
                    NumerPunktu = "OG_1",
                    KlasaOsnowy = KlasaOsnowy.Fundamentalna,
                    Geometry = new Point(1234, 2345, "pt2", ""),
                    StanZnaku = StanZnaku.Uszkodzony,
                    TypStabilizacji = TypStabilizacji.Scienny
                }; } }

    }
}
