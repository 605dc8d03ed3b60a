/*
 * Turns an EGiB object code and a geometry into a freshly stamped feature. Get picks the EGB_
 * class from the code and, for building blocks and building-attached objects, also the kind value.
 * fillDefaults then sets both start times to the current time and attaches a new IIP identifier.
 * An identifier combines NameSpace, an id from the shared featureId generator and the current
 * time. Create does the same in one call and narrows the result to EGB_OgolnyObiekt. Unknown codes
 * give null before any defaults are touched.
 */
namespace BDOT500.Services
{
    using BDOT500.DataModel;
    using BDOT500.DataModel.EGIB;
    using BDOT500.DataModel.Geometry;
    using BDOT500.GML.services;
    using BDOT500.ProjektMapy;
    using System;

    public class EGB_FeatureDataGenerator : FeatureDataProvider
    {
        private string kod;
        private GeometryBase geometry;

        public EGB_FeatureDataGenerator(string kod, GeometryBase geometry)
        {
            this.kod = kod;
            this.geometry = geometry;
        }

        public static EGB_OgolnyObiekt Create(string kod, GeometryBase geometry)
        {
            // Every branch of Get builds an EGB_OgolnyObiekt, so the as cast only narrows the
            // type, and a null result means the code was unknown.
            return new EGB_FeatureDataGenerator(kod, geometry).Get() as EGB_OgolnyObiekt;
        }

        public override FeatureBase Get()
        {
            EGB_OgolnyObiekt result;

            // Matching is exact and case-sensitive; codes in any other casing fall to the default
            // branch.
            switch (kod)
            {
                case "EGPG":
                    result = new EGB_PunktGraniczny(geometry);
                    break;

                case "EGDE":
                    result = new EGB_DzialkaEwidencyjna(geometry);
                    break;

                // This branch and the three after it narrow the geometry with as (MultiSurface
                // here and for EGOE, Polygon for EGUG and EGKK), so a geometry of another type
                // reaches the constructor as null instead of raising a cast error.
                case "EGJE":
                    result = (new EGB_JednostkaEwidencyjna(geometry as MultiSurface));
                    break;

                case "EGOE":
                    result = (new EGB_ObrebEwidencyjny(geometry as MultiSurface));
                    break;

                case "EGUG":
                    result = (new EGB_KonturUzytkuGruntowego(geometry as Polygon));
                    break;

                case "EGKK":
                    result = (new EGB_KonturKlasyfikacyjny(geometry as Polygon));
                    break;

                case "EGBU":
                    result = new EGB_Budynek(geometry);
                    break;

                // The six block codes share one class and differ only in the EGB_RodzajBloku value
                // passed in.
                case "EGBN":
                    result = new EGB_BlokBudynku(geometry, EGB_RodzajBloku.kondygnacjeNadziemne);
                    break;

                case "EGBP":
                    result = new EGB_BlokBudynku(geometry, EGB_RodzajBloku.kondygnacjePodziemne);
                    break;

                case "EGBL":
                    result = new EGB_BlokBudynku(geometry, EGB_RodzajBloku.lacznik);
                    break;

                case "EGBA":
                    result = new EGB_BlokBudynku(geometry, EGB_RodzajBloku.nawis);
                    break;

                case "EGBZ":
                    result = new EGB_BlokBudynku(geometry, EGB_RodzajBloku.przejazdPrzezBudynek);
                    break;

                case "EGBY":
                    result = new EGB_BlokBudynku(geometry, EGB_RodzajBloku.inny);
                    break;

                // Likewise, each code from EGBT to EGBD maps to EGB_ObiektTrwaleZwiazanyZBudynkiem
                // with its own kind value.
                case "EGBT":
                    result = new EGB_ObiektTrwaleZwiazanyZBudynkiem(geometry, EGB_RodzajObiektuZwiazanegoZBudynkiem.taras);
                    break;

                case "EGBW":
                    result = new EGB_ObiektTrwaleZwiazanyZBudynkiem(geometry, EGB_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek);
                    break;

                case "EGBI":
                    result = new EGB_ObiektTrwaleZwiazanyZBudynkiem(geometry, EGB_RodzajObiektuZwiazanegoZBudynkiem.wiatrolap);
                    break;

                case "EGBS":
                    result = new EGB_ObiektTrwaleZwiazanyZBudynkiem(geometry, EGB_RodzajObiektuZwiazanegoZBudynkiem.schody);
                    break;

                case "EGBO":
                    result = new EGB_ObiektTrwaleZwiazanyZBudynkiem(geometry, EGB_RodzajObiektuZwiazanegoZBudynkiem.podpora);
                    break;

                case "EGBR":
                    result = new EGB_ObiektTrwaleZwiazanyZBudynkiem(geometry, EGB_RodzajObiektuZwiazanegoZBudynkiem.rampa);
                    break;

                case "EGBJ":
                    result = new EGB_ObiektTrwaleZwiazanyZBudynkiem(geometry, EGB_RodzajObiektuZwiazanegoZBudynkiem.wjazdDoPodziemia);
                    break;

                case "EGBD":
                    result = new EGB_ObiektTrwaleZwiazanyZBudynkiem(geometry, EGB_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych);
                    break;

                default:
                    return null;
            }
            fillDefaults(ref result);
            return result;
        }

        private void fillDefaults(ref EGB_OgolnyObiekt result) {
            // Each of the three stamps calls DateTime.Now separately, so the two start times and
            // the identifier's time can differ by a few ticks.
            result.startObiekt = DateTime.Now;
            result.startWersjaObiekt = DateTime.Now;
            result.idIIP = createID();
        }

        /// <summary>
        /// Being static, it needs no generator instance; each call draws a new id from featureId.
        /// </summary>
        public static EGB_IdentyfikatorIIP createID() => new EGB_IdentyfikatorIIP(NameSpace, featureId.Create(), DateTime.Now);
        #region Members

        public static string NameSpace
        {
            get
            {
                string ns;

                // Uses the EGIB entry from the project settings when it exists and is non-empty,
                // and otherwise the default prefix; either way ".EGiB" is appended, so
                // "PL.PZGiK.0" becomes "PL.PZGiK.0.EGiB".
                if (!RenneVio_project.Settings.Namespaces.TryGetValue("EGIB", out ns) ||
                    string.IsNullOrEmpty(ns))
                    ns = "PL.PZGiK.0";

                return $"{ns}.EGiB";
            }
        }

        /// <summary>
        /// One generator instance serves every call of createID, across all instances of the class.
        /// </summary>
        private static GML_ID_Generator featureId = new GML_UUID_Generator();

        #endregion
    }
}
