/*
 * Builds a fixed set of EGB_ feature objects and their geometries: an EGB_ObrebEwidencyjny with
 * its outline, a land-use contour, a classification contour, an EGB_Budynek and four
 * EGB_BlokBudynku blocks. Each is exposed as a static property. Every feature getter calls its
 * matching geometry getter or builds its ring inline, so each access creates new objects and no
 * state is shared between calls. Features refer to each other only through Link strings of the
 * form namespace_localId_timestamp, which repeat the target's EGB_IdentyfikatorIIP values. All
 * geometry uses the OGC CRS URN for EPSG code 2177.
 */
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;

namespace BDOT500.DataModel

{
    public partial class EGIB_SampleDataToExport
    {

        /// <summary>
        /// Outline of ObrebEwidencyjny as a MultiSurface with one member. It is rebuilt on every
        /// get, so a caller can change the result without affecting later calls.
        /// </summary>
        public static MultiSurface geometriaObrebuEwidencyjnego
        {
            get
            {
                // Five distinct vertices, with the sixth entry repeating the first to close the
                // ring, because a NetTopologySuite LineString does not close itself. Values are in
                // e06 notation, so 5.50627937e06 is 5506279.37. The third vertex equals the first
                // corner of geometriaBudynku.
                NetTopologySuite.Geometries.CoordinateList list1 = new NetTopologySuite.Geometries.CoordinateList
                {
                    new NetTopologySuite.Geometries.Coordinate(5.50627937e06, 6.57735795e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50593278e06, 6.57761586e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50586138e06, 6.57717697e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50580759e06, 6.57677191e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50623219e06, 6.57677623e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50627937e06, 6.57735795e06)
                };

                // The polygon's id is "GPL1" followed by a namespace_uuid_timestamp string, and
                // its constructor also takes the CRS URN. Only exterior is assigned here.
                Polygon polygon1 = new Polygon("GPL1PL.PZGiK.5018.EGiB_3d25e4c8-f7f4-46e0-a5c3-76a363d1926e_2021-12-30T13-18-05", "urn:ogc:def:crs:EPSG::2177")
                {
                    exterior = new NetTopologySuite.Geometries.LineString(list1.ToArray())
                };

                // The MultiSurface gets its own "GMS"-prefixed id and the same CRS URN as its
                // single member polygon.
                return new MultiSurface("GMSPL.PZGiK.5018.EGiB_3d25e4c8-f7f4-46e0-a5c3-76a363d1926e_2021-12-30T13-18-05", "urn:ogc:def:crs:EPSG::2177")
                {
                    Surfaces = new List<global::BDOT500.DataModel.Geometry.Polygon>
                                {
                                    polygon1
                                }
                };
            }
        }
        /// <summary>
        /// This feature is the target of lokalizacjaUzytku and lokalizacjaKonturu below, because
        /// those link strings repeat its namespace, its local id 7ac26779-… and its idIIP DateTime.
        /// Its idObrebu "241706_2.0001" is also the leading part of idUzytku, idKonturu and
        /// idBudynku.
        /// </summary>
        public static FeatureBase ObrebEwidencyjny
        {
            get
            {
                // multiSurface is taken from geometriaObrebuEwidencyjnego on each call, so every
                // returned feature holds its own geometry instance. Both Link values refer to
                // other objects by id string only. Every Link in this class passes "simple" and
                // false as its last two arguments.
                return new EGB_ObrebEwidencyjny
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "7ac26779-6728-49f3-a180-56ecf22600a5", new DateTime(1980, 1, 1, 23, 59, 59)),
                    nazwaWlasna = "Lipowa",
                    idObrebu = "241706_2.0001",
                    multiSurface = geometriaObrebuEwidencyjnego,
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_e44f75f4-6999-4852-bafe-2659c5ed2200_1980-01-01T23-59-59", "simple", false),
                    lokalizacjaObrebu = new Link("PL.PZGiK.5018.EGiB_97e1a573-942e-4d2a-a28d-a608ca994974_1980-01-01T23-59-59", "simple", false)

                };
            }
        }

        /// <summary>
        /// Exterior ring of KonturUzytkuGruntowego, returned as a bare Polygon because that feature
        /// assigns it directly to its polygon member.
        /// </summary>
        public static Polygon geometriaKonturuUzytkuGruntowego
        {
            get
            {
                // 26 coordinates describing 25 distinct vertices, with the last entry repeating
                // the first to close the ring. Entries follow the ring's walking order, so a new
                // point belongs between its two neighbours, not at the end.
                NetTopologySuite.Geometries.CoordinateList list1 = new NetTopologySuite.Geometries.CoordinateList
                {
                    new NetTopologySuite.Geometries.Coordinate(5.50815331e06, 6.57993438e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50816058e06, 6.5799499e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50816018e06, 6.57996048e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50814858e06, 6.57997505e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50814688e06, 6.57998933e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50815374e06, 6.57998569e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50815693e06, 6.57999093e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50816367e06, 6.58000207e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50817771e06, 6.58002385e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50818979e06, 6.58004009e06),
                    new NetTopologySuite.Geometries.Coordinate(5.5081959e06, 6.58004909e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50819856e06, 6.58005257e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50820576e06, 6.58006197e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50823418e06, 6.58009741e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50824433e06, 6.58011681e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50824821e06, 6.58011606e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50825184e06, 6.58007632e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50824996e06, 6.58006641e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50824583e06, 6.58005927e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50823353e06, 6.58005227e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50822475e06, 6.58003867e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50819739e06, 6.57999385e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50820234e06, 6.57996961e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50819266e06, 6.57995635e06),
                    new NetTopologySuite.Geometries.Coordinate(5.5081572e06, 6.57993959e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50815331e06, 6.57993438e06)
                };


                // The id embeds the same local id b338bd1a-… and timestamp as the idIIP of
                // KonturUzytkuGruntowego. This ties the geometry to its feature by string only.
                return new Polygon("GPL1PL.PZGiK.5018.EGiB_b338bd1a-85a7-4571-afc5-62a2ec5eaab3_2021-12-30T13-18-05", "urn:ogc:def:crs:EPSG::2177")
                {
                    exterior = new NetTopologySuite.Geometries.LineString(list1.ToArray())
                };
            }
        }
        /// <summary>
        /// Land-use contour placed in ObrebEwidencyjny: lokalizacjaUzytku repeats that feature's
        /// namespace, local id and DateTime, and idUzytku extends idObrebu with a ".UG." suffix.
        /// </summary>
        public static FeatureBase KonturUzytkuGruntowego
        {
            get
            {
                // The idIIP DateTime and the timestamp inside the geometry id are written out
                // separately, and neither is derived from the other, so changing one means
                // changing the other by hand.
                return new EGB_KonturUzytkuGruntowego
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "b338bd1a-85a7-4571-afc5-62a2ec5eaab3", new DateTime(2021, 12, 30, 13, 18, 5)),
                    idUzytku = "241706_2.0001.UG.1618412",
                    polygon = geometriaKonturuUzytkuGruntowego,
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_3d25e4c8-f7f4-46e0-a5c3-76a363d1926e_2021-12-30T13-18-05", "simple", false),
                    ofu = EGB_OFU.gruntRolnyZadrzewionyIZakrzewiony,
                    lokalizacjaUzytku = new Link("PL.PZGiK.5018.EGiB_7ac26779-6728-49f3-a180-56ecf22600a5_1980-01-01T23-59-59", "simple", false),

                };
            }
        }
        /// <summary>
        /// Exterior ring of KonturKlasyfikacyjny, built the same way as
        /// geometriaKonturuUzytkuGruntowego but with its own vertices and id.
        /// </summary>
        public static Polygon geometriaKonturuKlasyfikacyjnego
        {
            get
            {
                // 23 coordinates with 22 distinct vertices; the closing entry repeats the first,
                // 5.50691287e06 being 5506912.87.
                NetTopologySuite.Geometries.CoordinateList list1 = new NetTopologySuite.Geometries.CoordinateList
                {
                    new NetTopologySuite.Geometries.Coordinate(5.50691287e06, 6.57810768e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50688089e06, 6.57811441e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50687304e06, 6.57811601e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50687949e06, 6.57812127e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50688497e06, 6.5781234e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50689331e06, 6.57812256e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50691187e06, 6.57811258e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50692323e06, 6.57811139e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50693424e06, 6.57811463e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50694111e06, 6.57811848e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50694839e06, 6.57812414e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50694929e06, 6.578125e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50695958e06, 6.57813481e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50696375e06, 6.57813963e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50696518e06, 6.57814068e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50697193e06, 6.57813796e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50697725e06, 6.57813582e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50696969e06, 6.57812858e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50695659e06, 6.57812081e06),
                    new NetTopologySuite.Geometries.Coordinate(5.5069529e06, 6.57812e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50694237e06, 6.57811409e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50692085e06, 6.57810795e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50691287e06, 6.57810768e06)
                };


                // The id embeds local id 4fcd71a7-… and the same timestamp as
                // KonturKlasyfikacyjny's idIIP.
                return new Polygon("GPL1PL.PZGiK.5018.EGiB_4fcd71a7-b0bb-4d11-b4ae-f2d3068feb2c_2019-10-24T20-19-17", "urn:ogc:def:crs:EPSG::2177")
                {
                    exterior = new NetTopologySuite.Geometries.LineString(list1.ToArray())
                };
            }
        }
        /// <summary>
        /// Classification contour in the same ObrebEwidencyjny. lokalizacjaKonturu is the identical
        /// link string used by lokalizacjaUzytku, and idKonturu extends idObrebu with ".KL." just
        /// as idUzytku uses ".UG.".
        /// </summary>
        public static FeatureBase KonturKlasyfikacyjny
        {
            get
            {
                // ozu and ozk are set together as enum members, and polygon is a new instance from
                // geometriaKonturuKlasyfikacyjnego on each access.
                return new EGB_KonturKlasyfikacyjny
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "4fcd71a7-b0bb-4d11-b4ae-f2d3068feb2c", new DateTime(2019, 10, 24, 20, 19, 17)),
                    idKonturu = "241706_2.0001.KL.1437786",
                    polygon = geometriaKonturuKlasyfikacyjnego,
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_d2b636df-eeeb-4dba-a36c-65ce360fa6c6_2019-10-24T20-19-17", "simple", false),
                    ozu = EGB_OZU.pastwiskoTrwale,
                    ozk = EGB_OZK.IV,
                    lokalizacjaKonturu = new Link("PL.PZGiK.5018.EGiB_7ac26779-6728-49f3-a180-56ecf22600a5_1980-01-01T23-59-59", "simple", false)
                };
            }
        }
        /// <summary>
        /// Building footprint wrapped in a one-member MultiSurface, which is the geometry type
        /// Budynek assigns to geometria, unlike the blocks' plain Polygon.
        /// </summary>
        public static MultiSurface geometriaBudynku
        {
            get
            {
                // Four distinct corners plus a closing repeat of the first. That first corner,
                // (5.50586138e06, 6.57717697e06), is also a vertex of the outline in
                // geometriaObrebuEwidencyjnego.
                NetTopologySuite.Geometries.CoordinateList d1 = new NetTopologySuite.Geometries.CoordinateList
            {
                new NetTopologySuite.Geometries.Coordinate(5.50586138e06, 6.57717697e06),
                new NetTopologySuite.Geometries.Coordinate(5.50585902e06, 6.57716788e06),
                new NetTopologySuite.Geometries.Coordinate(5.50586619e06, 6.57716597e06),
                new NetTopologySuite.Geometries.Coordinate(5.50586856e06, 6.57717511e06),
                new NetTopologySuite.Geometries.Coordinate(5.50586138e06, 6.57717697e06),
            };

                // The polygon id puts the building's local id eda3faf5-… and its timestamp behind
                // the "GPL1" prefix.
                Polygon polygon1 = new Polygon("GPL1PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347812_2019-10-29T23-09-58", "urn:ogc:def:crs:EPSG::2177")
                {
                    exterior = new NetTopologySuite.Geometries.LineString(d1.ToArray())
                };

                // The MultiSurface id uses the "GMS" prefix and the building's identifier string,
                // mirroring the id pair in geometriaObrebuEwidencyjnego.
                return new MultiSurface("GMSPL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347812_2019-10-29T23-09-581", "urn:ogc:def:crs:EPSG::2177")
                {
                    Surfaces = new List<global::BDOT500.DataModel.Geometry.Polygon>
                    {
                        polygon1
                    }
                };
            }
        }


        /// <summary>
        /// The namespace, local id and DateTime of this EGB_Budynek's idIIP are repeated in
        /// budynekZBlokiemBud of all four block features below. startObiekt and startWersjaObiekt
        /// equal that DateTime.
        /// </summary>
        public static FeatureBase Budynek
        {
            get
            {
                // The storey counts and the 70 m2 area are fixed values, not computed from
                // geometriaBudynku. Three above-ground storeys agree with KondygnacjaNadziemna's
                // levels 0 to 2. dzialkaZabudowana (two links), adresyBudynku and
                // operatTechniczny2 refer to other objects by id string only.
                return new EGB_Budynek
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "eda3faf5-0bd8-4f90-8b3a-619f65347812", new DateTime(2019, 10, 29, 23, 9, 58)),

                    startObiekt = new DateTime(2019, 10, 29, 23, 9, 58),
                    startWersjaObiekt = new DateTime(2019, 10, 29, 23, 9, 58),

                    geometria = geometriaBudynku,
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false),

                    rodzajWgKST = RodzajWgKST.Mieszkalny,
                    liczbaKondygnacjiNadziemnych = 3,
                    liczbaKondygnacjiPodziemnych = 0,
                    powZabudowy = new Area(70, "m2"),
                    dzialkaZabudowana = new List<Link> {
                        new Link("PL.PZGiK.5018.EGiB_4e2c58e8-787e-4c1d-9d86-da28ca69bf74_2019-10-24T13-09-04", "simple", false),
                        new Link("PL.PZGiK.5018.EGiB_10d408b1-3fd4-433b-bc3f-b75b19c09143_2019-10-28T14-23-28", "simple", false),

                    },
                    adresyBudynku =new List<Link> {
                        new Link("PL.PZGiK.5018.EGiB_7a291783-ccd2-4346-9180-e06b4cf639a9_2019-10-29T23-04-36", "simple", false),
                    },
                    idBudynku = "241706_2.0001.2381_BUD",
                    operatTechniczny2= new List<Link> {
                        new Link("PL.PZGiK.5018.EGiB_449efb9b-3403-4d82-90d8-1129e0790571_2024-12-03T07-50-41", "simple", false),
                    },
                };
            }
        }
        /// <summary>
        /// Block of Budynek with rodzajBloku kondygnacjeNadziemne, covering levels 0 through 2.
        /// Unlike the building, its geometry is a single Polygon built inline and typed as
        /// GeometryBase.
        /// </summary>
        public static FeatureBase KondygnacjaNadziemna
        {
            get
            {
                // A small closed quadrilateral: four corners plus the repeated first.
                // KondygnacjaPodziemna, Lacznik and geometriaNawisu use the same shape shifted
                // along the first axis. For example, 5.50576048e06 here and 5.50566048e06 there
                // give 5505760.48 − 5505660.48 = 100.
                NetTopologySuite.Geometries.CoordinateList list1 = new NetTopologySuite.Geometries.CoordinateList
                    {
                        new NetTopologySuite.Geometries.Coordinate(5.50576048e06, 6.57707353e06),
                        new NetTopologySuite.Geometries.Coordinate(5.50575893e06, 6.57707393e06),
                        new NetTopologySuite.Geometries.Coordinate(5.50575856e06, 6.57707248e06),
                        new NetTopologySuite.Geometries.Coordinate(5.50576011e06, 6.57707208e06),
                        new NetTopologySuite.Geometries.Coordinate(5.50576048e06, 6.57707353e06)
                    };
                                                                
                // id and srs are set through initializers here, instead of through the constructor
                // arguments used by the building and contour geometries.
                GeometryBase d = new Polygon()
                {
                    id = "GPL1PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347812_2019-10-29T23-09-58",
                    srs = "urn:ogc:def:crs:EPSG::2177",
                    exterior = new NetTopologySuite.Geometries.LineString(list1.ToArray())
                };
                // budynekZBlokiemBud repeats Budynek's idIIP string, which attaches this block to
                // that building. oznaczenieBloku "72941" is the first of the consecutive labels
                // 72941 to 72944 used by the four blocks.
                return new EGB_BlokBudynku
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "899b16d4-1fdd-4f02-8681-9bc0c7249b6a", new DateTime(2019, 10, 29, 23, 9, 58)),
                    startObiekt = new DateTime(2019, 10, 29, 23, 9, 58),
                    startWersjaObiekt = new DateTime(2019, 10, 29, 23, 9, 58),
                    
                    geometria = d,
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false),

                    oznaczenieBloku = "72941",
                    rodzajBloku = EGB_RodzajBloku.kondygnacjeNadziemne,
                    numerNajwyzszejKondygnacji = 2,
                    numerNajnizszejKondygnacji = 0,
                    budynekZBlokiemBud = new Link("PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347812_2019-10-29T23-09-58", "simple", false),
                };
            }
        }

        /// <summary>
        /// Second block of the same building, marked by rodzajBloku kondygnacjePodziemne, its own
        /// idIIP local id ending in …6c and oznaczenieBloku "72942".
        /// </summary>
        public static FeatureBase KondygnacjaPodziemna
        {
            get 
            {
                // The same quadrilateral as KondygnacjaNadziemna moved 100 lower on the first
                // axis. Because each ring spans only about 1.92 on that axis, the rings stay
                // apart.
                NetTopologySuite.Geometries.CoordinateList list1 = new NetTopologySuite.Geometries.CoordinateList
                {
                    new NetTopologySuite.Geometries.Coordinate(5.50566048e06, 6.57707353e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50565893e06, 6.57707393e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50565856e06, 6.57707248e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50566011e06, 6.57707208e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50566048e06, 6.57707353e06)
                };

                // This id differs from the building polygon's id only in the last uuid character
                // (…813 versus …812), which keeps it apart from the other block geometries.
                GeometryBase d = new Polygon()
                {

                    id = "GPL1PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347813_2019-10-29T23-09-58",
                    srs = "urn:ogc:def:crs:EPSG::2177",
                    exterior = new NetTopologySuite.Geometries.LineString(list1.ToArray())
                };

                // This block links to Budynek through budynekZBlokiemBud and shares the
                // podstawaUtworzeniaWersjiObiektu link string with the building and the other
                // blocks.
                return new EGB_BlokBudynku
                {
                    rodzajBloku = EGB_RodzajBloku.kondygnacjePodziemne,

                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "899b16d4-1fdd-4f02-8681-9bc0c7249b6c", new DateTime(2019, 10, 29, 23, 9, 58)),
                    startObiekt = new DateTime(2019, 10, 29, 23, 9, 58),
                    startWersjaObiekt = new DateTime(2019, 10, 29, 23, 9, 58),
                    
                    geometria = d,
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false),
 
                    oznaczenieBloku = "72942",
                    numerNajwyzszejKondygnacji = 0,
                    numerNajnizszejKondygnacji = 3,
                    budynekZBlokiemBud = new Link("PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347812_2019-10-29T23-09-58", "simple", false),
                };
            }
        }
        /// <summary>
        /// Block with rodzajBloku lacznik, built like KondygnacjaPodziemna with oznaczenieBloku
        /// "72943" and an idIIP local id ending in …6d.
        /// </summary>
        public static FeatureBase Lacznik
        {
            get
            {
                // Shifted another 100 down the first axis from KondygnacjaPodziemna: 5.50556048e06
                // is 5505560.48.
                NetTopologySuite.Geometries.CoordinateList list1 = new NetTopologySuite.Geometries.CoordinateList
                {
                    new NetTopologySuite.Geometries.Coordinate(5.50556048e06, 6.57707353e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50555893e06, 6.57707393e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50555856e06, 6.57707248e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50556011e06, 6.57707208e06),
                    new NetTopologySuite.Geometries.Coordinate(5.50556048e06, 6.57707353e06)
                };

                // The uuid part of this id ends in …814, which separates it from …813 in
                // KondygnacjaPodziemna.
                GeometryBase d = new Polygon()
                {
                    id = "GPL1PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347814_2019-10-29T23-09-58",
                    srs = "urn:ogc:def:crs:EPSG::2177",
                    exterior = new NetTopologySuite.Geometries.LineString(list1.ToArray())
                };


                // Apart from rodzajBloku, the idIIP local id, oznaczenieBloku and the geometry,
                // every value here matches KondygnacjaPodziemna, including both storey numbers.
                return new EGB_BlokBudynku
                {
                    rodzajBloku = EGB_RodzajBloku.lacznik,

                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "899b16d4-1fdd-4f02-8681-9bc0c7249b6d", new DateTime(2019, 10, 29, 23, 9, 58)),
                    startObiekt = new DateTime(2019, 10, 29, 23, 9, 58),
                    startWersjaObiekt = new DateTime(2019, 10, 29, 23, 9, 58),
                    
                    geometria = d,
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false),
            

                    oznaczenieBloku = "72943",
                    numerNajwyzszejKondygnacji = 0,
                    numerNajnizszejKondygnacji = 3,
                    budynekZBlokiemBud = new Link("PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347812_2019-10-29T23-09-58", "simple", false),
                };
            }
        }

        /// <summary>
        /// Geometry for Nawis, given its own property like the contour geometries instead of being
        /// built inline like the other blocks. Each get returns a new Polygon.
        /// </summary>
        public static Polygon geometriaNawisu
        {
            get
            {
                // The same quadrilateral shifted 100 up the first axis from KondygnacjaNadziemna,
                // so 5505860.48 here against 5505760.48 there.
                NetTopologySuite.Geometries.CoordinateList list1 = new NetTopologySuite.Geometries.CoordinateList
            {
                new NetTopologySuite.Geometries.Coordinate(5.50586048e06, 6.57707353e06),
                new NetTopologySuite.Geometries.Coordinate(5.50585893e06, 6.57707393e06),
                new NetTopologySuite.Geometries.Coordinate(5.50585856e06, 6.57707248e06),
                new NetTopologySuite.Geometries.Coordinate(5.50586011e06, 6.57707208e06),
                new NetTopologySuite.Geometries.Coordinate(5.50586048e06, 6.57707353e06)
            };

                // Uses the initializer form for id and srs, like the inline block geometries.
                return new Polygon()
                {
                    id = "GPL1PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347812_2019-10-29T23-09-58",
                    srs = "urn:ogc:def:crs:EPSG::2177",
                    exterior = new NetTopologySuite.Geometries.LineString(list1.ToArray())
                };
            }
        }
        /// <summary>
        /// Block with rodzajBloku nawis that spans a single level: the highest and lowest storey
        /// numbers are both 2, which is the top level of KondygnacjaNadziemna.
        /// </summary>
        public static FeatureBase Nawis
        {
            get
            {
                // The idIIP local id ends in …6b, between …6a of KondygnacjaNadziemna and …6c of
                // KondygnacjaPodziemna. oznaczenieBloku "72944" is still the last label, so the
                // two numberings follow different orders.
                return new EGB_BlokBudynku
                {
                
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "899b16d4-1fdd-4f02-8681-9bc0c7249b6b",new DateTime(2019, 10, 29, 23, 9, 58)),
                    startObiekt = new DateTime(2019, 10, 29, 23, 9, 58),
                    startWersjaObiekt = new DateTime(2019, 10, 29, 23, 9, 58),
                    geometria = geometriaNawisu,
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false),

                    oznaczenieBloku = "72944",
                    rodzajBloku = EGB_RodzajBloku.nawis,
                    numerNajwyzszejKondygnacji = 2,
                    numerNajnizszejKondygnacji = 2,
                    budynekZBlokiemBud = new Link("PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347812_2019-10-29T23-09-58", "simple", false),
                };
            }


        }


    }
}
