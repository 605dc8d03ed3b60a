/*
 * Property-grid wrappers for geodetic control points. The abstract base exposes the fields common
 * to every point, and the gravimetric, magnetic, horizontal and height subclasses add their own
 * fields and label. Each editable property reads straight from the wrapped feature, and its setter
 * writes the value into that feature and then calls Update with it. Attributes set the categories
 * and display names, so the grid groups the properties without extra code. Display names are built
 * by GetKod from a one-letter type code, the point class and the point number.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.OG;
using BDOT500.GUI.Views;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.OG
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class OG_OsnowaGeodezyjnaWrapperBase : FeatureWrapperBase
	{
		/// <summary>
		/// Casts the wrapped Feature on every access. It is null when the feature is not an
		/// OG_OsnowaGeodezyjna, and every property below would then throw a NullReferenceException.
		/// </summary>
		protected OG_OsnowaGeodezyjna osnowa => Feature as OG_OsnowaGeodezyjna;

		protected OG_OsnowaGeodezyjnaWrapperBase(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

		[Category("Osnowa")]
		[DisplayName("Numer punktu")]
		public string NumerPunktu { get => osnowa.NumerPunktu; set { osnowa.NumerPunktu = value; Update(osnowa); } }

		/// <summary>
		/// Has only a getter, so the grid shows the class read-only; it can be changed only through
		/// the feature itself.
		/// </summary>
		[Category("Osnowa")]
		[DisplayName("Klasa osnowy")]
		public KlasaOsnowy KlasaOsnowy => osnowa.KlasaOsnowy;

		[Category("Osnowa")]
		[DisplayName("Stan znaku")]
		public StanZnaku? StanZnaku { get => osnowa.StanZnaku; set { osnowa.StanZnaku = value; Update(osnowa); } }

		[Category("Osnowa")]
		[DisplayName("Typ stabilizacji")]
		public TypStabilizacji? TypStabilizacji { get => osnowa.TypStabilizacji; set { osnowa.TypStabilizacji = value; Update(osnowa); } }

		[Category("Osnowa")]
		[DisplayName("Błąd położenia")]
		public decimal? BladPolozenia { get => osnowa.BladPolozenia; set { osnowa.BladPolozenia = value; Update(osnowa); } }

		[Category("Wysokości")]
		[DisplayName("H PL-EVRF2007-NH")]
		public decimal? H_PLEVRF2007NH { get => osnowa.H_PLEVRF2007NH; set { osnowa.H_PLEVRF2007NH = value; Update(osnowa); } }

		[Category("Wysokości")]
		[DisplayName("Błąd H PL-EVRF2007-NH")]
		public decimal? MH_PLEVRF2007NH { get => osnowa.MH_PLEVRF2007NH; set { osnowa.MH_PLEVRF2007NH = value; Update(osnowa); } }

		[Category("Wysokości")]
		[DisplayName("H PL-KRON86-NH")]
		public decimal? H_PLKRON86NH { get => osnowa.H_PLKRON86NH; set { osnowa.H_PLKRON86NH = value; Update(osnowa); } }

		[Category("Wysokości")]
		[DisplayName("Błąd H PL-KRON86-NH")]
		public decimal? MH_PLKRON86NH { get => osnowa.MH_PLKRON86NH; set { osnowa.MH_PLKRON86NH = value; Update(osnowa); } }

		[Category("Osnowa")]
		[DisplayName("Opis topograficzny")]
		public string opisTopograficzny { get => osnowa.OpisTopograficzny; set { osnowa.OpisTopograficzny = value; Update(osnowa); } }

		/// <summary>
		/// The setter casts with as, so any value that is not a Point is stored as null before
		/// Update runs.
		/// </summary>
		[Category("Geometria")]
		[DisplayName("Położenie punktu")]
		[TypeConverter(typeof(GeometryConverter))]
		public GeometryBase Geometria { get => osnowa.Geometry; set { osnowa.Geometry = value as Point; Update(osnowa); } }

		/// <summary>
		/// Hidden from the grid; each subclass overrides it with its own group name.
		/// </summary>
		[Browsable(false)]
		public override string Category => "Osnowy geodezyjne";

		/// <summary>
		/// Builds the point code. Class value 0 gives OSS plus the type letter, e.g. G gives OSSG.
		/// Any other class gives OS, then the type letter, then the first character of the class's
		/// enum name, e.g. a member named Abc with type M gives OSMA. An enum value with no name
		/// gives its first digit instead.
		/// </summary>
		internal static string GetKod(string typ, KlasaOsnowy klasa)
		{
			return klasa == 0 ? "OSS" + typ : $"OS{typ}{klasa.ToString()[0]}";
		}
	}

	public class OG_OsnowaGrawimetrycznaWrapper : OG_OsnowaGeodezyjnaWrapperBase
	{
		/// <summary>
		/// Hides the base osnowa with the gravimetric type, so the properties below can reach
		/// fields the base type lacks. The cast gives null for any other feature type.
		/// </summary>
		private OG_OsnowaGrawimetryczna osnowa => Feature as OG_OsnowaGrawimetryczna;

		public OG_OsnowaGrawimetrycznaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

		[Category("Osnowa grawimetryczna")]
		[DisplayName("Przyspieszenie siły ciężkości")]
		[Description("Wartość przyspieszenia siły ciężkości")]
		public decimal? PrzyspieszenieGrawitacyjne {
			get => osnowa.PrzyspieszenieSilyCiezkosci;
			set { osnowa.PrzyspieszenieSilyCiezkosci = value; Update(osnowa); }
		}

		[Category("Osnowa grawimetryczna")]
		[DisplayName("Gradient pionowy przyspieszenia")]
		[Description("Gradient pionowy przyspieszenia siły ciężkości")]
		public decimal? GradientPrzyspieszenia {
			get => osnowa.GradientPrzyspieszenia;
			set { osnowa.GradientPrzyspieszenia = value; Update(osnowa); }
		}

		[Category("Osnowa grawimetryczna")]
		[DisplayName("Błąd przyspieszenia")]
		[Description("Błąd przyspieszenia siły ciężkości")]
		public decimal? BladPrzyspieszenia {
			get => osnowa.BladPrzyspieszenia;
			set { osnowa.BladPrzyspieszenia = value; Update(osnowa); }
		}

		/// <summary>
		/// Code plus point number, e.g. class 0 and point 12 give OSSG 12.
		/// </summary>
		public override string GetDisplayName() => GetKod("G", osnowa.KlasaOsnowy) + " " + NumerPunktu;

		public override string GetDescription() => "Osnowa grawimetryczna, punkt " + NumerPunktu;

		[Browsable(false)]
		public override string Category => "Osnowy grawimetryczne";
	}

	public class OG_OsnowaMagnetycznaWrapper : OG_OsnowaGeodezyjnaWrapperBase
	{
		/// <summary>
		/// Same narrowing as in the gravimetric wrapper, here to the magnetic type.
		/// </summary>
		private OG_OsnowaMagnetyczna osnowa => Feature as OG_OsnowaMagnetyczna;

		public OG_OsnowaMagnetycznaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

		[Category("Osnowa magnetyczna")]
		[DisplayName("Deklinacja magnetyczna")]
		[Description("Deklinacja magnetyczna [0.1 sekundy kątowej]")]
		public decimal? Deklinacja {
			get => osnowa.Deklinacja;
			set { osnowa.Deklinacja = value; Update(osnowa); }
		}

		[Category("Osnowa magnetyczna")]
		[DisplayName("Błąd deklinacji")]
		[Description("Błąd deklinacji magnetycznej [0.1 sekundy kątowej]")]
		public decimal? BladDeklinacji {
			get => osnowa.BladDeklinacji;
			set { osnowa.BladDeklinacji = value; Update(osnowa); }
		}

		[Category("Osnowa magnetyczna")]
		[DisplayName("Inklinacja magnetyczna")]
		[Description("Inklinacja magnetyczna [0.1 sekundy kątowej]")]
		public decimal? Inklinacja {
			get => osnowa.Inklinacja;
			set { osnowa.Inklinacja = value; Update(osnowa); }
		}

		[Category("Osnowa magnetyczna")]
		[DisplayName("Błąd inklinacji")]
		[Description("Błąd inklinacji magnetycznej [0.1 sekundy kątowej]")]
		public decimal? BladInklinacji {
			get => osnowa.BladInklinacji;
			set { osnowa.BladInklinacji = value; Update(osnowa); }
		}

		[Category("Osnowa magnetyczna")]
		[DisplayName("Natężenie magnetyczne")]
		[Description("Natężenie pola magnetycznego")]
		public decimal? NatezeniePola {
			get => osnowa.NatezeniePola;
			set { osnowa.NatezeniePola = value; Update(osnowa); }
		}

		[Category("Osnowa magnetyczna")]
		[DisplayName("Błąd natężenia")]
		[Description("Błąd wartości natężenia pola magnetycznego")]
		public decimal? BladNatezeniaPola {
			get => osnowa.BladNatezeniaPola;
			set { osnowa.BladNatezeniaPola = value; Update(osnowa); }
		}

		[Category("Osnowa magnetyczna")]
		[DisplayName("Epoka wyznaczenia")]
		[Description("Epoka wyznaczenia (rok dziesiętny)")]
		public decimal? EpokaWyznaczenia {
			get => osnowa.EpokaWyznaczenia;
			set { osnowa.EpokaWyznaczenia = value; Update(osnowa); }
		}

		/// <summary>
		/// Uses type letter M, e.g. class 0 and point 7 give OSSM 7.
		/// </summary>
		public override string GetDisplayName() => GetKod("M", osnowa.KlasaOsnowy) + " " + NumerPunktu;

		public override string GetDescription() => "Osnowa magnetyczna, punkt " + NumerPunktu;

		[Browsable(false)]
		public override string Category => "Osnowy magnetyczne";
	}

	public class OG_OsnowaPoziomaWrapper : OG_OsnowaGeodezyjnaWrapperBase
	{
		/// <summary>
		/// Named osnowaPozioma, so the inherited base osnowa stays visible, and GetDisplayName
		/// reads the class from it.
		/// </summary>
		private OG_OsnowaPozioma osnowaPozioma => Feature as OG_OsnowaPozioma;

		public OG_OsnowaPoziomaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

		/// <summary>
		/// The setter stores the zone as given, without checking it against the range in the
		/// description.
		/// </summary>
		[Category("Osnowa pozioma")]
		[DisplayName("Strefa układu 2000")]
		[Description("Numer strefy układu PL-2000 (5–8)")]
		public int? Strefa2000 {
			get => osnowaPozioma.Strefa2000;
			set { osnowaPozioma.Strefa2000 = value; Update(osnowaPozioma); }
		}

		/// <summary>
		/// ToString and GetDescription both show the zone; a null zone prints as empty text.
		/// </summary>
		public override string ToString() => $"Osnowa pozioma: {NumerPunktu} | Strefa 2000: {Strefa2000}";

		public override string GetDisplayName() => GetKod("P", osnowa.KlasaOsnowy) + " " + NumerPunktu;

		public override string GetDescription() => $"Osnowa pozioma, punkt {NumerPunktu}, strefa {Strefa2000}";

		[Browsable(false)]
		public override string Category => "Osnowy poziome";
	}

	/// <summary>
	/// Adds no fields of its own: the heights it needs are the base properties in the Wysokości
	/// category.
	/// </summary>
	public class OG_OsnowaWysokosciowaWrapper : OG_OsnowaGeodezyjnaWrapperBase
	{
		private OG_OsnowaWysokosciowa osnowa => Feature as OG_OsnowaWysokosciowa;

		public OG_OsnowaWysokosciowaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

		/// <summary>
		/// Type letter H, e.g. class 0 and point 3 give OSSH 3.
		/// </summary>
		public override string GetDisplayName() => GetKod("H", osnowa.KlasaOsnowy) + " " + NumerPunktu;

		public override string GetDescription() => "Osnowa wysokościowa, punkt " + NumerPunktu;

		[Browsable(false)]
		public override string Category => "Osnowy wysokościowe";
	}
}
