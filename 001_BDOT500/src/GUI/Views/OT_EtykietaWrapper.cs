/*
 * Shows one OT_Etykieta label in a property grid as an expandable object. Its geometry,
 * justification, rotation, leader and scale properties read and write the label's fields directly.
 * Geometry and leader are exposed as the general GeometryBase and expand as plain objects, without
 * narrowing the geometry to a point.
 */
using System.ComponentModel;
using BDOT500.DataModel;

namespace BDOT500.GUI.Views {
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class OT_EtykietaWrapper {
		private readonly OT_Etykieta _etykieta;

		public OT_EtykietaWrapper(OT_Etykieta etykieta) {
			_etykieta = etykieta;
		}

		[Category("Geometria")]
		[DisplayName("Geometria")]
		[Description("Geometria etykiety")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DataModel.Geometry.GeometryBase Geometria {
			// There is no cast, so any geometry kind stored on the label is shown and accepted as
			// is.
			get => _etykieta.geometria;
			set => _etykieta.geometria = value;
		}

		[Category("Tekst")]
		[DisplayName("Justyfikacja")]
		[Description("Justyfikacja tekstu etykiety")]
		public int? Justyfikacja {
			get => _etykieta.justyfikacja;
			set => _etykieta.justyfikacja = value;
		}

		[Category("Transformacja")]
		[DisplayName("Kąt obrotu")]
		[Description("Kąt obrotu etykiety")]
		public double? KatObrotu {
			get => _etykieta.katObrotu;
			set => _etykieta.katObrotu = value;
		}

		[Category("Geometria")]
		[DisplayName("Odnośnik")]
		[Description("Geometria odnośnika etykiety")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DataModel.Geometry.GeometryBase Odnosnik {
			get => _etykieta.odnosnik;
			set => _etykieta.odnosnik = value;
		}

		[Category("Transformacja")]
		[DisplayName("Parametr przeskalowania")]
		[Description("Współczynnik skalowania etykiety")]
		public double? ParametrPrzeskalowania {
			get => _etykieta.parametrPrzeskalowania;
			set => _etykieta.parametrPrzeskalowania = value;
		}

		public override string ToString() {
			// A null justification prints as -1 and a null rotation as 0, e.g. "Etykieta |
			// Justyfikacja: -1 | Kąt obrotu: 0".
			return $"Etykieta | Justyfikacja: {Justyfikacja ?? -1} | Kąt obrotu: {KatObrotu ?? 0}";
		}
	}
}
