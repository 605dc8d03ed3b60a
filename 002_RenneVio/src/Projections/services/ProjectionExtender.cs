/*
 * Tells whether an EPSG code is in a fixed list of codes treated as having reversed X/Y order; any
 * other code gives false.
 */
using DotSpatial.Projections;

using System.Collections.Generic;

namespace RenneVio.Projections.services
{
	internal static class ProjectionExtender
	{
		public static bool IsReversedXY(int projection)
		{
			if (Reversed.Contains(projection))
				return true;
			return false;
		}
		static List<int> Reversed = new List<int>()
		{
			2176,//	EPSG:2176
			2177,//	EPSG:2177
			2178,//	EPSG:2178
			2179,//	EPSG:2179
			2180,//	EPSG:2180
			4326,//	EPSG:4326
		};


	}
}
