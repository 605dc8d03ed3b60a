/*
 * Supplies fixed sample records for an export. Every static getter builds a new, fully populated
 * object on each read, so a caller that edits the result never affects the next read. Records
 * point at one another through Link values whose href joins a namespace, a local identifier and a
 * version with underscores, the same shape IdentyfikatorIIP.ToString writes. Some of these links
 * resolve inside this class. The first boundary-point link in Dzialka carries the namespace and
 * local identifier of PunktGraniczny, and a person link in Malzenstwo carries those of
 * OsobaFizyczna. No getter needs another to be called first.
 */
using BDOT500.DataModel;
using System;
using System.Collections.Generic;
using GEOM = BDOT500.DataModel.Geometry;
using NetTopologySuite.Geometries;
using BDOT500.DataModel.EGIB;

namespace BDOT500.DataModel
{
    public partial class EGIB_SampleDataToExport
    {
        /// <summary>
        /// A closed ring of nine coordinates whose last point repeats the first, as
        /// NetTopologySuite's LinearRing requires. Dzialka reads geometriaDzialki, not this
        /// property, so editing these points does not change the parcel sample.
        /// </summary>
        public static Geometry.Polygon geometriaDzialki2
        {
            get
            {
                // The coordinate array, ring and polygon are all created again on every read, so
                // callers may modify the result freely.
                return new Geometry.Polygon(new LinearRing(new Coordinate[]{
            new Coordinate(5506311.43,6577163.02),
            new Coordinate(5506320.75,6577173.15),
            new Coordinate(5506203.22,6577254.85),
            new Coordinate(5506184.57,6577236.97),
            new Coordinate(5506175.22,6577228.12),
            new Coordinate(5506176.08,6577218.63),
            new Coordinate(5506179.42,6577200.48),
            new Coordinate(5506181.31,6577190.26),
            new Coordinate(5506311.43,6577163.02)
        }
                    ), "", "");
            }
        }
        public static FeatureBase Dzialka
        {
            get
            {

                // The parcel is returned typed as FeatureBase, so callers that need parcel members
                // must cast to EGB_DzialkaEwidencyjna. The IIP version and both start timestamps
                // hold the same instant. The land-use parts below sum to 0.01 + 0.04 + 0.03 = 0.08
                // ha, which equals poleEwidencyjne; keep the two in step when editing either.
                return (new EGB_DzialkaEwidencyjna()
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "4e2c58e8-787e-4c1d-9d86-da28ca69bf74", new DateTime(2019, 10, 24, 13, 9, 4)),
                    startObiekt = new DateTime(2019, 10, 24, 13, 9, 4),
                    startWersjaObiekt = new DateTime(2019, 10, 24, 13, 9, 4),
                    idDzialki = "241706_2.0001.1235/3",
                    dokladnoscReprezentacjiPola = EGB_ZapisPowDzialki.doklDoAra,
                    poleEwidencyjne = new Area(0.08,"ha"),
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_b0e08b2c-9036-41c2-99ed-afbacb87bc1a_2019-10-24T13-09-04"),
                    operatTechniczny2 = new List<Link>()
                    {
                        new Link("PL.PZGiK.5018.EGiB_f05e088b-9f78-4200-9bbe-8edec8f3c097_2019-04-15T17-09-09")
                    },
                    geometria = geometriaDzialki,
                    numerKW = new List<string>()
                    {
                        "BB1Z/00040528/7"
                    },
                    klasouzytek = new List<EGB_Klasouzytek>()
                    {
                        new EGB_Klasouzytek(){
                            // Each EGB_Klasouzytek pairs three enum codes with an area. The first
                            // two entries share OFU but differ in OZU and OZK. The last two share
                            // OZU and OZK but differ in OFU, so each code varies somewhere in the
                            // list.
                            OFU = EGB_OFU.gruntRolnyZadrzewionyIZakrzewiony,
                            OZU = EGB_OZU.gruntOrny,
                            OZK = EGB_OZK.IVb,
                            powierzchnia = new Area(0.01,"ha")
                        },
                        new EGB_Klasouzytek(){
                            OFU = EGB_OFU.gruntRolnyZadrzewionyIZakrzewiony,
                            OZU = EGB_OZU.pastwiskoTrwale,
                            OZK = EGB_OZK.IV,
                            powierzchnia = new Area(0.04,"ha"),
                        },
                        new EGB_Klasouzytek(){
                            OFU = EGB_OFU.gruntRolnyZabudowany,
                            OZU = EGB_OZU.pastwiskoTrwale,
                            OZK = EGB_OZK.IV,
                            powierzchnia = new Area(0.03,"ha"),
                        }
                    },
                    punktyGranicy = new List<Link>()
                    {
                        new Link("PL.PZGiK.5018.EGiB_00db8b9a-c5f3-4943-84dd-88d9ed59b4cf_2022-12-20T15-29-02"),
                        new Link("PL.PZGiK.5018.EGiB_12734203-9862-41f9-aff7-df87e825483b_2022-12-20T15-29-02"),
                        new Link("PL.PZGiK.5018.EGiB_4225a05b-1cfb-4f4e-88f6-d50060c3edd3_2022-12-20T15-29-02"),
                        new Link("PL.PZGiK.5018.EGiB_7630a32b-2719-4016-9bca-fe65441e28d0_2022-12-20T15-29-02"),
                        new Link("PL.PZGiK.5018.EGiB_40a2f252-71e5-4bf0-ab54-f11313380f0e_2022-12-20T15-29-02"),
                        new Link("PL.PZGiK.5018.EGiB_d7453d4b-0fb6-4a95-ac10-5c047965dee8_2022-12-20T15-29-02"),
                        new Link("PL.PZGiK.5018.EGiB_18f4efaa-6bdf-4c2e-af51-ef436e1716c5_2022-12-20T15-29-02"),
                        new Link("PL.PZGiK.5018.EGiB_927164f3-c3f9-42a4-9dc6-a35c684ef585_2022-12-20T15-29-02"),
                    },
                    JRG2 = new Link("PL.PZGiK.5018.EGiB_dd9e9577-8c0e-4eb9-953a-a423c5417d61_1994-04-19T11-29-16"),
                    lokalizacjaDzialki = new Link("PL.PZGiK.5018.EGiB_7ac26779-6728-49f3-a180-56ecf22600a5_1980-01-01T23-59-59"),
                });
            }
        }
        public static FeatureBase PunktGraniczny
        {
            get
            {
                // Its namespace and local identifier match the first href in
                // Dzialka.punktyGranicy. The point's identifier is that reference prefixed with
                // GP, and the CRS is given as an OGC URN for EPSG:2177. dokument2 holds one Link
                // built with the Link constructor's defaults.
                return new EGB_PunktGraniczny
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "00db8b9a-c5f3-4943-84dd-88d9ed59b4cf", new DateTime(2022, 12, 20, 15, 29, 2)),
                    idPunktu = "D.241706_2.0001.52881",
                    oznWMaterialeZrodlowym = "DA_2475",
                    numerOperatuTechnicznego="P.2417.2019.3230",
                    sposobPozyskania = EGB_SposobPozyskania.nieustalony,
                    spelnienieWarunkowDokladnosciowych = EGB_SpelnienieWarunkowDokladnosciowych.niespelnia,
                    rodzajStabilizacji = EGB_KodStabilizacji.brakInformacji,
                    operatTechniczny2 = new List<Link>()
                    {
                        new Link("PL.PZGiK.5018.EGiB_449efb9b-3403-4d82-90d8-1129e0790571_2024-12-03T07-50-41"),
                    },
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_53228117-6a70-4b76-bcbe-981ce06fa68b_2022-12-20T15-29-02"),
                    geometria = new Geometry.Point(new NetTopologySuite.Geometries.Point(5505882.39,6577152.48),"GPPL.PZGiK.5018.EGiB_00db8b9a-c5f3-4943-84dd-88d9ed59b4cf_2022-12-20T15-29-02","urn:ogc:def:crs:EPSG::2177"),
                    startObiekt = new DateTime(2022, 12, 20, 15, 29, 2),
                    startWersjaObiekt = new DateTime(2022, 12, 20, 15, 29, 2),
                    dokument2 = new List<Link>(){
                        new Link()
                    },

                };
            }
        }

        public static FeatureBase Etykieta
        {
            get
            {

                // Builds a presentation object with only kodObiektu set, then attaches one label
                // through Add, so the label travels inside the returned object. The label's angle
                // and justification are filled, so both optional values are exercised. The result
                // is typed as FeatureBase.
                EGB_PrezentacjaGraficzna result = new EGB_PrezentacjaGraficzna
                {
                    kodObiektu = "ABCD",

                };
                result.Add(new EGB_Etykieta()
                {
                    geometria = new Geometry.Point(5507866.27,6579430.33," GP2009867274","urn:ogc:def:crs:EPSG::2177"),
                    katObrotu = 1.23,
                    justyfikacja = 7,
                });
                return result;
            }
        }
        public static EGB_AdresNieruchomosci AdresNieruchomosci
        {
            get
            {
                // Returned with its concrete type rather than FeatureBase. The version and both
                // start times are one instant, and the point uses the GP-prefixed reference as its
                // id in EPSG:2177.
                return new EGB_AdresNieruchomosci
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "7a291783-ccd2-4346-9180-e06b4cf639a9", new DateTime(2019, 10, 29, 23, 4, 36)),
                    startObiekt = new DateTime(2019, 10, 29, 23, 4, 36),
                    startWersjaObiekt = new DateTime(2019, 10, 29, 23, 4, 36),
                    nazwaMiejscowosci = "Przykladowo",
                    idMiejscowosci = "0058821",
                    nazwaUlicy = "Testowa",
                    idNazwyUlicy = "16788",
                    numerPorzadkowy = "76",
                    geometria = new Geometry.Point(5505861,6577174.55, "GPPL.PZGiK.5018.EGiB_7a291783-ccd2-4346-9180-e06b4cf639a9_2019-10-29T23-04-36", "urn:ogc:def:crs:EPSG::2177"),
                };
            }
        }
        public static EGB_AdresPodmiotu AdresPodmiotu
        {
            get
            {
                // The start times differ from the IIP version instant, so this sample shows the
                // object start and the identifier version as independent values. Only country,
                // town and house number are filled.
                return new EGB_AdresPodmiotu
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "8cee2098-ac51-413b-b432-eb1205cb9dfd", new DateTime(2019, 10, 29, 23, 4, 36)),
                    startObiekt = new DateTime(1980, 1, 1, 0, 0, 0),
                    startWersjaObiekt = new DateTime(1980, 1, 1, 0, 0, 0),
                    kraj = "Polska",
                    miejscowosc = "Bielsko-Biała",
                    numerPorzadkowy = "1",
                };
            }
        }
        public static EGB_AdresStalegoPobytu AdresStalegoPobytu
        {
            get
            {
                // Carries identity and timing only. No address fields are set, which gives a
                // minimal record of this type.
                return new EGB_AdresStalegoPobytu
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "4aab56b7-7829-4c4a-8356-0bb2b70e9781", new DateTime(2019, 10, 29, 23, 4, 36)),
                    startObiekt = new DateTime(1980, 1, 1, 0, 0, 0),
                    startWersjaObiekt = new DateTime(1980, 1, 1, 0, 0, 0)
                };
            }
        }
        public static EGB_OsobaFizyczna OsobaFizyczna
        {
            get
            {
                // Its namespace and local identifier appear in Malzenstwo.osobaFizyczna3, which
                // ties the two samples together. The operatTechniczny2 href is the same one
                // PunktGraniczny uses.
                return new EGB_OsobaFizyczna
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "81de55c6-61f6-47cf-96b1-45b7faff365a", new DateTime(1994, 7, 7, 7, 12, 46)),
                    startObiekt = new DateTime(1994, 7, 7, 7, 12, 46),
                    startWersjaObiekt = new DateTime(1994, 7, 7, 7, 12, 46),
                    pierwszeImie = "Adam",
                    pierwszyCzlonNazwiska = "Przykladowy",
                    imieOjca = "Tomasz",
                    imieMatki = "Maria",
                    pesel = "0123456789",
                    plec = EGB_Plec.meska,
                    status = EGB_StatusPodmiotuEwid.osobaFizyczna,
                    operatTechniczny2 = new List<Link>()
                    {
                        new Link("PL.PZGiK.5018.EGiB_449efb9b-3403-4d82-90d8-1129e0790571_2024-12-03T07-50-41")
                    },
                    dokument2 = new List<Link>()
                    {
                        new Link()
                    }
                };
            }
        }
        public static FeatureBase Malzenstwo
        {
            get
            {
                // The identifier is passed as one combined string instead of the three-part form
                // used elsewhere. No start times are set here. The two Link fields point at the
                // two person records.
                return new EGB_Malzenstwo
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB_6c8615f8-e270-4c46-81de-dae5bfd44599_2006-11-30T15-27-06"),
                    osobaFizyczna2 = new Link("PL.PZGiK.5018.EGiB_e83549dc-65c5-45ef-a316-02027e525ae3_1994-07-07T07-12-48"),
                    osobaFizyczna3 = new Link("PL.PZGiK.5018.EGiB_81de55c6-61f6-47cf-96b1-45b7faff365a_1994-07-07T07-12-46"),
                    status = EGB_StatusPodmiotuEwid.malzenstwoObywateliPolskich,
                };
            }
        }
        public static FeatureBase Instytucja
        {
            get
            {
                // startObiekt is earlier than startWersjaObiekt. startWersjaObiekt equals the IIP
                // version instant and the timestamp inside podstawaUtworzeniaWersjiObiektu, so
                // this sample models an object that already has a later version.
                return new EGB_Instytucja
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "dd1b0f29-e387-405b-b5e4-0a23b6c552f8", new DateTime(2013, 1, 9, 9, 31, 49)),
                    startObiekt = new DateTime(2004, 7, 21, 12, 50, 6),
                    startWersjaObiekt = new DateTime(2013, 1, 9, 9, 31, 49),
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_35467602-710a-40f5-9554-ce7941551dd5_2013-01-09T09-31-49"),
                    nazwaPelna = "SKARB PAŃSTWA",
                    nazwaSkrocona = "SKARB PAŃSTWA",
                    regon = "072198049",
                    status = EGB_StatusPodmiotuEwid.osobaFizyczna,
                };
            }
        }
        public static FeatureBase UdzialWeWladaniu
        {
            get
            {
                // The share is stored as a numerator and a denominator. Here 1/1 gives the value
                // 1, the whole share. The denominator must stay non-zero if the fraction is
                // edited.
                return new EGB_UdzialWeWladaniu
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "9762882e-198e-4e68-8172-366394b49145", new DateTime(2005, 3, 23, 14, 25, 1)),
                    startObiekt = new DateTime(2005, 3, 23, 14, 25, 1),
                    startWersjaObiekt = new DateTime(2005, 3, 23, 14, 25, 1),
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_51919a7f-d2a7-40e2-803e-d6c71e22dea6_2005-03-23T14-25-01"),
                    rodzajWladania = EGB_RodzajWladania.gospodarzowanieZasobemNieruchomosciSPLubGmPowWoj,

                    licznikUlamkaOkreslajacegoWartoscUdzialu = 1,
                    mianownikUlamkaOkreslajacegoWartoscUdzialu = 1,
                };
            }
        }
        
        public static FeatureBase UdzialWeWlasnosci
        {
            get
            {
                // Also a 1/1 share. Its podstawaUtworzeniaWersjiObiektu href and all three
                // timestamps are identical to those of JednostkaRejestrowaGruntow.
                return new EGB_UdzialWeWlasnosci
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "ce1c7aed-ce80-4b16-9eb8-d41aa304d1a9", new DateTime(1994, 4, 19, 11, 29, 16)),
                    startObiekt = new DateTime(1994, 4, 19, 11, 29, 16),
                    startWersjaObiekt = new DateTime(1994, 4, 19, 11, 29, 16),
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_348d144d-4f32-4543-b2f9-14fc8a6d651a_1994-04-19T11-29-16"),
                    rodzajPrawa = EGB_RodzajPrawa.wladanieSamoistne,
                    licznikUlamkaOkreslajacegoWartoscUdzialu = 1,
                    mianownikUlamkaOkreslajacegoWartoscUdzialu = 1,
                };
            }
        }
        public static FeatureBase JednostkaRejestrowaGruntow
        {
            get
            {
                // lokalizacjaJRG uses the same href as Dzialka.lokalizacjaDzialki, so both samples
                // point at one location object.
                return new EGB_JednostkaRejestrowaGruntow
                {
                    idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "9f729c8c-18bb-4887-89d6-5b0b210c85a2", new DateTime(1994, 4, 19, 11, 29, 16)),
                    startObiekt = new DateTime(1994, 4, 19, 11, 29, 16),
                    startWersjaObiekt = new DateTime(1994, 4, 19, 11, 29, 16),
                    podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_348d144d-4f32-4543-b2f9-14fc8a6d651a_1994-04-19T11-29-16"),
                    idJednostkiRejestrowej = "241706_2.0001.G13",
                    grupaRejestrowa = EGB_GrupaRej.gminyIZwiazkiMiedzygminne,
                    lokalizacjaJRG = new Link("PL.PZGiK.5018.EGiB_7ac26779-6728-49f3-a180-56ecf22600a5_1980-01-01T23-59-59")
                };
            }
        }


        public static FeatureBase pg
        {
            get
            {
                // A sample from the OT side rather than EGiB: an OT_PrezentacjaGraficzna with a
                // plain id and a Link to the object it presents. Its labels are supplied as a
                // ready list rather than through Add.
                return new OT_PrezentacjaGraficzna()
                {
                    id = "ID-1430",
                    obiektPrzedstawiany = new Link("PL.PZGiK.1.BDOT500_E98F6A52-DB6B-4BAD-BFAE-A2E1276CAD6E_2023-05-08T11-57-50"),
                    etykiety = new List<Etykieta>()
                    {
                        new Etykieta()
                            {
                                // This point is in EPSG:2178, while every other point sample here
                                // uses EPSG:2177. Its id is the presentation id with a position
                                // suffix.
                                geometria = new Geometry.Point(5790684.935,7518312.715,"ID-1430-pos-1","urn:ogc:def:crs:EPSG::2178"),
                                justyfikacja=5,
                                katObrotu=0.0
                            }
                    }
                };
            }
        }
    }
}
