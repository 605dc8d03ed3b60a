/*
 * Turns string-keyed records into geodetic control point objects and chooses a drawer for an
 * existing one. ObjFromDict selects one of four OG_OsnowaGeodezyjna subclasses from FEATURE_TYPE.
 * It then fills the common attributes, a point geometry from X and Y, and the subclass's own
 * values. FillSpecific switches on the object's runtime type, so the object must be created first.
 * Numeric values are parsed with NumberStyles.Any and the invariant culture, except Strefa2000.
 * Create is the instance side: it matches a feature to its drawer class and hands that drawer the
 * transaction the factory was built with.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.OG;
using BDOT500.GUI.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services.Drawers;

namespace RenneVio.services
{
    public class OG_DrawersFactory
    {
        /// <summary>
        /// Passed to every drawer Create returns; the factory itself neither commits nor disposes
        /// it.
        /// </summary>
        Transaction _tr;
        public OG_DrawersFactory(Transaction tr) { _tr = tr; }
        /// <summary>
        /// Returns null when FEATURE_TYPE is absent or holds any value not listed. Matching is
        /// exact and case-sensitive, so "Bazowa_pozioma" gives an OG_OsnowaPozioma but
        /// "bazowa_pozioma" gives null.
        /// </summary>
        public static OG_OsnowaGeodezyjna ObjFromDict(Dictionary<string, string> rec)
        {
            if (!rec.TryGetValue("FEATURE_TYPE", out var type)) return null;

            OG_OsnowaGeodezyjna obj;

            switch (type)
            {
                case "Fundamentalna_wysokosciowa":
                case "Bazowa_wysokosciowa":
                case "Osnowa_wysokosciowa":
                    obj = new OG_OsnowaWysokosciowa();
                    break;

                case "Fundamentalna_magnetyczna":
                case "Bazowa_magnetyczna":
                    obj = new OG_OsnowaMagnetyczna();
                    break;

                case "Fundamentalna_grawimetryczna":
                case "Bazowa_grawimetryczna":
                    obj = new OG_OsnowaGrawimetryczna();
                    break;

                case "Osnowa_pozioma":
                case "Fundamentalna_pozioma":
                case "Bazowa_pozioma":
                    obj = new OG_OsnowaPozioma();
                    break;

                default:
                    return null;
            }


            FillCommon(obj, rec);
            FillGeometry(obj, rec);
            FillSpecific(obj, rec);

            return obj;
        }

        // Common fields
        private static void FillCommon(OG_OsnowaGeodezyjna obj, Dictionary<string, string> rec)
        {
            // Get yields null for a missing key, so NumerPunktu and OpisTopograficzny can end up
            // null.
            obj.NumerPunktu = Get(rec, "NR_PUNKTU");

            // A failed or missing value gives KlasaOsnowy the default of the parsed type, whereas
            // the two enums below are set to null.
            obj.KlasaOsnowy = OGEnumReader.TryParseEnum<KlasaOsnowy>(
                Get(rec, "KLASA_OSNOWY"), out var k) ? k : default;

            obj.StanZnaku = OGEnumReader.TryParseEnum<StanZnaku>(
                Get(rec, "STAN_ZNAKU"), out var s) ? s : default(StanZnaku?);

            obj.TypStabilizacji = OGEnumReader.TryParseEnum<TypStabilizacji>(
                Get(rec, "TYP_STABILIZACJI"), out var t) ? t : default(TypStabilizacji?);

            obj.OpisTopograficzny = Get(rec, "OPIS_TOPOGRAFICZNY");

            // These decimals are assigned only on a successful parse, so a missing or malformed
            // value leaves the field as the new object had it. With the invariant culture a comma
            // counts as a group separator, so "1,5" is read as 15, not 1.5.
            if (decimal.TryParse(Get(rec, "MP"), System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture, out var mp))
                obj.BladPolozenia = mp;

            if (decimal.TryParse(Get(rec, "H_PLEVRF2007NH"), System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture, out var h))
                obj.H_PLEVRF2007NH = h;

            if (decimal.TryParse(Get(rec, "MH_PLEVRF2007NH"), System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture, out var mh))
                obj.MH_PLEVRF2007NH = mh;

            if (decimal.TryParse(Get(rec, "H_PLKRON86NH"), System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture, out var hk))
                obj.H_PLKRON86NH = hk;

            if (decimal.TryParse(Get(rec, "MH_PLKRON86NH"), System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture, out var mhk))
                obj.MH_PLKRON86NH = mhk;
        }

        // Geometry
        private static void FillGeometry(OG_OsnowaGeodezyjna obj, Dictionary<string, string> rec)
        {
            // Both X and Y must be present and parse, otherwise Geometry is left unset; the point
            // takes x and y in that order, plus two empty strings.
            if (!TryGetDouble(rec, "X", out var x)) return;
            if (!TryGetDouble(rec, "Y", out var y)) return;

            obj.Geometry = new Point(x, y, "", "");
        }

        // Type-specific fields
        private static void FillSpecific(OG_OsnowaGeodezyjna obj, Dictionary<string, string> rec)
        {
            // Unlike FillCommon, these fields are written even when parsing fails, so a missing or
            // bad value becomes 0.
            switch (obj)
            {
                case OG_OsnowaPozioma p:
                    {
                        // int.TryParse here uses the current culture and integer style, so a value
                        // such as "7.0" fails and leaves Strefa2000 at 0.
                        int.TryParse(Get(rec, "STREFA2000"), out var strefa);
                        p.Strefa2000 = strefa;
                        break;
                    }

                case OG_OsnowaGrawimetryczna g:
                    {
                        decimal.TryParse(Get(rec, "g"), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out var gval);

                        decimal.TryParse(Get(rec, "mg"), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out var mg);

                        decimal.TryParse(Get(rec, "vg"), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out var vg);

                        g.PrzyspieszenieSilyCiezkosci = gval;
                        g.BladPrzyspieszenia = mg;
                        g.GradientPrzyspieszenia = vg;
                        break;
                    }

                case OG_OsnowaMagnetyczna m:
                    {
                        decimal.TryParse(Get(rec, "deklinacja"), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out var dek);
                        decimal.TryParse(Get(rec, "blad_deklinacji"), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out var mdek);
                        decimal.TryParse(Get(rec, "inklinacja"), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out var inc);
                        decimal.TryParse(Get(rec, "blad_inklinacji"), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out var minc);
                        decimal.TryParse(Get(rec, "natezenie_pola"), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out var nat);
                        decimal.TryParse(Get(rec, "blad_natezenia_pola"), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out var mnat);
                        decimal.TryParse(Get(rec, "epoka_wyznaczenia"), System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out var epoka);

                        m.Deklinacja = dek;
                        m.BladDeklinacji = mdek;
                        m.Inklinacja = inc;
                        m.BladInklinacji = minc;
                        m.NatezeniePola = nat;
                        m.BladNatezeniaPola = mnat;
                        m.EpokaWyznaczenia = epoka;

                        break;
                    }

                    // Wysokościowa — brak specyficznych pól
            }
        }

        // Helpers
        private static string Get(Dictionary<string, string> r, string key)
            => r.TryGetValue(key, out var v) ? v : null;

        /// <summary>
        /// val is set to 0 first because an out parameter must be assigned even when the key is
        /// missing and the parse never runs. The result is true only if the key exists and its
        /// value parses.
        /// </summary>
        private static bool TryGetDouble(Dictionary<string, string> r, string key, out double val)
        {
            val = 0;
            return r.TryGetValue(key, out var s) &&
                   double.TryParse(s, System.Globalization.NumberStyles.Any,
                                   System.Globalization.CultureInfo.InvariantCulture, out val);
        }

        /// <summary>
        /// Tests the types in this order and returns the first matching drawer; a null feature or
        /// any other type gives null.
        /// </summary>
        public FeatureDrawer Create(FeatureBase og)
        {
            if (og is OG_OsnowaWysokosciowa)
                return new OG_OsnowaWysokosciowa_drawer(og as OG_OsnowaWysokosciowa, _tr);
            if (og is OG_OsnowaMagnetyczna)
                return new OG_OsnowaMagnetyczna_drawer(og as OG_OsnowaMagnetyczna, _tr);
            if (og is OG_OsnowaGrawimetryczna)
                return new OG_OsnowaGrawimetryczna_drawer(og as OG_OsnowaGrawimetryczna, _tr);
            if(og is OG_OsnowaPozioma)
                return new OG_OsnowaPozioma_drawer(og as  OG_OsnowaPozioma, _tr);
            return null;
        }
    }
}
