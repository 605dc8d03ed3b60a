/*
 * Supplies fixed sample cadastral features for export: building blocks, objects permanently tied
 * to a building, a graphic presentation label and a parcel outline. Each static getter builds a
 * new object on every read, so a caller can change what it gets without affecting later reads or
 * other callers. Every geometry is tagged with the EPSG:2177 reference system. Each feature's
 * idIIP version time equals its startObiekt and startWersjaObiekt values. Features refer to
 * related records only through Link values that hold identifier strings, and nothing here checks
 * that those targets exist. Every polygon outline is closed by repeating its first coordinate as
 * the last one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;

using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
	public partial class EGIB_SampleDataToExport 
	{
		/// <summary>
		/// Building block of the through-passage kind. The property is typed as FeatureBase, so a
		/// caller needs a cast to EGB_BlokBudynku to read block fields such as oznaczenieBloku or
		/// the storey numbers.
		/// </summary>
		static public FeatureBase PrzejazdPrzezBudynek
        {
            // There is no backing field and no caching: each read runs the whole initializer again
            // and returns a distinct object.
            get
            {
				// The outline is a ring of five coordinates whose last one repeats the first,
				// (5505460.48, 6577073.53). exterior is a plain LineString rather than a
				// LinearRing, so that repeated point is the only thing keeping the ring closed.
				return new global::BDOT500.DataModel.EGIB.EGB_BlokBudynku
				        {
				        // Apart from this kind, the InnyRodzajBudynku sample differs only in the
				        // last character of its idIIP uuid, an outline shifted along the first
				        // axis and its oznaczenieBloku. Both blocks link to the same building
				        // through budynekZBlokiemBud.
				        rodzajBloku = global::BDOT500.DataModel.EGIB.EGB_RodzajBloku.przejazdPrzezBudynek
					,	idIIP = new global::BDOT500.DataModel.EGIB.EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "899b16d4-1fdd-4f02-8681-9bc0c7249b6e", new DateTime(2019, 10, 29, 23, 9, 58))
					,	startObiekt = new DateTime(2019, 10, 29, 23, 9, 58)
					,	startWersjaObiekt = new DateTime(2019, 10, 29, 23, 9, 58)
					,	geometria = new global::BDOT500.DataModel.Geometry.Polygon() { id = "GPL1PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347814_2019-10-29T23-09-58", srs = "urn:ogc:def:crs:EPSG::2177", exterior = new NetTopologySuite.Geometries.LineString(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5505460.48, 6577073.53), new NetTopologySuite.Geometries.Coordinate(5505458.93, 6577073.93), new NetTopologySuite.Geometries.Coordinate(5505458.56, 6577072.48), new NetTopologySuite.Geometries.Coordinate(5505460.11, 6577072.08), new NetTopologySuite.Geometries.Coordinate(5505460.48, 6577073.53) }.ToArray()) }
					,	podstawaUtworzeniaWersjiObiektu = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false)
					,	oznaczenieBloku = "72945"
					,	numerNajwyzszejKondygnacji = 0
					,	numerNajnizszejKondygnacji = 0
					,	budynekZBlokiemBud = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347812_2019-10-29T23-09-58", "simple", false)
				      };
            }
        }
		/// <summary>
		/// Building block of the "inny" kind, built the same way as PrzejazdPrzezBudynek so the two
		/// can be exported side by side.
		/// </summary>
		static public FeatureBase InnyRodzajBudynku
        {
            // As with the other getters, the returned object is new on each call.
            get
            {
				// The outline is the PrzejazdPrzezBudynek ring moved by −100 in the first
				// coordinate. For example, 5505460.48 becomes 5505360.48 while 6577073.53 stays
				// the same, so the first-coordinate ranges 5505458.56–5505460.48 and
				// 5505358.56–5505360.48 do not overlap.
				return new global::BDOT500.DataModel.EGIB.EGB_BlokBudynku
				        {
				        // Both storey numbers are 0 in both blocks, so the highest and lowest
				        // storey are equal.
				        rodzajBloku = global::BDOT500.DataModel.EGIB.EGB_RodzajBloku.inny
					,	idIIP = new global::BDOT500.DataModel.EGIB.EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "899b16d4-1fdd-4f02-8681-9bc0c7249b6f", new DateTime(2019, 10, 29, 23, 9, 58))
					,	startObiekt = new DateTime(2019, 10, 29, 23, 9, 58)
					,	startWersjaObiekt = new DateTime(2019, 10, 29, 23, 9, 58)
					,	geometria = new global::BDOT500.DataModel.Geometry.Polygon() { id = "GPL1PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347814_2019-10-29T23-09-58", srs = "urn:ogc:def:crs:EPSG::2177", exterior = new NetTopologySuite.Geometries.LineString(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5505360.48, 6577073.53), new NetTopologySuite.Geometries.Coordinate(5505358.93, 6577073.93), new NetTopologySuite.Geometries.Coordinate(5505358.56, 6577072.48), new NetTopologySuite.Geometries.Coordinate(5505360.11, 6577072.08), new NetTopologySuite.Geometries.Coordinate(5505360.48, 6577073.53) }.ToArray()) }
					,	podstawaUtworzeniaWersjiObiektu = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false)
					,	oznaczenieBloku = "72946"
					,	numerNajwyzszejKondygnacji = 0
					,	numerNajnizszejKondygnacji = 0
					,	budynekZBlokiemBud = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_eda3faf5-0bd8-4f90-8b3a-619f65347812_2019-10-29T23-09-58", "simple", false)
				      };
            }
        }
		/// <summary>
		/// The only tied-object sample with a point location instead of an area. Its identifier and
		/// start times also use a different timestamp from the later samples.
		/// </summary>
		static public FeatureBase Podpora
        {
            // The DateTime values are built without a DateTimeKind, so they are Unspecified and
            // carry no time-zone offset of their own.
            get
            {
				// Here the model's Point wrapper is filled through its Geometry property, which
				// holds a NetTopologySuite point, with id and srs set in the same initializer
				// instead of through a constructor.
				return new global::BDOT500.DataModel.EGIB.EGB_ObiektTrwaleZwiazanyZBudynkiem
				        {
				        // The geometry id is "GP" followed by the namespace, the idIIP uuid and
				        // its time written with hyphens in place of colons, the same layout the
				        // Link identifiers follow.
				        idIIP = new global::BDOT500.DataModel.EGIB.EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "f048ae0c-640f-41f4-beb7-c00e5be969f8", new DateTime(2019, 10, 29, 18, 58, 10))
					,	startObiekt = new DateTime(2019, 10, 29, 18, 58, 10)
					,	startWersjaObiekt = new DateTime(2019, 10, 29, 18, 58, 10)
					,	geometria = new global::BDOT500.DataModel.Geometry.Point() { Geometry = new NetTopologySuite.Geometries.Point(5507103.87, 6577984.91), id = "GPPL.PZGiK.5018.EGiB_f048ae0c-640f-41f4-beb7-c00e5be969f8_2019-10-29T18-58-10", srs = "urn:ogc:def:crs:EPSG::2177" }
					,	podstawaUtworzeniaWersjiObiektu = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false)
					,	rodzaj = global::BDOT500.DataModel.EGIB.EGB_RodzajObiektuZwiazanegoZBudynkiem.podpora
					,	budynekZElementamiZwiazanymi = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_817b751f-cd4c-4a2a-9b77-8758e2432895_2019-10-29T18-58-10", "simple", false)
				      };
            }
        }
		/// <summary>
		/// Ramp-for-disabled-people sample. Like every EGB_ObiektTrwaleZwiazanyZBudynkiem sample
		/// here, it points to one building through the same budynekZElementamiZwiazanymi link.
		/// </summary>
		static public FeatureBase PodjazdDlaOsóbNiepełnosprawnych
        {
            get
            {
				// From here on, polygons use the (id, srs) constructor and set only exterior in
				// the initializer. The idIIP uuids end ...740 down to ...734 and the geometry ids
				// run GPPL90378 down to GPPL90372, one step per property, which keeps each sample
				// distinct.
				return new global::BDOT500.DataModel.EGIB.EGB_ObiektTrwaleZwiazanyZBudynkiem
				        {rodzaj = global::BDOT500.DataModel.EGIB.EGB_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych
					,	idIIP = new global::BDOT500.DataModel.EGIB.EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "080fa23c-ed14-4c2a-b084-58db65413740", new DateTime(2023, 6, 23, 7, 53, 50))
					,	startObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	startWersjaObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	geometria = new global::BDOT500.DataModel.Geometry.Polygon("GPPL90378", "urn:ogc:def:crs:EPSG::2177") { exterior = new NetTopologySuite.Geometries.LineString(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5506216.55, 6577198.86), new NetTopologySuite.Geometries.Coordinate(5506219.79, 6577196.87), new NetTopologySuite.Geometries.Coordinate(5506220.84, 6577198.57), new NetTopologySuite.Geometries.Coordinate(5506217.6, 6577200.56), new NetTopologySuite.Geometries.Coordinate(5506216.55, 6577198.86) }.ToArray()) }
					,	podstawaUtworzeniaWersjiObiektu = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false)
					,	budynekZElementamiZwiazanymi = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_817b751f-cd4c-4a2a-9b77-8758e2432895_2019-10-29T18-58-10", "simple", false)
				      };
            }
        }
		/// <summary>
		/// Underground-entrance sample. Its outline has exactly the same five coordinates as
		/// PodjazdDlaOsóbNiepełnosprawnych, so both samples cover one footprint while keeping
		/// separate identifiers.
		/// </summary>
		static public FeatureBase WjazdDoPodziemia
        {
            get
            {
				// Only the kind, the uuid's last digits and the geometry id separate this
				// initializer from the previous one.
				return new global::BDOT500.DataModel.EGIB.EGB_ObiektTrwaleZwiazanyZBudynkiem
				        {rodzaj = global::BDOT500.DataModel.EGIB.EGB_RodzajObiektuZwiazanegoZBudynkiem.wjazdDoPodziemia
					,	idIIP = new global::BDOT500.DataModel.EGIB.EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "080fa23c-ed14-4c2a-b084-58db65413739", new DateTime(2023, 6, 23, 7, 53, 50))
					,	startObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	startWersjaObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	geometria = new global::BDOT500.DataModel.Geometry.Polygon("GPPL90377", "urn:ogc:def:crs:EPSG::2177") { exterior = new NetTopologySuite.Geometries.LineString(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5506216.55, 6577198.86), new NetTopologySuite.Geometries.Coordinate(5506219.79, 6577196.87), new NetTopologySuite.Geometries.Coordinate(5506220.84, 6577198.57), new NetTopologySuite.Geometries.Coordinate(5506217.6, 6577200.56), new NetTopologySuite.Geometries.Coordinate(5506216.55, 6577198.86) }.ToArray()) }
					,	podstawaUtworzeniaWersjiObiektu = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false)
					,	budynekZElementamiZwiazanymi = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_817b751f-cd4c-4a2a-9b77-8758e2432895_2019-10-29T18-58-10", "simple", false)
				      };
            }
        }
		/// <summary>
		/// Ramp sample. Its outline is the PodjazdDlaOsóbNiepełnosprawnych ring shifted by −100 in
		/// the first coordinate: 5506216.55 becomes 5506116.55, while the second coordinates stay
		/// 6577198.86, 6577196.87 and so on.
		/// </summary>
		static public FeatureBase Rampa
        {
            get
            {
				return new global::BDOT500.DataModel.EGIB.EGB_ObiektTrwaleZwiazanyZBudynkiem
				        {rodzaj = global::BDOT500.DataModel.EGIB.EGB_RodzajObiektuZwiazanegoZBudynkiem.rampa
					,	idIIP = new global::BDOT500.DataModel.EGIB.EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "080fa23c-ed14-4c2a-b084-58db65413738", new DateTime(2023, 6, 23, 7, 53, 50))
					,	startObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	startWersjaObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	geometria = new global::BDOT500.DataModel.Geometry.Polygon("GPPL90376", "urn:ogc:def:crs:EPSG::2177") { exterior = new NetTopologySuite.Geometries.LineString(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5506116.55, 6577198.86), new NetTopologySuite.Geometries.Coordinate(5506119.79, 6577196.87), new NetTopologySuite.Geometries.Coordinate(5506120.84, 6577198.57), new NetTopologySuite.Geometries.Coordinate(5506117.6, 6577200.56), new NetTopologySuite.Geometries.Coordinate(5506116.55, 6577198.86) }.ToArray()) }
					,	podstawaUtworzeniaWersjiObiektu = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false)
					,	budynekZElementamiZwiazanymi = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_817b751f-cd4c-4a2a-9b77-8758e2432895_2019-10-29T18-58-10", "simple", false)
				      };
            }
        }
		/// <summary>
		/// Windbreak-porch sample. Its outline is the same ring shifted by −200, so it starts at
		/// (5506016.55, 6577198.86).
		/// </summary>
		static public FeatureBase Wiatrolap
        {
            get
            {
				return new global::BDOT500.DataModel.EGIB.EGB_ObiektTrwaleZwiazanyZBudynkiem
				        {rodzaj = global::BDOT500.DataModel.EGIB.EGB_RodzajObiektuZwiazanegoZBudynkiem.wiatrolap
					,	idIIP = new global::BDOT500.DataModel.EGIB.EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "080fa23c-ed14-4c2a-b084-58db65413737", new DateTime(2023, 6, 23, 7, 53, 50))
					,	startObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	startWersjaObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	geometria = new global::BDOT500.DataModel.Geometry.Polygon("GPPL90375", "urn:ogc:def:crs:EPSG::2177") { exterior = new NetTopologySuite.Geometries.LineString(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5506016.55, 6577198.86), new NetTopologySuite.Geometries.Coordinate(5506019.79, 6577196.87), new NetTopologySuite.Geometries.Coordinate(5506020.84, 6577198.57), new NetTopologySuite.Geometries.Coordinate(5506017.6, 6577200.56), new NetTopologySuite.Geometries.Coordinate(5506016.55, 6577198.86) }.ToArray()) }
					,	podstawaUtworzeniaWersjiObiektu = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false)
					,	budynekZElementamiZwiazanymi = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_817b751f-cd4c-4a2a-9b77-8758e2432895_2019-10-29T18-58-10", "simple", false)
				      };
            }
        }
		/// <summary>
		/// Veranda sample of kind werandaGanek. Its coordinates are identical to the Wiatrolap
		/// ring, so the two outlines coincide.
		/// </summary>
		static public FeatureBase Weranda
        {
            get
            {
				// Because the outlines are the same, only rodzaj, the idIIP uuid and the geometry
				// id tell this object apart from Wiatrolap in an export.
				return new global::BDOT500.DataModel.EGIB.EGB_ObiektTrwaleZwiazanyZBudynkiem
				        {rodzaj = global::BDOT500.DataModel.EGIB.EGB_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek
					,	idIIP = new global::BDOT500.DataModel.EGIB.EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "080fa23c-ed14-4c2a-b084-58db65413736", new DateTime(2023, 6, 23, 7, 53, 50))
					,	startObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	startWersjaObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	geometria = new global::BDOT500.DataModel.Geometry.Polygon("GPPL90374", "urn:ogc:def:crs:EPSG::2177") { exterior = new NetTopologySuite.Geometries.LineString(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5506016.55, 6577198.86), new NetTopologySuite.Geometries.Coordinate(5506019.79, 6577196.87), new NetTopologySuite.Geometries.Coordinate(5506020.84, 6577198.57), new NetTopologySuite.Geometries.Coordinate(5506017.6, 6577200.56), new NetTopologySuite.Geometries.Coordinate(5506016.55, 6577198.86) }.ToArray()) }
					,	podstawaUtworzeniaWersjiObiektu = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false)
					,	budynekZElementamiZwiazanymi = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_817b751f-cd4c-4a2a-9b77-8758e2432895_2019-10-29T18-58-10", "simple", false)
				      };
            }
        }
		/// <summary>
		/// Terrace sample, shifted by −300 from the ramp-for-disabled-people ring to start at
		/// (5505916.55, 6577198.86). Setting rodzaj after the other fields makes no difference,
		/// since initializer assignments are independent here.
		/// </summary>
		static public FeatureBase Taras
        {
            get
            {
				return new global::BDOT500.DataModel.EGIB.EGB_ObiektTrwaleZwiazanyZBudynkiem
				        {idIIP = new global::BDOT500.DataModel.EGIB.EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "080fa23c-ed14-4c2a-b084-58db65413735", new DateTime(2023, 6, 23, 7, 53, 50))
					,	startObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	startWersjaObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	geometria = new global::BDOT500.DataModel.Geometry.Polygon("GPPL90373", "urn:ogc:def:crs:EPSG::2177") { exterior = new NetTopologySuite.Geometries.LineString(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5505916.55, 6577198.86), new NetTopologySuite.Geometries.Coordinate(5505919.79, 6577196.87), new NetTopologySuite.Geometries.Coordinate(5505920.84, 6577198.57), new NetTopologySuite.Geometries.Coordinate(5505917.6, 6577200.56), new NetTopologySuite.Geometries.Coordinate(5505916.55, 6577198.86) }.ToArray()) }
					,	podstawaUtworzeniaWersjiObiektu = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false)
					,	rodzaj = global::BDOT500.DataModel.EGIB.EGB_RodzajObiektuZwiazanegoZBudynkiem.taras
					,	budynekZElementamiZwiazanymi = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_817b751f-cd4c-4a2a-9b77-8758e2432895_2019-10-29T18-58-10", "simple", false)
				      };
            }
        }
		/// <summary>
		/// Stairs sample, shifted by −400 to start at (5505816.55, 6577198.86). It is the only
		/// sample that also fills poliliniaKierunkowa.
		/// </summary>
		static public FeatureBase Schody
        {
            get
            {
				// poliliniaKierunkowa is a Curve holding one two-point segment. The order of its
				// points gives its direction. Its midpoint is the ring's first vertex:
				// (5505818.53918168 + 5505814.56081832) / 2 = 5505816.55 and (6577202.10050247 +
				// 6577195.61949753) / 2 = 6577198.86. Both ends lie outside the ring's box of
				// 5505816.55–5505820.84 by 6577196.87–6577200.56.
				return new global::BDOT500.DataModel.EGIB.EGB_ObiektTrwaleZwiazanyZBudynkiem
				        {idIIP = new global::BDOT500.DataModel.EGIB.EGB_IdentyfikatorIIP("PL.PZGiK.5018.EGiB", "080fa23c-ed14-4c2a-b084-58db65413734", new DateTime(2023, 6, 23, 7, 53, 50))
					,	startObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	startWersjaObiekt = new DateTime(2023, 6, 23, 7, 53, 50)
					,	geometria = new global::BDOT500.DataModel.Geometry.Polygon("GPPL90372", "urn:ogc:def:crs:EPSG::2177") { exterior = new NetTopologySuite.Geometries.LineString(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5505816.55, 6577198.86), new NetTopologySuite.Geometries.Coordinate(5505819.79, 6577196.87), new NetTopologySuite.Geometries.Coordinate(5505820.84, 6577198.57), new NetTopologySuite.Geometries.Coordinate(5505817.6, 6577200.56), new NetTopologySuite.Geometries.Coordinate(5505816.55, 6577198.86) }.ToArray()) }
					,	poliliniaKierunkowa = new global::BDOT500.DataModel.Geometry.Curve("GPPK22556", "urn:ogc:def:crs:EPSG::2177") { Segments = new List<NetTopologySuite.Geometries.LineString>() { new NetTopologySuite.Geometries.LineString(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5505818.53918168, 6577202.10050247), new NetTopologySuite.Geometries.Coordinate(5505814.56081832, 6577195.61949753) }.ToArray()) } }
					,	podstawaUtworzeniaWersjiObiektu = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_b994b446-f2d7-4828-87e2-f91b9d08a9f9_2019-10-25T01-26-11", "simple", false)
					,	rodzaj = global::BDOT500.DataModel.EGIB.EGB_RodzajObiektuZwiazanegoZBudynkiem.schody
					,	budynekZElementamiZwiazanymi = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_817b751f-cd4c-4a2a-9b77-8758e2432895_2019-10-29T18-58-10", "simple", false)
				      };
            }
        }
		/// <summary>
		/// Graphic presentation with a single label for the object named in obiektPrzedstawiany. It
		/// is returned as the concrete EGB_PrezentacjaGraficzna type rather than FeatureBase.
		/// </summary>
		static public global::BDOT500.DataModel.EGIB.EGB_PrezentacjaGraficzna OpisDziałki
       {
            get
            {
				// "etykiety = { ... }" is a collection initializer without new. It calls Add on
				// the collection the property already returns, so it depends on
				// EGB_PrezentacjaGraficzna creating etykiety itself, and a null there would throw
				// NullReferenceException. The label point uses the (x, y, id, srs) constructor.
				return new global::BDOT500.DataModel.EGIB.EGB_PrezentacjaGraficzna
				        {obiektPrzedstawiany = new global::BDOT500.DataModel.Link("PL.PZGiK.5018.EGiB_7a7b4db3-0964-4997-8ca9-7030c5b14561_2024-11-18T12-14-13", "simple", false)
					,	id = "idPG.1372859631.1809662055", etykiety = { new global::BDOT500.DataModel.EGIB.EGB_Etykieta { justyfikacja = 7, katObrotu = 6.283185255, geometria = new global::BDOT500.DataModel.Geometry.Point(5507866.27, 6579430.33, "GP2009867274", "urn:ogc:def:crs:EPSG::2177") } }
				      };
            }
        }
		/// <summary>
		/// Parcel outline returned as a bare Polygon, with no feature wrapper, idIIP or links
		/// attached.
		/// </summary>
		static public global::BDOT500.DataModel.Geometry.Polygon geometriaDzialki
       {
            get
            {
				// Built with the (LinearRing, id, srs) constructor. NetTopologySuite's LinearRing
				// requires a closed ring, so the nine coordinates start and end at (5505892.67,
				// 6577165.97), and removing the final point would make construction throw.
				return new global::BDOT500.DataModel.Geometry.Polygon(new NetTopologySuite.Geometries.LinearRing(new List<NetTopologySuite.Geometries.Coordinate>() { new NetTopologySuite.Geometries.Coordinate(5505892.67, 6577165.97), new NetTopologySuite.Geometries.Coordinate(5505885.04, 6577154.09), new NetTopologySuite.Geometries.Coordinate(5505882.39, 6577152.48), new NetTopologySuite.Geometries.Coordinate(5505857.97, 6577183.2), new NetTopologySuite.Geometries.Coordinate(5505875.47, 6577192.64), new NetTopologySuite.Geometries.Coordinate(5505880.49, 6577199.36), new NetTopologySuite.Geometries.Coordinate(5505879.9, 6577193.95), new NetTopologySuite.Geometries.Coordinate(5505895.59, 6577171.7), new NetTopologySuite.Geometries.Coordinate(5505892.67, 6577165.97) }.ToArray()), "GP1PL.PZGiK.5018.EGiB_4e2c58e8-787e-4c1d-9d86-da28ca69bf74_2019-10-24T13-09-04", "urn:ogc:def:crs:EPSG::2177");
            }
        }
	}
}
