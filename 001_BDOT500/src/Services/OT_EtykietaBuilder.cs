/*
 * Builds a label from a SEPARATOR-delimited string or from a key/value map. Only geometria is
 * required, and it must deserialize to a Point_GML. The other fields are optional, and a field
 * that fails to parse is skipped.
 */
using System.Collections.Generic;
using BDOT500.GML.Geometry;
using BDOT500.DataModel;

namespace BDOT500.Services {
	public static class OT_EtykietaBuilder {
		public const char SEPARATOR = '|';

		internal static OT_Etykieta FromString(string DictData) {
			// The text is split on '|' and the pieces are passed to ExplodeData, which produces
			// the map the other overload reads.
			return FromString(FeatureFromStringsBuilder.ExplodeData(new List<string>(DictData.Split(SEPARATOR))));
		}
		internal static OT_Etykieta FromString(Dictionary<string, string> DictData) {
			// A missing geometria key throws KeyNotFoundException; a geometry that is not a
			// Point_GML makes the cast null, and reading Px then throws.
			var obj = new OT_Etykieta((GeometryToXmlStringSerializer
				.Deserialize(DictData["geometria"]) as Point_GML).Px);
			int resultI; double resultD;
			// TryParse uses the current culture, so whether "1.5" or "1,5" parses for the double
			// fields depends on the machine's settings.
			if (DictData.ContainsKey("justyfikacja") && int.TryParse(DictData["justyfikacja"], out resultI))
				obj.justyfikacja = resultI;
			if (DictData.ContainsKey("katObrotu") && double.TryParse(DictData["katObrotu"], out resultD))
				obj.katObrotu = resultD;
			{
				Geometry_GML odnosnik;
				if (DictData.ContainsKey("odnosnik")) {
					odnosnik = GeometryToXmlStringSerializer.Deserialize(DictData["odnosnik"]);
					if (odnosnik != null)
						obj.odnosnik = odnosnik.Geometry;
				}
			}
			if (DictData.ContainsKey("parametrPrzeskalowania") && double.TryParse(DictData["parametrPrzeskalowania"], out resultD))
				obj.parametrPrzeskalowania = (resultD);
			return obj;
		}
	}
}
