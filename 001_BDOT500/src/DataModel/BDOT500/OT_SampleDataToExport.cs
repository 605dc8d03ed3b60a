/*
 * Holds a fixed set of fully populated BDOT500 feature objects in public static fields. Each field
 * fills an object initializer with an identifier, lifecycle timestamps, a data source, a geometry
 * tagged with an EPSG coordinate reference code, and attributes specific to its type. Static
 * initializers run in textual order, so fields that read other fields must stay below them: pg
 * reads rzedna and etykieta, budynek reads obrysbudynku, and nawis reads budynek. Moving one above
 * the field it reads would pass null or throw NullReferenceException during type initialization.
 * Some values come from DateTime.Now, so objects built here differ between runs.
 */
namespace BDOT500.DataModel.BDOT500
{
    using global::BDOT500.DataModel.Geometry;
    using NetTopologySuite.Geometries;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Every member is static, so each object is built once, when the class is first used, and
    /// every caller reads that same instance.
    /// </summary>
    public class OT_SampleDataToExport
    {
        /// <summary>
        /// The identifier is built in three parts: a namespace, a local id and a version timestamp,
        /// which matches startObiekt. The project Point takes its arguments as (x, y, id, crs).
        /// </summary>
        public static FeatureBase zagospodarowanie = new OT_ZagospodarowanieTerenu
        {
            LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.0.BDOT500", "XXXXXXXX-XXXX-XX44-8325-7246XIDH235D", new DateTime(0x7e6, 9, 0x1c, 13, 0x2c, 0x15))),
            startObiekt = new DateTime(0x7e6, 9, 0x1c, 13, 0x2c, 0x15),
            startWersjaObiekt = new DateTime(0x7e6, 9, 0x1c, 13, 0x2c, 0x15),
            zrodlo = OT_Zrodlo.pomiarBezposredni,
            geometria = new global::BDOT500.DataModel.Geometry.Point(5692084.49, 7479131.24, "ID-44832572462", "urn:ogc:def:crs:EPSG::2178"),
            info = "Utworzono za pomocą oprogramowania NortaVel",
            rodzaj = OT_RodzajZagospod.drzewoLisciaste,
            koniecObiekt = new DateTime?(new DateTime(0x7e9, 2, 2))
        };
        /// <summary>
        /// DateTime.Now is read once, during type initialization. dataPrzyjeciaDoZasobu therefore
        /// holds the time the class was first touched, and any output compared against a fixed
        /// expected file will differ at this field on every run.
        /// </summary>
        public static FeatureBase ogrodzenie = new OT_Ogrodzenia
        {
            LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.0.BDOT500", "XXXXXXXX-XXXX-XX44-8325-7246XIDH235E", new DateTime(0x7e6, 9, 0x1c, 13, 0x2c, 0x15))),
            startObiekt = new DateTime(0x7e6, 9, 0x1c, 13, 0x2c, 0x15),
            startWersjaObiekt = new DateTime(0x7dc, 9, 0x1c, 13, 0x2c, 0x15),
            zrodlo = OT_Zrodlo.pomiarBezposredni,
            geometria = new global::BDOT500.DataModel.Geometry.Point(5692084.49, 7479131.24, "ID-44832572462", "urn:ogc:def:crs:EPSG::2178"),
            info = "Utworzono za pomocą oprogramowania NortaVel",
            rodzaj = OT_RodzajOgrodzenia.ogrodzenieTrwale,
            dataPrzyjeciaDoZasobu = new DateTime?(DateTime.Now)
        };
        /// <summary>
        /// Only x and y go into the point geometry; the elevation itself, 182.5, is held separately
        /// in the rzedna property. pg below reads this field's LocalID, so this declaration has to
        /// stay above pg.
        /// </summary>
        public static OT_Rzedna rzedna = new OT_Rzedna
        {
            LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.0.BDOT500", "XXXXXXXX-XXXX-XX44-8325-7246XIDH263C", new DateTime(0x7e6, 9, 0x1c, 13, 0x2c, 0x15))),
            startObiekt = new DateTime(0x7e6, 9, 0x1c, 13, 0x2c, 0x15),
            startWersjaObiekt = new DateTime(0x7e6, 9, 0x1c, 13, 0x2c, 0x15),
            geometria = new global::BDOT500.DataModel.Geometry.Point(5692084.49, 7479131.24, "ID-448325724630", "urn:ogc:def:crs:EPSG::2178"),
            info = "Utworzono za pomocą oprogramowania NortaVel",
            zrodlo = OT_Zrodlo.pomiarBezposredni,
            rodzajRzednej = OT_RodzajRzednej.rzednaNaturalna,
            rzedna = 182.5
        };
        /// <summary>
        /// The object kind goes through the constructor. The identifier uses the one-argument form,
        /// which carries the whole identifier string. The ring has six coordinates, and the first
        /// and last are the same point, (5506110.03, 6585872.88), because NetTopologySuite rejects
        /// a LinearRing that is not closed. Surface takes (id, crs, ring), unlike Point and
        /// Polygon. poliliniaKierunkowa runs from (5506108.41, 6585872.44) to (5506110.03,
        /// 6585872.88), which is exactly the ring's closing edge. budynekZObiektami refers to the
        /// building by an identifier string, not by an object reference.
        /// </summary>
        public static OT_ObiektTrwaleZwiazanyZBudynkami otbs = new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.schody) { 
            LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.7829.BDOT500_cdc774b4-14b4-4bb7-97dd-962d814cd8d8_2023-07-25T04-21-44")),
            startObiekt = new DateTime(0x7e7, 7, 0x19, 4, 0x15, 0x2c),
            startWersjaObiekt = new DateTime(0x7e7, 7, 0x19, 4, 0x15, 0x2c),
            dataPrzyjeciaDoZasobu = new DateTime?(new DateTime(0x7da, 8, 0x13)),
            numerOperatu = "P.2417.2010.2503",
            zrodlo = OT_Zrodlo.pomiarBezposredni,
            geometria = new Surface("geom.2973c9e9-f6b3-4893-9c71-67fb26923565", "urn:ogc:def:crs:EPSG::2177", new NetTopologySuite.Geometries.LinearRing(new List<Coordinate> { new Coordinate(5506110.03, 6585872.88), new Coordinate(5506110.54, 6585870.96), new Coordinate(5506109.39, 6585870.62), new Coordinate(5506108.91, 6585870.52), new Coordinate(5506108.41, 6585872.44), new Coordinate(5506110.03, 6585872.88) }.ToArray())),
            info = "OPQR: Obiekt utworzony z pojedynczych odcinków schodów, narysowanych wg K1",
            poliliniaKierunkowa = new Curve("geom.a16f637d-3364-455b-9d15-38e26a973157", "urn:ogc:def:crs:EPSG::2177", new NetTopologySuite.Geometries.LineString(new List<Coordinate> { new Coordinate(5506108.41, 6585872.44), new Coordinate(5506110.03, 6585872.88) }.ToArray())),
            budynekZObiektami = "PL.PZGiK.7829.BDOT500_a37cadf7-d03a-41cc-91bd-cc0be67cdb34_2023-07-25T04-23-21"
        };
        /// <summary>
        /// The project Polygon takes (ring, id, crs). The ring closes on (5506094.42, 6585869.92).
        /// Its vertices (5506096.26, 6585866.91) and (5506094.36, 6585867.03) also appear in otku's
        /// ring, so the two areas share that boundary edge.
        /// </summary>
        public static OT_SportIRekreacja otsi = new OT_SportIRekreacja
        {
            LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.7829.BDOT500_70c1bfac-05aa-4f17-ac51-8200b40688b8_2024-11-22T08-59-31")),
            startObiekt = new DateTime(0x7e8, 11, 0x16, 8, 0x3b, 0x1f),
            startWersjaObiekt = new DateTime(0x7e8, 11, 0x16, 8, 0x3b, 0x1f),
            dataPrzyjeciaDoZasobu = new DateTime?(new DateTime(0x7e0, 2, 0x1d)),
            numerOperatu = "P.2417.2024.130",
            zrodlo = OT_Zrodlo.pomiarBezposredni,
            geometria = new global::BDOT500.DataModel.Geometry.Polygon(new NetTopologySuite.Geometries.LinearRing(new List<Coordinate> { 
                new Coordinate(5506094.42, 6585869.92), new Coordinate(5506094.58, 6585881.72), new Coordinate(5506094.87, 6585895.78), new Coordinate(5506097.36, 6585895.67), new Coordinate(5506097.02, 6585881.42), new Coordinate(5506096.79, 6585869.78), new Coordinate(5506096.74, 6585866.88), new Coordinate(5506096.26, 6585866.91), new Coordinate(5506094.36, 6585867.03), 
                new Coordinate(5506094.42, 6585869.92)
             }.ToArray()), "geom.a10c0f44-27d7-422a-9530-2e0b199981a7", "urn:ogc:def:crs:EPSG::2177"),
            RodzajObiektu = OT_RodzajObiektuSport.innyObiektSportowy
        };
        /// <summary>
        /// The kind obszarUtwardzony is given twice: once to the constructor and once to
        /// rodzajObiektu. When changing the kind, keep both in step. Surface type and position are
        /// nullable enums, so each value is wrapped in its nullable constructor.
        /// </summary>
        public static OT_Komunikacja otku = new OT_Komunikacja(OT_RodzajKomunikacja.obszarUtwardzony) { 
            LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.7829.BDOT500_8e937ec2-1b9f-4cbd-8f17-b4a1d212d563_2024-11-22T08-59-31")),
            startObiekt = new DateTime(0x7e8, 11, 0x16, 8, 0x3b, 0x1f),
            startWersjaObiekt = new DateTime(0x7e8, 11, 0x16, 8, 0x3b, 0x1f),
            dataPrzyjeciaDoZasobu = new DateTime?(new DateTime(0x7dd, 11, 0x1c)),
            numerOperatu = "P.2417.2013.3452",
            zrodlo = OT_Zrodlo.pomiarBezposredni,
            geometria = new global::BDOT500.DataModel.Geometry.Polygon(new NetTopologySuite.Geometries.LinearRing(new List<Coordinate> { 
                new Coordinate(5506070.12, 6585835.04), new Coordinate(5506065.14, 6585835.53), new Coordinate(5506065.63, 6585839.83), new Coordinate(5506065.68, 6585840.28), new Coordinate(5506065.92, 6585840.31), new Coordinate(5506066.6, 6585840.53), new Coordinate(5506067.67, 6585840.95), new Coordinate(5506068.52, 6585841.45), new Coordinate(5506068.97, 6585841.88), 
                new Coordinate(5506069.88, 6585843.15), new Coordinate(5506070.19, 6585846.87), new Coordinate(5506071.34, 6585857.73), new Coordinate(5506071.64, 6585860.8), new Coordinate(5506072.23, 6585865.55), new Coordinate(5506073.31, 6585875.53), new Coordinate(5506073.61, 6585878.04), new Coordinate(5506075.51, 6585895.94), new Coordinate(5506075.41, 6585896.6), 
                new Coordinate(5506074.52, 6585897.11), new Coordinate(5506072.92, 6585897.71), new Coordinate(5506070.94, 6585898.46), new Coordinate(5506071.18, 6585903.11), new Coordinate(5506075.39, 6585902.97), new Coordinate(5506076.16, 6585903.16), new Coordinate(5506076.43, 6585903.79), new Coordinate(5506076.48, 6585904.73), new Coordinate(5506078.08, 6585904.86), 
                new Coordinate(5506079.83, 6585904.95), new Coordinate(5506081.04, 6585904.86), new Coordinate(5506082.9, 6585904.79), new Coordinate(5506082.94, 6585902.84), new Coordinate(5506085.33, 6585902.47), new Coordinate(5506092.02, 6585897.58), new Coordinate(5506093.37, 6585896.6), new Coordinate(5506093.09, 6585894.0), new Coordinate(5506088.92, 6585894.24), new Coordinate(5506086.8, 6585876.19), 
                new Coordinate(5506089.36, 6585875.87), new Coordinate(5506088.9, 6585867.38), new Coordinate(5506094.36, 6585867.03), new Coordinate(5506096.26, 6585866.91), new Coordinate(5506095.66, 6585836.85), new Coordinate(5506091.6, 6585837.36), new Coordinate(5506079.76, 6585838.92), new Coordinate(5506078.97, 6585839.59), new Coordinate(5506077.76, 6585839.63), new Coordinate(5506076.56, 6585839.46), new Coordinate(5506075.41, 6585839.09), new Coordinate(5506074.22, 6585838.66), new Coordinate(5506073.11, 6585838.04), new Coordinate(5506072.12, 6585837.25), new Coordinate(5506071.26, 6585836.31), 
                new Coordinate(5506070.12, 6585835.04)
             }.ToArray()), "geom.a10c0f44-27d7-422a-9530-2e0b199981a7", "urn:ogc:def:crs:EPSG::2177"),
            rodzajObiektu = OT_RodzajKomunikacja.obszarUtwardzony,
            rodzajNawierzchni = new OT_RodzajNawierzchni?(OT_RodzajNawierzchni.masaBitumiczna),
            polozenie = new OT_PolozenieCiaguKomunikacyjnego?(OT_PolozenieCiaguKomunikacyjnego.naPowierzchniGruntu),
            info = "OPQR: Data pomiaru nadana w oparciu o daty kergu i operatu."
        };
        /// <summary>
        /// The two slope-top points are vertices of the ring itself. The start point (5506025.2,
        /// 6577369.02) is the ring's 2nd vertex, and the end point (5505925.24, 6577252.22) is its
        /// 17th. The ring path from vertex 2 to vertex 17 therefore joins them, and vertices 18
        /// through 30 lead back to the closing point.
        /// </summary>
        public static OT_Skarpa skarpa = new OT_Skarpa
        {
            LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.7829.BDOT500_2a61bdd3-0388-4a48-9902-162ed2a0ac41_2023-07-25T04-38-46")),
            startObiekt = new DateTime(0x7e7, 7, 0x19, 4, 0x26, 0x2e),
            startWersjaObiekt = new DateTime(0x7e7, 7, 0x19, 4, 0x26, 0x2e),
            dataPrzyjeciaDoZasobu = new DateTime?(new DateTime(0x7e0, 2, 0x1d)),
            numerOperatu = "P.2417.2016.2646",
            geometria = new global::BDOT500.DataModel.Geometry.Polygon(new NetTopologySuite.Geometries.LinearRing(new List<Coordinate> { 
                new Coordinate(5506023.23, 6577369.13), new Coordinate(5506025.2, 6577369.02), new Coordinate(5506025.65, 6577362.96), new Coordinate(5506026.78, 6577360.28), new Coordinate(5506024.24, 6577343.88), new Coordinate(5506016.44, 6577327.26), new Coordinate(5506008.29, 6577319.16), new Coordinate(5506000.85, 6577314.44), new Coordinate(5505997.05, 6577309.41), new Coordinate(5505991.75, 6577307.08), 
                new Coordinate(5505982.13, 6577305.77), new Coordinate(5505974.89, 6577303.67), new Coordinate(5505954.79, 6577287.97), new Coordinate(5505950.79, 6577284.65), new Coordinate(5505940.37, 6577275.4), new Coordinate(5505937.86, 6577270.12), new Coordinate(5505925.24, 6577252.22), new Coordinate(5505923.91, 6577257.76), new Coordinate(5505934.22, 6577271.61), new Coordinate(5505935.83, 6577274.04), 
                new Coordinate(5505941.68, 6577287.2), new Coordinate(5505949.23, 6577291.63), new Coordinate(5505957.07, 6577301.17), new Coordinate(5505977.72, 6577307.75), new Coordinate(5505996.08, 6577313.94), new Coordinate(5506000.47, 6577319.88), new Coordinate(5506007.73, 6577322.22), new Coordinate(5506014.93, 6577330.4), new Coordinate(5506017.32, 6577337.51), 
                new Coordinate(5506023.23, 6577369.13)
             }.ToArray()), "GPL1PL.PZGiK.7829.BDOT500_2a61bdd3-0388-4a48-9902-162ed2a0ac41_2023-07-25T04-38-46", "urn:ogc:def:crs:EPSG::2177"),
            info = "Utworzono za pomocą oprogramowania NortaVel",
            zrodlo = OT_Zrodlo.pomiarBezposredni,
            rodzajSkarpy = OT_RodzajSkarpy.skarpaNieumocniona,
            poczatekGorySkarpy = new global::BDOT500.DataModel.Geometry.Point(5506025.2, 6577369.02, "", "urn:ogc:def:crs:EPSG::2177"),
            koniecGorySkarpy = new global::BDOT500.DataModel.Geometry.Point(5505925.24, 6577252.22, "", "urn:ogc:def:crs:EPSG::2177")
        };
        /// <summary>
        /// This label point is the anchor passed to pg's constructor. It is declared first so that
        /// pg receives a built object rather than null.
        /// </summary>
        public static OT_Etykieta etykieta = new OT_Etykieta(new global::BDOT500.DataModel.Geometry.Point(5692084.49, 7479131.24, "ID-448325724631", "urn:ogc:def:crs:EPSG::2178"));
        /// <summary>
        /// obiektPrzedstawiany links this presentation to a feature by the text of rzedna.LocalID.
        /// That reference depends on rzedna having been initialized earlier in the file. geometrie
        /// wraps two bare NetTopologySuite points, (12, 34) and (56, 78), in the project Point type
        /// using its (geometry, id, crs) constructor.
        /// </summary>
        public static PrezentacjaGraficzna pg = new PrezentacjaGraficzna("ID-448325724632", etykieta) { 
            kodObiektu = "OTBU",
            obiektPrzedstawiany = new Link(rzedna.LocalID.ToString(), "simple", false),
            geometrie = new List<GeometryBase> { new global::BDOT500.DataModel.Geometry.Point(new NetTopologySuite.Geometries.Point(12.0, 34.0), "id1", ""), new global::BDOT500.DataModel.Geometry.Point(new NetTopologySuite.Geometries.Point(56.0, 78.0), "id2", "") }
        };
        /// <summary>
        /// This outline point is the shared point used by the other features in the same system,
        /// with each coordinate increased by exactly 1.0: 5692085.49 against 5692084.49, and
        /// 7479132.24 against 7479131.24.
        /// </summary>
        public static GeometryBase obrysbudynku = new global::BDOT500.DataModel.Geometry.Point(5692085.49, 7479132.24, "ID-44832572464", "urn:ogc:def:crs:EPSG::2178");
        /// <summary>
        /// The constructor takes the KST kind and the outline geometry declared just above. The
        /// identifier's version timestamp matches that of the other features in the 0 namespace,
        /// while startObiekt differs from it. koniecObiekt falls later on the same day as
        /// startWersjaObiekt. nawis reads this LocalID, so this field has to stay above nawis.
        /// </summary>
        public static OT_ObiektBDOT500 budynek = new OT_BudynekNiewykazanyWEGIB(RodzajWgKST.Mieszkalny, obrysbudynku) { LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.0.BDOT500", "XXXXXXXX-XXXX-XX44-8325-7246XIDH263D", new DateTime(0x7e6, 9, 0x1c, 13, 0x2c, 0x15))), startObiekt = new DateTime(0x7e9, 10, 7, 12, 0x22, 0x38), startWersjaObiekt = new DateTime(0x7e9, 10, 7, 0x17, 0x2d, 12), zrodlo = OT_Zrodlo.pomiarBezposredni, info = "Utworzono za pomocą oprogramowania NortaVel", koniecObiekt = new DateTime?(new DateTime(0x7e9, 10, 7, 0x17, 0x3b, 0x3b)) };
        /// <summary>
        /// The ring is a square with 100-unit sides, from (5692100, 7479100) to (5692200, 7479200),
        /// so its area is 10,000 square units. It uses CoordinateZ with Z set to 0 and closes on
        /// its first corner. The project LinearRing wrapper takes (ring, id, crs).
        /// </summary>
        public static FeatureBase nawis = new OT_BlokBudynku(OT_RodzajBloku.nawis, new global::BDOT500.DataModel.Geometry.LinearRing(new NetTopologySuite.Geometries.LinearRing(new List<Coordinate> { 
            new CoordinateZ(5692100.0, 7479100.0, 0.0), new CoordinateZ(5692200.0, 7479100.0, 0.0), new CoordinateZ(5692200.0, 7479200.0, 0.0), new CoordinateZ(5692100.0, 7479200.0, 0.0), 
            new CoordinateZ(5692100.0, 7479100.0, 0.0)
         }.ToArray()), "ID-44832572461", "urn:ogc:def:crs:EPSG::2178")) { 
            // DateTime.Now.Date is midnight of the current local day. The identifier version,
            // startObiekt and startWersjaObiekt therefore change from one day to the next, but not
            // within a day. blokZBudynkiem refers to budynek by identifier string. The storey
            // numbers run from -1 to 5.
            LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.0.BDOT500", "XXXXXXXX-XXXX-XX44-8325-7246XIDH235C", DateTime.Now.Date)),
            startObiekt = DateTime.Now.Date,
            startWersjaObiekt = DateTime.Now.Date,
            zrodlo = OT_Zrodlo.pomiarBezposredni,
            info = "Utworzono za pomocą oprogramowania NortaVel",
            koniecObiekt = new DateTime?(new DateTime(0x7e9, 2, 2)),
            blokZBudynkiem = budynek.LocalID.ToString(),
            numerNajnizszejKondygnacji = new int?(-1),
            numerNajwyzszejKondygnacji = new int?(5)
        };
        /// <summary>
        /// The project LineString takes (id, crs, CoordinateList, Point, Point). The two nulls are
        /// cast to the project Point type so that they bind to Point-typed parameters. The run from
        /// (5506017.32, 6577337.51) to (5505935.83, 6577274.04) repeats the skarpa ring's vertices
        /// 30 back to 20 in reverse order, so this line follows that stretch of the slope's
        /// boundary.
        /// </summary>
        public static FeatureBase otwp = new OT_Wody(OT_RodzajWody.innyObiekt, new global::BDOT500.DataModel.Geometry.LineString("ID-44832572461", "urn:ogc:def:crs:EPSG::2178", new NetTopologySuite.Geometries.CoordinateList { 
            new CoordinateZ(5506273.66, 6577545.97, 0.0), new CoordinateZ(5506251.84, 6577537.16, 0.0), new CoordinateZ(5506239.81, 6577528.68, 0.0), new CoordinateZ(5506228.9, 6577522.06, 0.0), new CoordinateZ(5506219.5, 6577520.01, 0.0), new CoordinateZ(5506219.3, 6577519.38, 0.0), new CoordinateZ(5506217.06, 6577518.55, 0.0), new CoordinateZ(5506216.24, 6577518.99, 0.0), new CoordinateZ(5506210.09, 6577519.59, 0.0), new CoordinateZ(5506205.03, 6577518.45, 0.0), 
            new CoordinateZ(5506191.35, 6577510.51, 0.0), new CoordinateZ(5506186.14, 6577500.43, 0.0), new CoordinateZ(5506184.92, 6577499.85, 0.0), new CoordinateZ(5506176.49, 6577499.85, 0.0), new CoordinateZ(5506170.79, 6577503.84, 0.0), new CoordinateZ(5506167.63, 6577503.4, 0.0), new CoordinateZ(5506151.17, 6577484.94, 0.0), new CoordinateZ(5506135.87, 6577475.83, 0.0), new CoordinateZ(5506126.37, 6577471.06, 0.0), new CoordinateZ(5506123.06, 6577470.87, 0.0), 
            new CoordinateZ(5506105.23, 6577459.57, 0.0), new CoordinateZ(5506093.2, 6577451.92, 0.0), new CoordinateZ(5506082.49, 6577450.75, 0.0), new CoordinateZ(5506069.78, 6577453.09, 0.0), new CoordinateZ(5506064.08, 6577452.31, 0.0), new CoordinateZ(5506056.38, 6577446.81, 0.0), new CoordinateZ(5506051.8, 6577441.93, 0.0), new CoordinateZ(5506045.86, 6577434.19, 0.0), new CoordinateZ(5506042.84, 6577427.71, 0.0), new CoordinateZ(5506043.67, 6577416.85, 0.0), 
            new CoordinateZ(5506042.16, 6577408.43, 0.0), new CoordinateZ(5506044.35, 6577404.24, 0.0), new CoordinateZ(5506053.8, 6577394.5, 0.0), new CoordinateZ(5506055.94, 6577386.9, 0.0), new CoordinateZ(5506060.91, 6577381.88, 0.0), new CoordinateZ(5506054.82, 6577372.82, 0.0), new CoordinateZ(5506043.57, 6577367.41, 0.0), new CoordinateZ(5506037.05, 6577366.78, 0.0), new CoordinateZ(5506032.42, 6577369.95, 0.0), new CoordinateZ(5506028.62, 6577374.62, 0.0), 
            new CoordinateZ(5506025.94, 6577374.33, 0.0), new CoordinateZ(5506023.75, 6577371.9, 0.0), new CoordinateZ(5506017.32, 6577337.51, 0.0), new CoordinateZ(5506014.93, 6577330.4, 0.0), new CoordinateZ(5506007.73, 6577322.22, 0.0), new CoordinateZ(5506000.47, 6577319.88, 0.0), new CoordinateZ(5505996.08, 6577313.94, 0.0), new CoordinateZ(5505977.72, 6577307.75, 0.0), new CoordinateZ(5505957.07, 6577301.17, 0.0), new CoordinateZ(5505949.23, 6577291.63, 0.0), 
            new CoordinateZ(5505941.68, 6577287.2, 0.0), new CoordinateZ(5505935.83, 6577274.04, 0.0), new CoordinateZ(5505925.66, 6577271.32, 0.0), new CoordinateZ(5506219.24, 6577522.07, 0.0), new CoordinateZ(5506225.35, 6577525.19, 0.0), new CoordinateZ(5506230.42, 6577525.81, 0.0), new CoordinateZ(5506243.38, 6577533.41, 0.0), new CoordinateZ(5506250.92, 6577539.31, 0.0), 
            new CoordinateZ(5506271.68, 6577547.81, 0.0)
         }), (global::BDOT500.DataModel.Geometry.Point)null, (global::BDOT500.DataModel.Geometry.Point)null) { 
            // zrodlo here is Wektoryzacja, whereas the other features in this class that set a
            // source use pomiarBezposredni. numerOperatu matches the one on skarpa.
            LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.7829.BDOT500_1b6ca27e-7197-4c2b-a9cd-7442b124c16a_2023-07-25T04-39-16")),
            startObiekt = new DateTime(0x7e7, 7, 0x19, 4, 0x27, 0x10),
            startWersjaObiekt = new DateTime(0x7e7, 7, 0x19, 4, 0x27, 0x10),
            dataPrzyjeciaDoZasobu = new DateTime?(new DateTime(0x7e0, 2, 0x1d)),
            zrodlo = OT_Zrodlo.Wektoryzacja,
            info = "Utworzono za pomocą oprogramowania NortaVel",
            numerOperatu = "P.2417.2016.2646"
        };
    }
}
