/*
 * Supplies one fixed sample cadastral unit for export. The two-polygon geometry is built once and
 * reused, while JednostkaEwidencyjna builds a new feature that carries that geometry along with a
 * fixed identifier, name, unit id and link.
 */
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using Coordinate = NetTopologySuite.Geometries.Coordinate;
using System;

namespace BDOT500.DataModel
{
	public partial class EGIB_SampleDataToExport
	{
		/// <summary>
		/// Built once when the type initializes, so every reader gets the same instance. The rings
		/// share the edge at x = 276282.03, and each ring closes by repeating its first coordinate.
		/// The first ring is a 22.01 by 102.85 rectangle.
		/// </summary>
		public static MultiSurface geometriaJednostkiEwidencyjnej { get; } = new MultiSurface() { Surfaces = { new Polygon(
			new NetTopologySuite.Geometries.LinearRing(new[] { new Coordinate(276304.04,621057.68), new Coordinate(276304.04,621160.53), new Coordinate(276282.03,621160.53), new Coordinate(276282.03,621057.68), new Coordinate(276304.04,621057.68) }))
			, new Polygon(new NetTopologySuite.Geometries.LinearRing(new[] { new Coordinate(276206.42,621057.68), new Coordinate(276282.03,621057.68), new Coordinate(276282.03,621160.53), new Coordinate(276206.42,621160.53), new Coordinate(276201.28,621130.33), new Coordinate(276201.57,621129.95), new Coordinate(276223.76,621100.69), new Coordinate(276229.28,621095.49), new Coordinate(276206.42,621063.17), new Coordinate(276206.42,621057.68) }))
			} };
		/// <summary>
		/// Each access creates a new feature, but all of them reference the same shared
		/// MultiSurface. The link text repeats the namespace and the verId timestamp, written with
		/// dashes instead of colons.
		/// </summary>
		public static FeatureBase JednostkaEwidencyjna => new EGB_JednostkaEwidencyjna()
		{
			idIIP = new EGB_IdentyfikatorIIP(
				nspace: "PL.PZGiK.5018.EGiB"
				, id: "97e1a573-942e-4d2a-a28d-a608ca994974"
				, verId: new DateTime(1980, 1, 1, 23, 59, 59)),
			nazwaWlasna = "Lipowa",
			idJednostkiEwid = "241706_2",
			multisurface = geometriaJednostkiEwidencyjnej,
			podstawaUtworzeniaWersjiObiektu = new Link("PL.PZGiK.5018.EGiB_e44f75f4-6999-4852-bafe-2659c5ed2200_1980-01-01T23-59-59", "simple", false)
		};
	}
}
