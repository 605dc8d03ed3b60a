/*
 * Exposes GESUT features to a property grid. Each wrapper class reads and writes fields of the
 * model object held in the inherited _obiekt through typed, attributed properties, and each
 * wrapper setter passes the changed object to the inherited Update. Each wrapper also builds the
 * labels returned by ToString and GetDisplayName from the current field values, turning enum
 * values into text through companion converters. The two EnumConverter subclasses map enum values
 * to "Znak - Opis" text and back through a static lookup table, using the enum name for values the
 * table lacks. A PropertyDescriptor presents a single element of a list of network kinds by its
 * index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;

namespace BDOT500.GUI.Views
{
	/// <summary>
	/// Wraps a GES_Rzedna, and ExpandableObjectConverter lets a property grid expand an instance to
	/// show the three elevation properties below.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GES_RzednaWrapper : GES_OgolnyObiektWrapper
	{
		/// <summary>
		/// Re-casts the inherited _obiekt on each access. With `as`, an object of another type
		/// yields null and the accessors below would throw, so the wrapper must be built over a
		/// GES_Rzedna.
		/// </summary>
		private GES_Rzedna rzedna => (_obiekt as GES_Rzedna);

		[Category("Rzędna")]
		[DisplayName("Rzędna górna")]
		[Description("Wartość rzędnej górnej")]
		[TypeConverter(typeof(DoubleNullableConverter))]
		public double? RzednaGory
		{
			get
			{
				return rzedna.rzednaGory;
			}
			// Writes straight into the model object and then hands that object to Update, the
			// write-then-Update pattern repeated by every wrapper setter in this file.
			set
			{
				rzedna.rzednaGory = value;
				Update(rzedna);
			}
		}

		[Category("Rzędna")]
		[DisplayName("Rzędna dolna")]
		[Description("Wartość rzędnej dolnej")]
		[TypeConverter(typeof(DoubleNullableConverter))]
		public double? RzednaDolu
		{
			get
			{
				return rzedna.rzednaDolu;
			}
			set
			{
				rzedna.rzednaDolu = value;
				Update(rzedna);
			}
		}

		[Category("Rzędna")]
		[DisplayName("Rzędna")]
		[Description("Wartość rzędnej")]
		[TypeConverter(typeof(DoubleNullableConverter))]
		public double? Rzedna
		{
			get
			{
				return rzedna.rzedna;
			}
			set
			{
				rzedna.rzedna = value;
				Update(rzedna);
			}
		}

		public GES_RzednaWrapper(KeyValuePair<string, FeatureBase> feature)
			: base(feature)
		{
		}

		/// <summary>
		/// Formats each nullable value with two decimals in the current culture, or with a "not
		/// set" phrase. For example, RzednaGory 12.5 with the other two null gives "Rzędna: Górna:
		/// 12.50, Dolna: nie ustawiona, Rzędna: nie ustawiona".
		/// </summary>
		public override string ToString()
		{
			string arg = ((!RzednaGory.HasValue) ? "Górna: nie ustawiona" : $"Górna: {RzednaGory.Value:F2}");
			string arg2 = ((!RzednaDolu.HasValue) ? "Dolna: nie ustawiona" : $"Dolna: {RzednaDolu.Value:F2}");
			string arg3 = ((!Rzedna.HasValue) ? "Rzędna: nie ustawiona" : $"Rzędna: {Rzedna.Value:F2}");
			return "Rzędna: " + arg + ", " + arg2 + ", " + arg3;
		}

		public override string GetDisplayName()
		{
			return "Rzędna";
		}

		public override string GetDescription()
		{
			return "Rzędna - obiekt reprezentujący współrzędne rzędne";
		}

		/// <summary>
		/// Browsable(false) keeps this override out of the property grid's rows.
		/// </summary>
		[Browsable(false)]
		public override string Category => "Rzędna";
	}
	/// <summary>
	/// Declares no editable properties of its own, so it relies on those inherited from
	/// GES_UrzadzenieZwiazaneZPrzewodamiWrapper and changes only the labels.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GES_UrzadzenieNiezidentyfikowaneWrapper : GES_UrzadzenieZwiazaneZPrzewodamiWrapper
	{
		private GES_UrzadzenieNiezidentyfikowane urzadzenieNiezident => (_obiekt as GES_UrzadzenieNiezidentyfikowane);

		public GES_UrzadzenieNiezidentyfikowaneWrapper(KeyValuePair<string, FeatureBase> feature)
			: base(feature)
		{
		}

		/// <summary>
		/// Reads the shape through the base class's urzadzenie accessor. When a shape is set, its
		/// sign is appended after " | ", and otherwise the label is the bare type name.
		/// </summary>
		public override string ToString()
		{
			string arg = ((!base.urzadzenie.ksztaltUrzadzenia.HasValue) ? "" : (" | " + GES_KsztaltUrzadzConverter.GetZnak(base.urzadzenie.ksztaltUrzadzenia.Value)));
			return "Urządzenie niezidentyfikowane" + arg;
		}

		public override string GetDisplayName()
		{
			return "Urządzenie niezidentyfikowane";
		}

		public override string GetDescription()
		{
			return "Urządzenie niezidentyfikowane";
		}

		[Browsable(false)]
		public override string Category => "Urządzenie niezidentyfikowane";
	}
	/// <summary>
	/// Wraps a GES_UrzadzeniaTowarzyszaceLiniowe with an editable kind, network list, diameter, two
	/// dimensions and geometry, all under one category except the geometry.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GES_UrzadzeniaTowarzyszaceLinioweWrapper : GES_ObiektGESUTWrapperBase
	{
		private GES_UrzadzeniaTowarzyszaceLiniowe urzadzenie => (_obiekt as GES_UrzadzeniaTowarzyszaceLiniowe);

		[Category("Urządzenie towarzyszące liniowe")]
		[DisplayName("Rodzaj urządzenia")]
		[Description("Rodzaj urządzenia towarzyszącego liniowego")]
		[TypeConverter(typeof(GES_RodzUrzadTowLinioweConverter))]
		public GES_RodzUrzadzTowLiniowe RodzajUrzadzenia
		{
			get
			{
				return urzadzenie.rodzajUrzadzenia;
			}
			set
			{
				urzadzenie.rodzajUrzadzenia = value;
				Update(urzadzenie);
			}
		}

		/// <summary>
		/// Returns and replaces the model's list object itself. Element edits made inside the list
		/// don't pass through this setter, so Update runs here only when a whole list is assigned.
		/// </summary>
		[Category("Urządzenie towarzyszące liniowe")]
		[DisplayName("Rodzaj sieci")]
		[Description("Lista rodzajów sieci")]
		[TypeConverter(typeof(GES_RodzajSieciListConverter))]
		public List<GES_RodzajSieci> RodzajSieci
		{
			get
			{
				return urzadzenie.rodzajSieci;
			}
			set
			{
				urzadzenie.rodzajSieci = value;
				Update(urzadzenie);
			}
		}

		[Category("Urządzenie towarzyszące liniowe")]
		[DisplayName("Średnica [mm]")]
		[Description("Średnica w milimetrach")]
		public int? Srednica
		{
			get
			{
				return urzadzenie.srednica;
			}
			set
			{
				urzadzenie.srednica = value;
				Update(urzadzenie);
			}
		}

		[Category("Urządzenie towarzyszące liniowe")]
		[DisplayName("Wymiar poziomy [mm]")]
		[Description("Wymiar poziomy w milimetrach")]
		public int? WymiarPoziomy
		{
			get
			{
				return urzadzenie.wymiarPoziomy;
			}
			set
			{
				urzadzenie.wymiarPoziomy = value;
				Update(urzadzenie);
			}
		}

		[Category("Urządzenie towarzyszące liniowe")]
		[DisplayName("Wymiar pionowy [mm]")]
		[Description("Wymiar pionowy w milimetrach")]
		public int? WymiarPionowy
		{
			get
			{
				return urzadzenie.wymiarPionowy;
			}
			set
			{
				urzadzenie.wymiarPionowy = value;
				Update(urzadzenie);
			}
		}

		[Category("Geometria")]
		[DisplayName("Geometria")]
		[Description("Geometria urządzenia")]
		[TypeConverter(typeof(GeometryConverter))]
		public GeometryBase Geometria
		{
			get
			{
				return urzadzenie.geometria;
			}
			// Like every other setter in this class, this one calls Update, so a
			// geometry change is propagated the same way the other edits are.
			set
			{
				urzadzenie.geometria = value;
				Update(urzadzenie);
			}
		}

		public GES_UrzadzeniaTowarzyszaceLinioweWrapper(KeyValuePair<string, FeatureBase> feature)
			: base(feature)
		{
		}

		/// <summary>
		/// Joins the kind's description, the dimension text and, when the network list has at least
		/// one entry, a count. A null or empty list adds nothing, because the null-conditional
		/// Count comparison is then false. For example, diameter 110 and two network kinds put
		/// "Ø110mm | Sieci: 2" after the description.
		/// </summary>
		public override string ToString()
		{
			string text = GES_RodzUrzadTowLinioweConverter.GetOpis(urzadzenie.rodzajUrzadzenia);
			string text2 = GetWymiaryDisplay();
			string text3 = ((urzadzenie.rodzajSieci?.Count > 0) ? $" | Sieci: {urzadzenie.rodzajSieci.Count}" : "");
			return "Urządzenie towarzyszące liniowe: " + text + text2 + text3;
		}

		/// <summary>
		/// Inserts a space only when GetWymiaryDisplay returns text, so an element with no
		/// dimensions is labelled by its kind's description alone.
		/// </summary>
		public override string GetDisplayName()
		{
			string opis = GES_RodzUrzadTowLinioweConverter.GetOpis(urzadzenie.rodzajUrzadzenia);
			string wymiaryDisplay = GetWymiaryDisplay();
			if (!string.IsNullOrEmpty(wymiaryDisplay))
			{
				return opis + " " + wymiaryDisplay;
			}
			return opis;
		}

		public override string GetDescription()
		{
			return "Urządzenie towarzyszące liniowe";
		}

		[Browsable(false)]
		public override string Category => "Urządzenie towarzyszące liniowe";

		/// <summary>
		/// Chooses one dimension format by priority. Diameter wins even when both other dimensions
		/// are set, then both dimensions as horizontal x vertical, then either one alone. For
		/// example, srednica 110 gives "Ø110mm". With srednica null, poziomy 800 and pionowy 600
		/// give "800x600mm", pionowy 600 alone gives "h=600mm", and nothing set gives an empty
		/// string.
		/// </summary>
		private string GetWymiaryDisplay()
		{
			if (urzadzenie.srednica.HasValue)
			{
				return $"Ø{urzadzenie.srednica}mm";
			}
			if (urzadzenie.wymiarPionowy.HasValue && urzadzenie.wymiarPoziomy.HasValue)
			{
				return $"{urzadzenie.wymiarPoziomy}x{urzadzenie.wymiarPionowy}mm";
			}
			if (urzadzenie.wymiarPionowy.HasValue)
			{
				return $"h={urzadzenie.wymiarPionowy}mm";
			}
			if (urzadzenie.wymiarPoziomy.HasValue)
			{
				return $"w={urzadzenie.wymiarPoziomy}mm";
			}
			return "";
		}
	}
	/// <summary>
	/// Converts GES_RodzUrzadzTowLiniowe values to and from the text shown in the property grid,
	/// and provides the static lookups used by the wrapper labels.
	/// </summary>
	public class GES_RodzUrzadTowLinioweConverter : EnumConverter
	{
		/// <summary>
		/// Maps each kind to its sign and description. Get, GetZnak and GetOpis render a kind that
		/// has no entry by its enum name.
		/// </summary>
		private static Dictionary<GES_RodzUrzadzTowLiniowe, (string Znak, string Opis)> descriptions = new Dictionary<GES_RodzUrzadzTowLiniowe, (string Znak, string Opis)>();

		public GES_RodzUrzadTowLinioweConverter(Type type)
			: base(type)
		{
		}

		/// <summary>
		/// Handles only string output: null becomes an empty string and an enum value becomes Get's
		/// "Znak - Opis" text. Any other target type or value goes to EnumConverter.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if ((object)destinationType == typeof(string))
			{
				if (value == null)
				{
					return string.Empty;
				}
				if (value is GES_RodzUrzadzTowLiniowe rodzaj)
				{
					return Get(rodzaj);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Tries three matches in order: the full Get text exactly, then the sign alone ignoring
		/// case, then the enum member name ignoring case. The first hit wins, so a sign equal to
		/// another member's name resolves to the member owning that sign. Blank or whitespace text
		/// returns null, and text matching nothing falls through to EnumConverter.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string text)
			{
				if (string.IsNullOrWhiteSpace(text))
				{
					return null;
				}
				foreach (KeyValuePair<GES_RodzUrzadzTowLiniowe, (string, string)> description in descriptions)
				{
					if (Get(description.Key) == text)
					{
						return description.Key;
					}
				}
				foreach (KeyValuePair<GES_RodzUrzadzTowLiniowe, (string, string)> description2 in descriptions)
				{
					if (description2.Value.Item1.Equals(text, StringComparison.OrdinalIgnoreCase))
					{
						return description2.Key;
					}
				}
				if (Enum.TryParse<GES_RodzUrzadzTowLiniowe>(text, ignoreCase: true, out var result))
				{
					return result;
				}
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if ((object)sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Returning true makes the grid offer only the drop-down of standard values instead of
		/// free text entry.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Lists every member of the enum, whether or not it has an entry in the descriptions
		/// table, and each is displayed through ConvertTo.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(Enum.GetValues(typeof(GES_RodzUrzadzTowLiniowe)));
		}

		/// <summary>
		/// For a kind whose entry holds sign "A" and description "B", this returns "A - B", the
		/// same string ConvertFrom tries to match first.
		/// </summary>
		internal static string Get(GES_RodzUrzadzTowLiniowe rodzaj)
		{
			if (!descriptions.ContainsKey(rodzaj))
			{
				return rodzaj.ToString();
			}
			return descriptions[rodzaj].Item1 + " - " + descriptions[rodzaj].Item2;
		}

		internal static string GetZnak(GES_RodzUrzadzTowLiniowe rodzaj)
		{
			if (!descriptions.ContainsKey(rodzaj))
			{
				return rodzaj.ToString();
			}
			return descriptions[rodzaj].Item1;
		}

		internal static string GetOpis(GES_RodzUrzadzTowLiniowe rodzaj)
		{
			if (!descriptions.ContainsKey(rodzaj))
			{
				return rodzaj.ToString();
			}
			return descriptions[rodzaj].Item2;
		}
	}
	/// <summary>
	/// Presents one element of a GES_RodzajSieci list as its own grid row, addressed by position.
	/// The list reference is held, so reads and writes act on that same list object.
	/// </summary>
	internal class GES_RodzajSieciPropertyDescriptor : PropertyDescriptor
	{
		private List<GES_RodzajSieci> _lista;

		private int _index;

		/// <summary>
		/// Numbers rows from one for display, while the stored index and the name passed to the
		/// base constructor are zero-based. Index 0 shows "Rodzaj sieci [1]" under the name
		/// "RodzajSieci_0".
		/// </summary>
		public override string DisplayName => $"Rodzaj sieci [{_index + 1}]";

		public override string Description => $"Rodzaj sieci {_index + 1}";

		public override Type ComponentType => typeof(List<GES_RodzajSieci>);

		public override bool IsReadOnly => false;

		public override Type PropertyType => typeof(GES_RodzajSieci);

		public override string Category => "Rodzaje sieci";

		/// <summary>
		/// Builds a fresh converter on each access through the parameterless constructor, which
		/// fixes the enum type to GES_RodzajSieci.
		/// </summary>
		public override TypeConverter Converter => new GES_RodzajSieciConverter();

		public GES_RodzajSieciPropertyDescriptor(List<GES_RodzajSieci> lista, int index)
			: base($"RodzajSieci_{index}", null)
		{
			_lista = lista;
			_index = index;
		}

		public override bool CanResetValue(object component)
		{
			return false;
		}

		/// <summary>
		/// Ignores the component argument and reads from the held list. An index outside the list,
		/// for example after the list shrank, yields null instead of throwing.
		/// </summary>
		public override object GetValue(object component)
		{
			if (_index >= 0 && _index < _lista.Count)
			{
				return _lista[_index];
			}
			return null;
		}

		public override void ResetValue(object component)
		{
		}

		/// <summary>
		/// Writes only when the index is still in range and the value is a GES_RodzajSieci, and
		/// ignores anything else, including null. The element is written directly into the list and
		/// doesn't go through the wrapper's RodzajSieci setter.
		/// </summary>
		public override void SetValue(object component, object value)
		{
			if (_index >= 0 && _index < _lista.Count && value is GES_RodzajSieci rodzaj)
			{
				_lista[_index] = rodzaj;
			}
		}

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}
	}
	/// <summary>
	/// Applies the same conversion scheme as GES_RodzUrzadTowLinioweConverter to GES_RodzajSieci,
	/// with its own table. The extra parameterless constructor lets the property descriptor create
	/// it without passing the type.
	/// </summary>
	public class GES_RodzajSieciConverter : EnumConverter
	{
		private static Dictionary<GES_RodzajSieci, (string Znak, string Opis)> descriptions = new Dictionary<GES_RodzajSieci, (string Znak, string Opis)>();

		public GES_RodzajSieciConverter(Type type)
			: base(type)
		{
		}

		public GES_RodzajSieciConverter()
			: base(typeof(GES_RodzajSieci))
		{
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if ((object)destinationType == typeof(string))
			{
				if (value == null)
				{
					return string.Empty;
				}
				if (value is GES_RodzajSieci rodzaj)
				{
					return Get(rodzaj);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Matches in the same order as the other converter: the full "Znak - Opis" text, then the
		/// sign ignoring case, then the enum name ignoring case. Blank text gives null.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string text)
			{
				if (string.IsNullOrWhiteSpace(text))
				{
					return null;
				}
				foreach (KeyValuePair<GES_RodzajSieci, (string, string)> description in descriptions)
				{
					if (Get(description.Key) == text)
					{
						return description.Key;
					}
				}
				foreach (KeyValuePair<GES_RodzajSieci, (string, string)> description2 in descriptions)
				{
					if (description2.Value.Item1.Equals(text, StringComparison.OrdinalIgnoreCase))
					{
						return description2.Key;
					}
				}
				if (Enum.TryParse<GES_RodzajSieci>(text, ignoreCase: true, out var result))
				{
					return result;
				}
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if ((object)sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(Enum.GetValues(typeof(GES_RodzajSieci)));
		}

		internal static string Get(GES_RodzajSieci rodzaj)
		{
			if (!descriptions.ContainsKey(rodzaj))
			{
				return rodzaj.ToString();
			}
			return descriptions[rodzaj].Item1 + " - " + descriptions[rodzaj].Item2;
		}

		internal static string GetZnak(GES_RodzajSieci rodzaj)
		{
			if (!descriptions.ContainsKey(rodzaj))
			{
				return rodzaj.ToString();
			}
			return descriptions[rodzaj].Item1;
		}

		internal static string GetOpis(GES_RodzajSieci rodzaj)
		{
			if (!descriptions.ContainsKey(rodzaj))
			{
				return rodzaj.ToString();
			}
			return descriptions[rodzaj].Item2;
		}
	}
	/// <summary>
	/// Specializes IdentyfikatorIIPWrapper for GES identifiers, passing null as the base
	/// constructor's second argument, and is displayed through EGB_IdentyfikatorIIPConverter.
	/// </summary>
	[TypeConverter(typeof(EGB_IdentyfikatorIIPConverter))]
	public class GES_IdentyfikatorIIPWrapper : IdentyfikatorIIPWrapper
	{
		public GES_IdentyfikatorIIPWrapper(GES_IdentyfikatorIIP identyfikator)
			: base(identyfikator, null)
		{
		}
	}
	/// <summary>
	/// Extends the conduit wrapper with a heating-specific type and diameter, and its labels also
	/// draw on the inherited przewod's function and route.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GES_PrzewodCieplowniczyWrapper : GES_PrzewodWrapper
	{
		private GES_PrzewodCieplowniczy przewodCieplowniczy => (_obiekt as GES_PrzewodCieplowniczy);

		[Category("Przewód ciepłowniczy")]
		[DisplayName("Typ przewodu")]
		[Description("Typ przewodu ciepłowniczego (wysokiego/niskiego parametru ciepła)")]
		[TypeConverter(typeof(GES_TypSUCPConverter))]
		public GES_TypSUCP? TypPrzewodu
		{
			get
			{
				return przewodCieplowniczy.typPrzewodu;
			}
			set
			{
				przewodCieplowniczy.typPrzewodu = value;
				Update(przewodCieplowniczy);
			}
		}

		[Category("Przewód ciepłowniczy")]
		[DisplayName("Średnica [mm]")]
		[Description("Średnica przewodu w milimetrach")]
		public int? Srednica
		{
			get
			{
				return przewodCieplowniczy.srednica;
			}
			set
			{
				przewodCieplowniczy.srednica = value;
				Update(przewodCieplowniczy);
			}
		}

		public GES_PrzewodCieplowniczyWrapper(KeyValuePair<string, FeatureBase> feature)
			: base(feature)
		{
		}

		/// <summary>
		/// Shows an unset type and diameter as "?" and "Ø?", while an unset function or route is
		/// omitted. The function and route signs are joined with no separator. For example, no
		/// values set gives "Przewód ciepłowniczy: ? | Ø? | ".
		/// </summary>
		public override string ToString()
		{
			string arg = (przewodCieplowniczy.typPrzewodu.HasValue ? GES_TypSUCPConverter.GetZnak(przewodCieplowniczy.typPrzewodu.Value) : "?");
			string arg2 = (przewodCieplowniczy.srednica.HasValue ? $"Ø{przewodCieplowniczy.srednica}mm" : "Ø?");
			string arg3 = (base.przewod.funkcja.HasValue ? GES_FunkcjaConverter.GetZnak(base.przewod.funkcja.Value) : "");
			string arg4 = (base.przewod.przebieg.HasValue ? GES_PrzebiegConverter.GetZnak(base.przewod.przebieg.Value) : "");
			return "Przewód ciepłowniczy: " + arg + " | " + arg2 + " | " + arg3 + arg4;
		}

		/// <summary>
		/// Uses the type's description, or the generic name when no type is set, followed by the
		/// diameter without a unit. For example, srednica 150 with no type gives "Przewód
		/// ciepłowniczy Ø150".
		/// </summary>
		public override string GetDisplayName()
		{
			string text = (przewodCieplowniczy.typPrzewodu.HasValue ? GES_TypSUCPConverter.GetOpis(przewodCieplowniczy.typPrzewodu.Value) : "Przewód ciepłowniczy");
			string text2 = (przewodCieplowniczy.srednica.HasValue ? $" Ø{przewodCieplowniczy.srednica}" : "");
			return text + text2;
		}

		public override string GetDescription()
		{
			return "Przewód ciepłowniczy";
		}

		[Browsable(false)]
		public override string Category => "Przewód ciepłowniczy";
	}
}
