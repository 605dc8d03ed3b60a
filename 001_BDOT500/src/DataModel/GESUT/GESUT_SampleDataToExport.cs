/*
 * Builds a fixed set of sample GESUT network features and graphic presentations from hard-coded
 * identifiers, timestamps, attribute values and coordinates. Private static geometry getters
 * create a new geometry object on every read. The public static fields read those getters once,
 * when the type is first initialized, and keep the result, so every caller shares those instances.
 * OpisPrzewod and urzadzeniaSiecGazowa instead build a new object on each call. The fields read
 * only getters and never other fields, so their textual order does not matter.
 */
using BDOT500.DataModel.Geometry;
using NetTopologySuite.Geometries;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using LinearRing = NetTopologySuite.Geometries.LinearRing;
using Point = BDOT500.DataModel.Geometry.Point;
using LineString = BDOT500.DataModel.Geometry.LineString;
using Polygon = BDOT500.DataModel.Geometry.Polygon;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// All members are static, so the class is only a container and needs no instance; anything
    /// assigned to its public fields is visible to every reader for the life of the process.
    /// </summary>
    public class GESUT_SampleDataToExport
    {
        #region Geometrie
        /// <summary>
        /// Each read runs the getter again and returns a new three-vertex curve, so features that
        /// read it get separate objects and changing one does not affect another.
        /// </summary>
        private static GeometryBase geometriaWodociagu
        {
            get
            {
                // CoordinateList starts empty; the three Add calls below define the vertex order,
                // and the curve is drawn from the first vertex to the last.
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                coordinates.Add(new Coordinate(5692072.68, 7479122.22));
                coordinates.Add(new Coordinate(5692072.32, 7479122.02));
                // The curve is created with only its identifier and CRS URN and receives its
                // vertices afterwards through Add, unlike the LineString getters further down that
                // pass the coordinates to the constructor.
                var curve = new Curve("ID-4483257246283", "urn:ogc:def:crs:EPSG::2178");
                // Without this call the curve would be returned with no vertices, because the
                // constructor above is given no coordinates.
                curve.Add(coordinates);
                return curve;
            }
        }
        /// <summary>
        /// Same vertices as geometriaWodociagu; only the identifier differs, so the two features'
        /// geometries can still be told apart by id.
        /// </summary>
        private static GeometryBase geometriaKanalizacji
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                coordinates.Add(new Coordinate(5692072.68, 7479122.22));
                coordinates.Add(new Coordinate(5692072.32, 7479122.02));
                var curve = new Curve("ID-4483257246284", "urn:ogc:def:crs:EPSG::2178");
                curve.Add(coordinates);
                return curve;
            }
        }
        /// <summary>
        /// Same three vertices as the two curves above, with its own identifier.
        /// </summary>
        private static GeometryBase geometriaTelekomunikacji
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                coordinates.Add(new Coordinate(5692072.68, 7479122.22));
                coordinates.Add(new Coordinate(5692072.32, 7479122.02));
                var curve = new Curve("ID-4483257246287", "urn:ogc:def:crs:EPSG::2178");
                curve.Add(coordinates);
                return curve;
            }
        }

        /// <summary>
        /// Returns a LineString rather than a Curve, built in one step from the identifier, CRS URN
        /// and coordinate list.
        /// </summary>
        private static GeometryBase geometriaUrzadzeniaWodnego
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                coordinates.Add(new Coordinate(5692072.68, 7479122.22));
                coordinates.Add(new Coordinate(5692072.32, 7479122.02));
                return new LineString("ID-4483257246285", "urn:ogc:def:crs:EPSG::2178", coordinates);
            }
        }

        private static GeometryBase geometriaUrzadzeniaKanalizacyjnego
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                coordinates.Add(new Coordinate(5692072.68, 7479122.22));
                coordinates.Add(new Coordinate(5692072.32, 7479122.02));
                return new LineString("ID-4483257246286", "urn:ogc:def:crs:EPSG::2178", coordinates);
            }
        }

        /// <summary>
        /// Every first coordinate is 1.0 larger than in the getters above (5692059.94 becomes
        /// 5692060.94, and so on), which moves this line one unit along the first axis; the second
        /// coordinates are unchanged.
        /// </summary>
        private static GeometryBase geometriaCieplowniczy
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692060.94, 7479123.63));
                coordinates.Add(new Coordinate(5692073.68, 7479122.22));
                coordinates.Add(new Coordinate(5692073.32, 7479122.02));
                return new LineString("ID-4483257246288", "urn:ogc:def:crs:EPSG::2178", coordinates);
            }
        }
        /// <summary>
        /// Uses the same shifted vertices as geometriaCieplowniczy and differs only in identifier.
        /// </summary>
        private static GeometryBase geometriaElektroenergetyczny
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692060.94, 7479123.63));
                coordinates.Add(new Coordinate(5692073.68, 7479122.22));
                coordinates.Add(new Coordinate(5692073.32, 7479122.02));
                return new LineString("ID-4483257250001", "urn:ogc:def:crs:EPSG::2178", coordinates);
            }
        }
        /// <summary>
        /// Same shifted vertices, with its own identifier.
        /// </summary>
        private static GeometryBase geometriaGazowy
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692060.94, 7479123.63));
                coordinates.Add(new Coordinate(5692073.68, 7479122.22));
                coordinates.Add(new Coordinate(5692073.32, 7479122.02));
                return new LineString("ID-4483257250007", "urn:ogc:def:crs:EPSG::2178", coordinates);
            }
        }
        /// <summary>
        /// Same shifted vertices, with its own identifier.
        /// </summary>
        private static GeometryBase geometriaNiezidentyfikowany
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692060.94, 7479123.63));
                coordinates.Add(new Coordinate(5692073.68, 7479122.22));
                coordinates.Add(new Coordinate(5692073.32, 7479122.02));
                return new LineString("ID-4483257250002", "urn:ogc:def:crs:EPSG::2178", coordinates);
            }
        }
        /// <summary>
        /// Same shifted vertices, with its own identifier; this is the last of the line geometries
        /// before the presentation property.
        /// </summary>
        private static GeometryBase geometriaSpecjalny
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692060.94, 7479123.63));
                coordinates.Add(new Coordinate(5692073.68, 7479122.22));
                coordinates.Add(new Coordinate(5692073.32, 7479122.02));
                return new LineString("ID-4483257250003", "urn:ogc:def:crs:EPSG::2178", coordinates);
            }
        }

        
        #endregion

        

        /// <summary>
        /// A property, not a field, so each read returns a new presentation object, and edits made
        /// to one result are not seen by the next caller.
        /// </summary>
        public static GES_PrezentacjaGraficzna OpisPrzewod { get
            {
                // The link string joins the kanalizacja feature's namespace, local identifier and
                // version timestamp with underscores, which ties this presentation to that
                // feature. It has no leading '#', unlike the link in pg_Rzedna_zOdnosnikiem.
                return new GES_PrezentacjaGraficzna
                {
                    obiektPrzedstawiany = new global::BDOT500.DataModel.Link("PL.PZGIK.0.GESUT_XXXXXXXX-XXXX-XX44-8325-7246XIDH235F_2022-09-28T15-15-15", "simple", false), id = "idPG.1372859631.1809662055",
                    etykiety =
                    {
                       new GES_Etykieta
                    {
                        justyfikacja = 7,
                        katObrotu = 6.28318526,
                        geometria = new Point(5507866.27, 6579430.33, "GP2009867274", "urn:ogc:def:crs:EPSG::2177"),
                    }
                    }
                };

        } }

        /// <summary>
        /// Each read builds a new closed triangle: four coordinates, the last repeating the first.
        /// </summary>
        private static GeometryBase geometriaUrzadzeniaGazowego
        {
            get
            {
                // Copying an empty CoordinateList gives an empty List<Coordinate>, so the ring
                // holds only the four coordinates added below.
                var coordinates = new List<Coordinate>(new CoordinateList());

                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                coordinates.Add(new Coordinate(5692072.68, 7479122.22));
                coordinates.Add(new Coordinate(5692072.32, 7479122.02));
                // Repeating the first vertex closes the ring; NetTopologySuite's LinearRing
                // rejects rings that are not closed or have fewer than four points, so dropping
                // this line makes the constructor below throw.
                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                // The ring becomes the polygon's outer shell; the identifier and CRS URN follow it
                // here, whereas the LineString constructor takes them first.
                return new Polygon(new LinearRing(coordinates.ToArray()), "ID-4483257247285", "urn:ogc:def:crs:EPSG::2178");
            }
        }

        /// <summary>
        /// Same closed triangle as geometriaUrzadzeniaGazowego; only the identifier differs.
        /// </summary>
        private static GeometryBase geometriaUrzadzeniaElektro
        {
            get
            {
                var coordinates = new List<Coordinate>(new CoordinateList());

                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                coordinates.Add(new Coordinate(5692072.68, 7479122.22));
                coordinates.Add(new Coordinate(5692072.32, 7479122.02));
                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                return new Polygon(new LinearRing(coordinates.ToArray()), "ID-4483257250004", "urn:ogc:def:crs:EPSG::2178");
            }
        }

        /// <summary>
        /// Same closed triangle, with its own identifier.
        /// </summary>
        private static GeometryBase geometriaUrzadzeniaSpecj
        {
            get
            {
                var coordinates = new List<Coordinate>(new CoordinateList());

                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                coordinates.Add(new Coordinate(5692072.68, 7479122.22));
                coordinates.Add(new Coordinate(5692072.32, 7479122.02));
                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                return new Polygon(new LinearRing(coordinates.ToArray()), "ID-4483257250005", "urn:ogc:def:crs:EPSG::2178");
            }
        }
        /// <summary>
        /// Same closed triangle, with its own identifier.
        /// </summary>
        private static GeometryBase geometriaUrzadzeniaTelekom
        {
            get
            {
                var coordinates = new List<Coordinate>(new CoordinateList());

                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                coordinates.Add(new Coordinate(5692072.68, 7479122.22));
                coordinates.Add(new Coordinate(5692072.32, 7479122.02));
                coordinates.Add(new Coordinate(5692059.94, 7479123.63));
                return new Polygon(new LinearRing(coordinates.ToArray()), "ID-4483257250006", "urn:ogc:def:crs:EPSG::2178");
            }
        }

        /// <summary>
        /// A method, not a field, so each call returns a new device and reads
        /// geometriaUrzadzeniaGazowego again, which gives it a new polygon too. DateTime.Now.Date
        /// is also read on each call, unlike the static fields, where it is read once when the type
        /// initializes.
        /// </summary>
        public static FeatureBase urzadzeniaSiecGazowa()
        {
            // The end times are later on the same day than the start times, giving the object a
            // closed lifespan.
            return new GES_UrzadzeniaSiecGazowa
            {
                idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2364", new DateTime(2022, 9, 28, 7, 58, 00))),
                startObiekt = new DateTime(2022, 9, 28, 7, 58, 00),
                startWersjaObiekt = new DateTime(2022, 9, 28, 7, 58, 00),
                geometria = geometriaUrzadzeniaGazowego,
                koniecObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
                koniecWersjaObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
                zrodlo = GES_Zrodlo.daneBranzowe,
                dataPrzyjeciaDoZasobu = DateTime.Now.Date,
                numerOperatu = "OPERAT-77",
                status = GES_Status.istniejacy,
                rodzajUrzadzenia = GES_RodzajUrzadzGaz.zbiornikGazu,
                informacjaDodatkowa = "Wygenerowany przez NortaVel"
            };
        }

        /// <summary>
        /// First coordinates are 101.0 larger than in the first group (5692059.94 becomes
        /// 5692160.94), so these three lines lie apart from the other network lines along that
        /// axis.
        /// </summary>
        private static GeometryBase geometriaUrzadzeniaTowarzyszacego
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692160.94, 7479123.63));
                coordinates.Add(new Coordinate(5692173.68, 7479122.22));
                coordinates.Add(new Coordinate(5692173.32, 7479122.02));
                return new LineString("ID-4483257246289", "urn:ogc:def:crs:EPSG::2178", coordinates);
            }
        }
        /// <summary>
        /// Same offset vertices as geometriaUrzadzeniaTowarzyszacego, with its own identifier.
        /// </summary>
        private static GeometryBase geometriaSlupTrakcyjny
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692160.94, 7479123.63));
                coordinates.Add(new Coordinate(5692173.68, 7479122.22));
                coordinates.Add(new Coordinate(5692173.32, 7479122.02));
                return new LineString("ID-4483257250000", "urn:ogc:def:crs:EPSG::2178", coordinates);
            }
        }
        /// <summary>
        /// Same offset vertices, with its own identifier.
        /// </summary>
        private static GeometryBase geometriaUrzadzeniaNiezidentyfikowanego
        {
            get
            {
                var coordinates = new CoordinateList();

                coordinates.Add(new Coordinate(5692160.94, 7479123.63));
                coordinates.Add(new Coordinate(5692173.68, 7479122.22));
                coordinates.Add(new Coordinate(5692173.32, 7479122.02));
                return new LineString("ID-4483257246290", "urn:ogc:def:crs:EPSG::2178", coordinates);
            }
        }

        /// <summary>
        /// Read once during type initialization, so dataPrzyjeciaDoZasobu holds the local date on
        /// which the class was first used and stays fixed for the rest of the process.
        /// </summary>
        public static GES_PrzewodWodociagowy wodociag = new GES_PrzewodWodociagowy
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH235E", new DateTime(2022, 9, 28, 13, 44, 21))),
            startObiekt = new DateTime(2022, 9, 28, 13, 44, 21),
            startWersjaObiekt = new DateTime(2022, 9, 28, 13, 44, 21),
            geometria = geometriaWodociagu,
            koniecObiekt = new DateTime(2022, 9, 28, 13, 44, 21),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 13, 44, 21),
            zrodlo = GES_Zrodlo.pomiarBezposredni,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPER123",
            status = GES_Status.istniejacy,
            eksploatacja = GES_Eksploatacja.nieczynny,
            wladajacy = "UWU Sp. z. o. o.",
            idBranzowy = "2137",
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
            rzednaObiektu = new List<GES_Rzedna>(),
            srednica = 5,
            funkcja = GES_Funkcja.glowny
        };

        /// <summary>
        /// The start and end timestamps are the same instant, so the object's start and end values
        /// fall on the same moment.
        /// </summary>
        public static GES_PrzewodKanalizacyjny kanalizacja = new GES_PrzewodKanalizacyjny
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH235F", new DateTime(2022, 9, 28, 15, 15, 15))),
            startObiekt = new DateTime(2022, 9, 28, 15, 15, 15),
            startWersjaObiekt = new DateTime(2022, 9, 28, 15, 15, 15),
            geometria = geometriaKanalizacji,
            koniecObiekt = new DateTime(2022, 9, 28, 15, 15, 15),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 15, 15, 15),
            zrodlo = GES_Zrodlo.pomiarBezposredni,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-67",
            status = GES_Status.projektowany,
            typPrzewodu = GES_TypSUKP.deszczowy,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
            srednica = 50,
            wymiarPionowy= 50,
            wymiarPoziomy= 50,
        };

        /// <summary>
        /// The sample of this field that carries elevation data.
        /// </summary>
        public static GES_PrzewodTelekomunikacyjny telekomunikacyjny = new GES_PrzewodTelekomunikacyjny
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH236F", new DateTime(2022, 9, 28, 18, 18, 18))),
            rzednaObiektu = new List<GES_Rzedna>() { new GES_Rzedna() },
            startObiekt = new DateTime(2022, 9, 28, 18, 18, 18),
            startWersjaObiekt = new DateTime(2022, 9, 28, 18, 18, 18),
            geometria = geometriaTelekomunikacji,
            koniecObiekt = new DateTime(2022, 9, 28, 18, 18, 18),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 18, 18, 18),
            zrodlo = GES_Zrodlo.pomiarBezposredni,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-70",
            status = GES_Status.projektowany,
            wiazka = true,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
        };
        /// <summary>
        /// Declared as FeatureBase, so callers must cast to GES_UrzadzeniaSiecWodociagowa to reach
        /// members such as rodzajUrzadzenia.
        /// </summary>
        public static FeatureBase urzadzeniaSiecWodociagowa = new GES_UrzadzeniaSiecWodociagowa
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2360", new DateTime(2022, 9, 28, 16, 16, 16))),
            startObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            startWersjaObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            geometria = geometriaUrzadzeniaWodnego,
            koniecObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            zrodlo = GES_Zrodlo.daneBranzowe,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-68",
            status = GES_Status.istniejacy,
            rodzajUrzadzenia = GES_RodzajUrzadzWod.zdrojUliczny,
            informacjaDodatkowa = "Wygenerowany przez NortaVel"
        };
        /// <summary>
        /// Set up like urzadzeniaSiecWodociagowa, but with a later timestamp and the sewer
        /// device-type value.
        /// </summary>
        public static GES_UrzadzeniaSiecKanalizacyjna urzadzeniaSiecKanalizacyjna = new GES_UrzadzeniaSiecKanalizacyjna
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2361", new DateTime(2022, 9, 28, 17, 17, 17))),
            startObiekt = new DateTime(2022, 9, 28, 17, 17, 17),
            startWersjaObiekt = new DateTime(2022, 9, 28, 17, 17, 17),
            geometria = geometriaUrzadzeniaKanalizacyjnego,
            koniecObiekt = new DateTime(2022, 9, 28, 17, 17, 17),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 17, 17, 17),
            zrodlo = GES_Zrodlo.daneBranzowe,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-69",
            status = GES_Status.istniejacy,
            rodzajUrzadzenia =GES_RodzajUrzadzKanal.studniaKanalizacyjna,
            informacjaDodatkowa = "Wygenerowany przez NortaVel"
        };
        /// <summary>
        /// rodzajSieci lists two networks, so this one object is tied to both.
        /// </summary>
        public static GES_UrzadzeniaTowarzyszaceLiniowe KanalTechnologiczny = new GES_UrzadzeniaTowarzyszaceLiniowe
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2381", new DateTime(2022, 9, 28, 20, 20, 20))),
            startObiekt = new DateTime(2022, 9, 28, 20, 20, 20),
            startWersjaObiekt = new DateTime(2022, 9, 28, 20, 20, 20),
            geometria = geometriaUrzadzeniaTowarzyszacego,
            koniecObiekt = new DateTime(2022, 9, 28, 20, 20, 20),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 20, 20, 20),
            zrodlo = GES_Zrodlo.daneBranzowe,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-69",
            status = GES_Status.istniejacy,
            rodzajUrzadzenia = GES_RodzUrzadzTowLiniowe.kanalTechnologiczny,
            rodzajSieci = new List<GES_RodzajSieci> { GES_RodzajSieci.siecGazowa, GES_RodzajSieci.siecSpecjalna },
            informacjaDodatkowa = "Wygenerowany przez NortaVel"
        };
        /// <summary>
        /// Uses geometriaSlupTrakcyjny, a LineString, and the value slupTrakcyjny from the
        /// other-devices enumeration.
        /// </summary>
        public static GES_InneUrzadzeniaTowarzyszace slupTrakcyjny = new GES_InneUrzadzeniaTowarzyszace
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2382", new DateTime(2022, 9, 28, 20, 20, 20))),
            startObiekt = new DateTime(2022, 9, 28, 20, 20, 20),
            startWersjaObiekt = new DateTime(2022, 9, 28, 20, 20, 20),
            geometria = geometriaSlupTrakcyjny,
            koniecObiekt = new DateTime(2022, 9, 28, 20, 20, 20),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 20, 20, 20),
            zrodlo = GES_Zrodlo.daneBranzowe,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-69",
            status = GES_Status.istniejacy,
            rodzajUrzadzenia = GES_RodzajInneUrzadzTow.slupTrakcyjny,
            informacjaDodatkowa = "Wygenerowany przez NortaVel"
        };
        /// <summary>
        /// Its geometry comes from the shifted vertex group.
        /// </summary>
        public static GES_PrzewodCieplowniczy przewodCieplowniczy = new GES_PrzewodCieplowniczy
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH236F", new DateTime(2022, 9, 28, 18, 18, 18))),
            startObiekt = new DateTime(2022, 9, 28, 18, 18, 18),
            startWersjaObiekt = new DateTime(2022, 9, 28, 18, 18, 18),
            geometria = geometriaCieplowniczy,
            koniecObiekt = new DateTime(2022, 9, 28, 18, 18, 18),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 18, 18, 18),
            zrodlo = GES_Zrodlo.pomiarBezposredni,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-71",
            status = GES_Status.projektowany,
            typPrzewodu = GES_TypSUCP.wysokiegoParametruCiepla,
            srednica = 128,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
        };
        /// <summary>
        /// Sets koniecWersjaObiekt but not koniecObiekt; koniecObiekt keeps whatever default
        /// GES_PrzewodElektroenergetyczny gives it.
        /// </summary>
        public static GES_PrzewodElektroenergetyczny przewodElektroenergetyczny = new GES_PrzewodElektroenergetyczny
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2370", new DateTime(2022, 9, 28, 19, 20, 21))),
            startObiekt = new DateTime(2022, 9, 28, 19, 20, 21),
            startWersjaObiekt = new DateTime(2022, 9, 28, 19, 20, 21),
            geometria = geometriaElektroenergetyczny,
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 18, 18, 18),
            zrodlo = GES_Zrodlo.pomiarBezposredni,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-72",
            status = GES_Status.projektowany,
            typPrzewodu = GES_TypSUEP.sredniegoNapiecia,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
        };
        /// <summary>
        /// Sets neither koniecObiekt nor koniecWersjaObiekt, so both keep the type's defaults.
        /// </summary>
        public static GES_PrzewodGazowy przewodGazowy = new GES_PrzewodGazowy
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2370", new DateTime(2022, 9, 28, 7, 02, 00))),
            startObiekt = new DateTime(2022, 9, 28, 7, 02, 00),
            startWersjaObiekt = new DateTime(2022, 9, 28, 7, 02, 00),
            geometria = geometriaGazowy,
            zrodlo = GES_Zrodlo.pomiarBezposredni,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-73",
            status = GES_Status.projektowany,
            typPrzewodu = GES_TypSUGP.podwyzszonegoSredniegoCisnienia,
            srednica = 127,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
        };
        /// <summary>
        /// No typPrzewodu is set, so that member keeps the type's default, and both end timestamps
        /// are left unset.
        /// </summary>
        public static GES_PrzewodNiezidentyfikowany przewodNiezidentyfikowany = new GES_PrzewodNiezidentyfikowany
        {
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2370", new DateTime(2022, 9, 28, 7, 21, 00))),
            startObiekt = new DateTime(2022, 9, 28, 7, 21, 00),
            startWersjaObiekt = new DateTime(2022, 9, 28, 7, 21, 00),
            geometria = geometriaNiezidentyfikowany,
            zrodlo = GES_Zrodlo.pomiarBezposredni,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-74",
            status = GES_Status.projektowany,
            srednica = 126,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
            
        };
        /// <summary>
        /// Declared as FeatureBase, so typPrzewodu and srednica are reachable only after a cast to
        /// GES_PrzewodSpecjalny.
        /// </summary>
        public static FeatureBase przewodSpecjalny = new GES_PrzewodSpecjalny 
        { 
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2370", new DateTime(2022, 9, 28, 7, 21, 00))),
            startObiekt = new DateTime(2022, 9, 28, 7, 21, 00),
            startWersjaObiekt = new DateTime(2022, 9, 28, 7, 21, 00),
            geometria = geometriaSpecjalny,
            zrodlo = GES_Zrodlo.pomiarBezposredni,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-74",
            status = GES_Status.projektowany,
            srednica = 125,
            typPrzewodu = GES_TypSUSP.benzynowy,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
           
        };
        /// <summary>
        /// The timestamp passed to GES_IdentyfikatorIIP differs from startObiekt. The getter call
        /// gives this object its own new LineString, built with the same identifier and vertices as
        /// the geometry of urzadzeniaSiecWodociagowa.
        /// </summary>
        public static FeatureBase urzadzeniaSiecCieplownicza = new GES_UrzadzeniaSiecCieplownicza 
        { 
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2362", new DateTime(2022, 9, 28, 7, 46, 00))),
            startObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            startWersjaObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            geometria = geometriaUrzadzeniaWodnego,
            koniecObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            zrodlo = GES_Zrodlo.daneBranzowe,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-75",
            status = GES_Status.istniejacy,
            rodzajUrzadzenia = GES_RodzajUrzadzCiepl.zasuwaZawor,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
           
        };
        /// <summary>
        /// Its geometry is a polygon, unlike the line geometries of the water and sewer device
        /// samples.
        /// </summary>
        public static FeatureBase urzadzeniaSiecElektroenergetyczna = new GES_UrzadzeniaSiecElektroenergetyczna 
        { 
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2363", new DateTime(2022, 9, 28, 7, 50, 00))),
            startObiekt = new DateTime(2022, 9, 28, 7, 50, 00),
            startWersjaObiekt = new DateTime(2022, 9, 28, 7, 50, 00),
            geometria = geometriaUrzadzeniaElektro,
            koniecObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            zrodlo = GES_Zrodlo.daneBranzowe,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-76",
            status = GES_Status.istniejacy,
            rodzajUrzadzenia = GES_RodzajUrzadzElektr.stacjaLadowaniaPojazdowElektr,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
        };
        /// <summary>
        /// Its geometry is a polygon from geometriaUrzadzeniaTelekom; its device type comes from
        /// the telecommunications enumeration.
        /// </summary>
        public static FeatureBase urzadzeniaSiecTelekomunikacyna = new GES_UrzadzeniaSiecTelekomunikacyjna 
        { 
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2364", new DateTime(2022, 9, 28, 8, 07, 00))),
            startObiekt = new DateTime(2022, 9, 28, 8, 07, 00),
            startWersjaObiekt = new DateTime(2022, 9, 28, 8, 07, 00),
            geometria = geometriaUrzadzeniaTelekom,
            koniecObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            zrodlo = GES_Zrodlo.daneBranzowe,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-78",
            status = GES_Status.istniejacy,
            rodzajUrzadzenia = GES_RodzajUrzadzTelekom.szafaTelekomunikacyjnaKontener,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",

        };
        /// <summary>
        /// Built like urzadzeniaSiecTelekomunikacyna, with the same identifier arguments and
        /// timestamps, but with the special-network device type and geometriaUrzadzeniaSpecj.
        /// </summary>
        public static FeatureBase urzadzeniaSiecSpecjalnej = new GES_UrzadzeniaTechniczneSieciSpecjalnej

            {
                idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2364", new DateTime(2022, 9, 28, 8, 07, 00))),
                startObiekt = new DateTime(2022, 9, 28, 8, 07, 00),
                startWersjaObiekt = new DateTime(2022, 9, 28, 8, 07, 00),
                geometria = geometriaUrzadzeniaSpecj,
                koniecObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
                koniecWersjaObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
                zrodlo = GES_Zrodlo.daneBranzowe,
                dataPrzyjeciaDoZasobu = DateTime.Now.Date,
                numerOperatu = "OPERAT-78",
                status = GES_Status.istniejacy,
                rodzajUrzadzenia = GES_RodzajUrzadzSpecj.urzadzenieTechniczne,
                informacjaDodatkowa = "Wygenerowany przez NortaVel",
            
        };
        /// <summary>
        /// Same type and device kind as KanalTechnologiczny, but rodzajSieci pairs
        /// siecTelekomunikacyjna with siecSpecjalna instead of siecGazowa.
        /// </summary>
        public static FeatureBase urzadzeniaTowarzyszaceLiniowe = new GES_UrzadzeniaTowarzyszaceLiniowe 
        { 
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2364", new DateTime(2022, 9, 28, 9, 06, 00))),
            startObiekt = new DateTime(2022, 9, 28, 9, 06, 00),
            startWersjaObiekt = new DateTime(2022, 9, 28, 9, 06, 00),
            geometria = geometriaUrzadzeniaTowarzyszacego,
            koniecObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            zrodlo = GES_Zrodlo.daneBranzowe,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-79",
            status = GES_Status.istniejacy,
            rodzajUrzadzenia = GES_RodzUrzadzTowLiniowe.kanalTechnologiczny,
            rodzajSieci = new List<GES_RodzajSieci> { GES_RodzajSieci.siecTelekomunikacyjna, GES_RodzajSieci.siecSpecjalna },
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
            
        };
        /// <summary>
        /// Sets no rodzajUrzadzenia, so that member keeps the type's default value.
        /// </summary>
        public static FeatureBase urzadzeniaNIezidentyfikowane = new GES_UrzadzenieNiezidentyfikowane 
        { 
            idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGIK.0.GESUT", "XXXXXXXX-XXXX-XX44-8325-7246XIDH2364", new DateTime(2022, 9, 28, 9, 06, 00))),
            startObiekt = new DateTime(2022, 9, 28, 9, 06, 00),
            startWersjaObiekt = new DateTime(2022, 9, 28, 9, 06, 00),
            geometria = geometriaUrzadzeniaNiezidentyfikowanego,
            koniecObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            koniecWersjaObiekt = new DateTime(2022, 9, 28, 16, 16, 16),
            zrodlo = GES_Zrodlo.daneBranzowe,
            dataPrzyjeciaDoZasobu = DateTime.Now.Date,
            numerOperatu = "OPERAT-80",
            status = GES_Status.istniejacy,
            informacjaDodatkowa = "Wygenerowany przez NortaVel",
            
        };
        /// <summary>
        /// A presentation built with an explicit new list of labels, unlike OpisPrzewod, which adds
        /// to an existing collection. Its link starts with '#', which in an XLink href points to an
        /// element by id inside the same document. The name stores two numbers separated by a pipe.
        /// </summary>
        public static FeatureBase pg_Rzedna_zOdnosnikiem = new GES_PrezentacjaGraficzna
            {
                id = "PrezentacjaGraficzna.PL.PZGiK.7828.GESUT_ee986515-159c-4fe9-b6e2-132303aab1df_2023-08-03T15-13-56",
                name= "346.71|345.15",
                geometrie = new List<GeometryBase> { new Point(5506116.62, 6585855.08, "geom.78886001-2ef4-43f8-9fab-3bc1f0dfbca0", "urn:ogc:def:crs:EPSG::2177") },
                katObrotu = 0 * Math.PI,
                parametrPrzeskalowania = 1,
                etykiety = new List<Etykieta> { new GES_Etykieta(new Point(5506113.94, 6585855.11, "geom.601e5124-2d3a-47ba-847b-234631c39ea6", "urn:ogc:def:crs:EPSG::2177"))
                {
                   // odnosnik is a second point 2.79 further along the first axis than the label
                   // point (5506116.73 minus 5506113.94), and it lies close to the presentation
                   // point.
                   justyfikacja= 3,
                   katObrotu= 0,
                   odnosnik=new Point(5506116.73, 6585855.17, "geom.685e7347-6334-4143-9663-55b9e82c52e6", "urn:ogc:def:crs:EPSG::2177"),
                   parametrPrzeskalowania=1,
                }},
                obiektPrzedstawiany = new Link("#PL.PZGiK.7828.GESUT_ee986515-159c-4fe9-b6e2-132303aab1df_2023-08-03T15-13-56", "simple", false)
            };
        /// <summary>
        /// A single elevation feature: a point in the EPSG::2177 CRS URN used by the presentations,
        /// a numeric rzedna value, and no end timestamps, so those keep the type's defaults.
        /// </summary>
        public static FeatureBase Rzedna = new GES_Rzedna()
            {
                idIIP = new idIIP(new GES_IdentyfikatorIIP("PL.PZGiK.7828.GESUT", "797d6f31-1d40-46ae-a0aa-b4c77711c900", new DateTime(2023, 8, 3, 15, 13, 56))),
                startObiekt = new DateTime(2023, 8, 3, 15, 13, 56),
                startWersjaObiekt = new DateTime(2023, 8, 3, 15, 13, 56),
                geometria = new Point(5506111.11, 6585875.8, "geom.4d850f00-cf83-48cc-ae47-8bc7b52706a9", "urn:ogc:def:crs:EPSG::2177"),
                zrodlo = GES_Zrodlo.pomiarBezposredni,
                rzedna = 346.22,
            };
    }
}
