/*
 * Wraps utility conduit features for a property grid and supplies the type converters that display
 * them. The abstract wrapper exposes the function, routing, elevation list and geometry that all
 * conduits share, and three subclasses add their own fields and build short and display labels.
 * Every setter writes to the wrapped model object and then calls Update with it. Three enum
 * converters map each value to "code - label" text and back, and each offers null plus every value
 * as a closed dropdown. The elevation list converter expands a list into read-only rows, one per
 * element, and formats each element through the elevation converter.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace BDOT500.GUI.Views
{
    // ==================== WRAPPERY DLA PRZEWODNIKÓW ====================

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class GES_PrzewodWrapper : GES_ObiektGESUTWrapperBase
    {
        /// <summary>
        /// Casts the object held by the base wrapper. The as-cast gives null for any other feature
        /// type, so every accessor below assumes the wrapper was built around a GES_Przewod or a
        /// subclass of it, and would throw NullReferenceException otherwise.
        /// </summary>
        protected GES_Przewod przewod => _obiekt as GES_Przewod;

        /// <summary>
        /// Hands the keyed feature to the base wrapper, which stores it in _obiekt for the cast
        /// properties to read.
        /// </summary>
        public GES_PrzewodWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        /// <summary>
        /// The TypeConverter attribute makes the grid show and parse this nullable enum through
        /// GES_FunkcjaConverter instead of with the default enum names.
        /// </summary>
        [Category("Przewód")]
        [DisplayName("Funkcja")]
        [Description("Funkcja przewodu (główny/przyłącze)")]
        [TypeConverter(typeof(GES_FunkcjaConverter))]
        public GES_Funkcja? Funkcja
        {
            get => przewod.funkcja;
            // Update is called after each change so the change is passed on from the wrapper.
            set { przewod.funkcja = value; Update(przewod); }
        }

        /// <summary>
        /// Routing is nullable like the function, and it is shown and parsed through
        /// GES_PrzebiegConverter.
        /// </summary>
        [Category("Przewód")]
        [DisplayName("Przebieg")]
        [Description("Przebieg przewodu (podziemny/naziemny/nadziemny)")]
        [TypeConverter(typeof(GES_PrzebiegConverter))]
        public GES_Przebieg? Przebieg
        {
            get => przewod.przebieg;
            set { przewod.przebieg = value; Update(przewod); }
        }

        /// <summary>
        /// The getter returns the model's own list object, so the rows that GES_RzednaListConverter
        /// builds read the same list the model holds. The setter replaces that list outright.
        /// </summary>
        [Category("Rzędne")]
        [DisplayName("Rzędne obiektu")]
        [Description("Lista rzędnych przewodu")]
        [TypeConverter(typeof(GES_RzednaListConverter))]
        public List<GES_Rzedna> RzednaObiektu
        {
            get => przewod.rzednaObiektu;
            set { przewod.rzednaObiektu = value; Update(przewod); }
        }

        /// <summary>
        /// The geometry is displayed through GeometryConverter, and the setter replaces the model's
        /// geometry reference.
        /// </summary>
        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria urządzenia")]
        [TypeConverter(typeof(GeometryConverter))]
        public GeometryBase Geometria
        {
            get => przewod.geometria;
            // Like the other setters, Update is called here.
            set { przewod.geometria = value; Update(przewod); }
        }
    }

    // ==================== PRZEWODY WODOCIĄGOWE ====================

    public class GES_TypSUWPConverter : EnumConverter
    {
        /// <summary>
        /// Maps each enum value to a one-letter code and a label. Get joins them as "code - label",
        /// so ogolny gives "o - Ogólny". A value without an entry falls back to its enum name.
        /// </summary>
        private static Dictionary<GES_TypSUWP, (string znak, string opis)> descriptions = new Dictionary<GES_TypSUWP, (string, string)>
        {
            { GES_TypSUWP.ogolny, ("o", "Ogólny") },
            { GES_TypSUWP.lokalny, ("l", "Lokalny") }
        };

        /// <summary>
        /// The base EnumConverter keeps the type passed in and uses it for the conversions this
        /// class defers to it.
        /// </summary>
        public GES_TypSUWPConverter(Type type) : base(type) { }

        /// <summary>
        /// Null becomes an empty string, so an unset nullable value shows as blank. An enum value
        /// becomes its "code - label" text, and anything else is left to EnumConverter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null)
                {
                    return string.Empty;
                }
                if (value is GES_TypSUWP typ)
                {
                    return Get(typ);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Reverses ConvertTo. Blank or whitespace text gives null, then the exact "code - label"
        /// text is tried, then the bare code. Both comparisons here are case-sensitive, so "o"
        /// gives ogolny while "O" falls through to the base converter.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string str)
            {
                if (string.IsNullOrWhiteSpace(str))
                {
                    return null;
                }

                // The first pass matches the full text made by Get, which is the form ConvertTo
                // shows in the grid.
                foreach (var kvp in descriptions)
                {
                    if (Get(kvp.Key) == str)
                    {
                        return kvp.Key;
                    }
                }

                // The second pass accepts a typed one-letter code, such as "l" for lokalny.
                foreach (var kvp in descriptions)
                {
                    if (kvp.Value.znak == str)
                    {
                        return kvp.Key;
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Declaring string as a source is what lets edited text reach ConvertFrom.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Supported and exclusive together make the grid offer a closed list built from
        /// GetStandardValues, with no free typing.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        // Metoda GetStandardValues zwraca przykłady wartości
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Null comes first so the user can clear the value. It is shown as the empty string
            // that ConvertTo returns for null.
            var values = new List<GES_TypSUWP?>
            {
                null,
                GES_TypSUWP.ogolny,
                GES_TypSUWP.lokalny
            };

            return new StandardValuesCollection(values);
        }

        /// <summary>
        /// The fallback to the enum name means a member without a dictionary row still shows
        /// readable text.
        /// </summary>
        internal static string Get(GES_TypSUWP typ) =>
            descriptions.ContainsKey(typ) ? $"{descriptions[typ].znak} - {descriptions[typ].opis}" : typ.ToString();

        /// <summary>
        /// Returns only the code, for example "l" for lokalny, for use in compact labels.
        /// </summary>
        internal static string GetZnak(GES_TypSUWP typ) =>
            descriptions.ContainsKey(typ) ? descriptions[typ].znak : typ.ToString();
    }

    // ==================== PRZEWODY TELEKOMUNIKACYJNE ====================

    public class GES_TypSUTPConverter : EnumConverter
    {
        /// <summary>
        /// Uses the same scheme as the water converter: swiatlowod shows as "s - Światłowód" and
        /// inny as "n - Inny".
        /// </summary>
        private static Dictionary<GES_TypSUTP, (string znak, string opis)> descriptions = new Dictionary<GES_TypSUTP, (string, string)>
        {
            { GES_TypSUTP.swiatlowod, ("s", "Światłowód") },
            { GES_TypSUTP.inny, ("n", "Inny") }
        };

        public GES_TypSUTPConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null)
                {
                    return string.Empty;
                }
                if (value is GES_TypSUTP typ)
                {
                    return Get(typ);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Here the code match ignores case, and a last Enum.TryParse with ignoreCase accepts enum
        /// names. So "s - Światłowód", "S" and "SWIATLOWOD" all give swiatlowod. Text that matches
        /// none of the three steps goes to the base converter.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string str)
            {
                if (string.IsNullOrWhiteSpace(str))
                {
                    return null;
                }

                foreach (var kvp in descriptions)
                {
                    if (Get(kvp.Key) == str)
                    {
                        return kvp.Key;
                    }
                }

                foreach (var kvp in descriptions)
                {
                    if (kvp.Value.znak.Equals(str, StringComparison.OrdinalIgnoreCase))
                    {
                        return kvp.Key;
                    }
                }

                // This is reached only when neither the full text nor a code matched.
                if (Enum.TryParse(str, true, out GES_TypSUTP typ))
                {
                    return typ;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        // Metoda GetStandardValues zwraca przykłady wartości
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Tworzymy listę z przykładowymi wartościami
            var values = new List<GES_TypSUTP?>
            {
                null,                           // Wartość pusta
                GES_TypSUTP.swiatlowod,         // "s - światłowód"
                GES_TypSUTP.inny,                // "n - inny"
            };

            return new StandardValuesCollection(values);
        }

        /// <summary>
        /// Get supplies display names, GetZnak supplies the compact ToString summary, and GetOpis
        /// returns the label alone.
        /// </summary>
        internal static string Get(GES_TypSUTP typ) =>
            descriptions.ContainsKey(typ) ? $"{descriptions[typ].znak} - {descriptions[typ].opis}" : typ.ToString();

        internal static string GetZnak(GES_TypSUTP typ) =>
            descriptions.ContainsKey(typ) ? descriptions[typ].znak : typ.ToString();

        /// <summary>
        /// Returns only the label, for example "Inny" for inny.
        /// </summary>
        internal static string GetOpis(GES_TypSUTP typ) =>
            descriptions.ContainsKey(typ) ? descriptions[typ].opis : typ.ToString();
    }

    /// <summary>
    /// Wraps telecom conduits: it adds the conduit type and the bundle flag to the shared
    /// properties and builds its own summaries.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_PrzewodTelekomunikacyjnyWrapper : GES_PrzewodWrapper
    {
        /// <summary>
        /// A second typed view of the same _obiekt. The setters below still pass the base-typed
        /// przewod to Update, and it refers to the same object.
        /// </summary>
        private GES_PrzewodTelekomunikacyjny przewodTel => _obiekt as GES_PrzewodTelekomunikacyjny;

        public GES_PrzewodTelekomunikacyjnyWrapper(KeyValuePair<string, FeatureBase> feature)
            : base(feature) { }

        /// <summary>
        /// Nullable, so the dropdown's empty entry maps back to null through GES_TypSUTPConverter.
        /// </summary>
        [Category("Przewód telekomunikacyjny")]
        [DisplayName("Typ przewodu")]
        [Description("Typ przewodu telekomunikacyjnego (światłowód/inny)")]
        [TypeConverter(typeof(GES_TypSUTPConverter))]
        public GES_TypSUTP? TypPrzewodu
        {
            get => przewodTel.typPrzewodu;
            set { przewodTel.typPrzewodu = value; Update(przewod); }
        }

        /// <summary>
        /// Not nullable, so this flag always holds a value, unlike the other fields of this
        /// wrapper.
        /// </summary>
        [Category("Przewód telekomunikacyjny")]
        [DisplayName("Wiązka")]
        [Description("Czy przewód jest wiązką przewodów")]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        public bool Wiazka
        {
            get => przewodTel.wiazka;
            set { przewodTel.wiazka = value; Update(przewod); }
        }

        /// <summary>
        /// Builds a one-line summary. A missing type becomes "?", a bundle adds " (wiązka)", and
        /// the function and routing codes are joined with no separator. A fibre bundle with neither
        /// function nor routing set gives "Przewód telekomunikacyjny: s (wiązka) | ".
        /// </summary>
        public override string ToString()
        {
            string typ = przewodTel.typPrzewodu.HasValue ? GES_TypSUTPConverter.GetZnak(przewodTel.typPrzewodu.Value) : "?";
            string wiazka = przewodTel.wiazka ? " (wiązka)" : "";
            string funkcja = przewod.funkcja.HasValue ? GES_FunkcjaConverter.GetZnak(przewod.funkcja.Value) : "";
            string przebieg = przewod.przebieg.HasValue ? GES_PrzebiegConverter.GetZnak(przewod.przebieg.Value) : "";
            return $"Przewód telekomunikacyjny: {typ}{wiazka} | {funkcja}{przebieg}";
        }

        /// <summary>
        /// Uses the full "code - label" text, so an inny bundle gives "n - Inny (wiązka)". With no
        /// type set it starts with "Przewód telekom." instead.
        /// </summary>
        public override string GetDisplayName()
        {
            string typ = przewodTel.typPrzewodu.HasValue ? GES_TypSUTPConverter.Get(przewodTel.typPrzewodu.Value) : "Przewód telekom.";
            string wiazka = przewodTel.wiazka ? " (wiązka)" : "";
            return $"{typ}{wiazka}";
        }

        public override string GetDescription() => "Przewód telekomunikacyjny";

        /// <summary>
        /// Overrides the base member and is hidden from the grid, so it does not show up as a row
        /// of its own.
        /// </summary>
        [Browsable(false)]
        public override string Category => "Przewód telekomunikacyjny";
    }

    // ==================== PRZEWODY SPECJALNE ====================

    public class GES_TypSUSPConverter : EnumConverter
    {
        /// <summary>
        /// Codes for special conduits. Here "n" means naftowy, while in the telecom converter it
        /// means inny, so a code is unique only within one converter.
        /// </summary>
        private static Dictionary<GES_TypSUSP, (string znak, string opis)> descriptions = new Dictionary<GES_TypSUSP, (string, string)>
        {
            { GES_TypSUSP.benzynowy, ("b", "Benzynowy") },
            { GES_TypSUSP.naftowy, ("n", "Naftowy") },
            { GES_TypSUSP.inny, ("i", "Inny") }
        };

        public GES_TypSUSPConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null)
                {
                    return string.Empty;
                }
                if (value is GES_TypSUSP typ)
                {
                    return Get(typ);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Uses the same three-step lookup as the telecom converter, so "b - Benzynowy", "B" and
        /// "benzynowy" all give benzynowy.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string str)
            {
                if (string.IsNullOrWhiteSpace(str))
                {
                    return null;
                }

                foreach (var kvp in descriptions)
                {
                    if (Get(kvp.Key) == str)
                    {
                        return kvp.Key;
                    }
                }

                foreach (var kvp in descriptions)
                {
                    if (kvp.Value.znak.Equals(str, StringComparison.OrdinalIgnoreCase))
                    {
                        return kvp.Key;
                    }
                }

                if (Enum.TryParse(str, true, out GES_TypSUSP typ))
                {
                    return typ;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        // Metoda GetStandardValues zwraca przykłady wartości
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Tworzymy listę z przykładowymi wartościami
            var values = new List<GES_TypSUSP?>
            {
                null,                           // Wartość pusta
                GES_TypSUSP.benzynowy,         // "b - benzynowy"
                GES_TypSUSP.naftowy,         // "n - naftowy"
                GES_TypSUSP.inny          // "i - inny"
            };

            return new StandardValuesCollection(values);
        }

        internal static string Get(GES_TypSUSP typ) =>
            descriptions.ContainsKey(typ) ? $"{descriptions[typ].znak} - {descriptions[typ].opis}" : typ.ToString();

        internal static string GetZnak(GES_TypSUSP typ) =>
            descriptions.ContainsKey(typ) ? descriptions[typ].znak : typ.ToString();

        internal static string GetOpis(GES_TypSUSP typ) =>
            descriptions.ContainsKey(typ) ? descriptions[typ].opis : typ.ToString();
    }

    /// <summary>
    /// Wraps special conduits, adding the conduit type and the diameter in millimetres to the
    /// shared properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_PrzewodSpecjalnyWrapper : GES_PrzewodWrapper
    {
        private GES_PrzewodSpecjalny przewodSpecjalny => _obiekt as GES_PrzewodSpecjalny;

        public GES_PrzewodSpecjalnyWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        [Category("Przewód specjalny")]
        [DisplayName("Typ przewodu")]
        [Description("Typ przewodu specjalnego")]
        [TypeConverter(typeof(GES_TypSUSPConverter))]
        public GES_TypSUSP? TypPrzewodu
        {
            get => przewodSpecjalny.typPrzewodu;
            set { przewodSpecjalny.typPrzewodu = value; Update(przewod); }
        }

        /// <summary>
        /// Null means the diameter is unset. ToString shows it as "Ø?" and the display name leaves
        /// it out.
        /// </summary>
        [Category("Przewód specjalny")]
        [DisplayName("Średnica [mm]")]
        [Description("Średnica przewodu w milimetrach")]
        public int? Srednica
        {
            get => przewodSpecjalny.srednica;
            set { przewodSpecjalny.srednica = value; Update(przewod); }
        }

        /// <summary>
        /// For naftowy with a diameter of 100, this gives "Przewód specjalny: n | Ø100mm | "
        /// followed by the function and routing codes.
        /// </summary>
        public override string ToString()
        {
            string typ = przewodSpecjalny.typPrzewodu.HasValue ? GES_TypSUSPConverter.GetZnak(przewodSpecjalny.typPrzewodu.Value) : "?";
            string srednica = przewodSpecjalny.srednica.HasValue ? $"Ø{przewodSpecjalny.srednica}mm" : "Ø?";
            string funkcja = przewod.funkcja.HasValue ? GES_FunkcjaConverter.GetZnak(przewod.funkcja.Value) : "";
            string przebieg = przewod.przebieg.HasValue ? GES_PrzebiegConverter.GetZnak(przewod.przebieg.Value) : "";
            return $"Przewód specjalny: {typ} | {srednica} | {funkcja}{przebieg}";
        }

        /// <summary>
        /// Uses the label only, so benzynowy with a diameter of 50 gives "Benzynowy Ø50". With
        /// neither field set, it gives "Przewód specjalny".
        /// </summary>
        public override string GetDisplayName()
        {
            string typ = przewodSpecjalny.typPrzewodu.HasValue ? GES_TypSUSPConverter.GetOpis(przewodSpecjalny.typPrzewodu.Value) : "Przewód specjalny";
            string srednica = przewodSpecjalny.srednica.HasValue ? $" Ø{przewodSpecjalny.srednica}" : "";
            return $"{typ}{srednica}";
        }

        public override string GetDescription() => "Przewód specjalny";

        [Browsable(false)]
        public override string Category => "Przewód specjalny";
    }

    // ==================== PRZEWODY NIEZIDENTYFIKOWANE ====================

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_PrzewodNiezidentyfikowanyWrapper : GES_PrzewodWrapper
    {
        /// <summary>
        /// This subtype has no type field, so the diameter is its only extra property.
        /// </summary>
        private GES_PrzewodNiezidentyfikowany przewodNiezident => _obiekt as GES_PrzewodNiezidentyfikowany;

        public GES_PrzewodNiezidentyfikowanyWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        [Category("Przewód niezidentyfikowany")]
        [DisplayName("Średnica [mm]")]
        [Description("Średnica przewodu w milimetrach")]
        public int? Srednica
        {
            get => przewodNiezident.srednica;
            set { przewodNiezident.srednica = value; Update(przewod); }
        }

        /// <summary>
        /// The summary starts with the diameter. A diameter of 160 gives "Przewód
        /// niezidentyfikowany: Ø160mm | " plus the function and routing codes.
        /// </summary>
        public override string ToString()
        {
            string srednica = przewodNiezident.srednica.HasValue ? $"Ø{przewodNiezident.srednica}mm" : "Ø?";
            string funkcja = przewod.funkcja.HasValue ? GES_FunkcjaConverter.GetZnak(przewod.funkcja.Value) : "";
            string przebieg = przewod.przebieg.HasValue ? GES_PrzebiegConverter.GetZnak(przewod.przebieg.Value) : "";
            return $"Przewód niezidentyfikowany: {srednica} | {funkcja}{przebieg}";
        }

        /// <summary>
        /// With no diameter, the result is just "Przewód niezidentyfikowany".
        /// </summary>
        public override string GetDisplayName()
        {
            string srednica = przewodNiezident.srednica.HasValue ? $" Ø{przewodNiezident.srednica}" : "";
            return $"Przewód niezidentyfikowany{srednica}";
        }

        public override string GetDescription() => "Przewód niezidentyfikowany";

        [Browsable(false)]
        public override string Category => "Przewód niezidentyfikowany";
    }

    // ==================== KONWERTERY ====================

    public class GES_RzednaListConverter : System.ComponentModel.TypeConverter
    {
        
        /// <summary>
        /// Shows the elevation list as a count summary on its own row, with one expandable child
        /// row per element.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }
        

        /// <summary>
        /// An empty list shows "(brak rzędnych)", and a list of three shows "ilość rzędnych: 3". A
        /// null list is left to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                var lista = value as List<GES_Rzedna>;
                if (lista != null)
                {
                    if (lista == null || lista.Count == 0)
                        return "(brak rzędnych)";
                    return $"ilość rzędnych: {lista.Count}";
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returning false keeps the summary text from being typed over.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Builds one descriptor per element for the current count, each holding the list and an
        /// index. If elements are added or removed, the grid has to call this again for the rows to
        /// match.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var lista = value as List<GES_Rzedna>;
            if (lista != null)
            {
                var props = new List<PropertyDescriptor>();
                for (int i = 0; i < lista.Count; i++)
                {
                    props.Add(new GES_RzednaPropertyDescriptor(lista, i));
                }
                return new PropertyDescriptorCollection(props.ToArray());
            }
            return base.GetProperties(context, value, attributes);
        }
    }

    /// <summary>
    /// Presents one list element as a read-only row. The index is zero-based inside and shown from
    /// one, so index 0 appears as "Rzędna [1]".
    /// </summary>
    internal class GES_RzednaPropertyDescriptor : PropertyDescriptor
    {
        private List<GES_Rzedna> _lista;
        private int _index;

        /// <summary>
        /// The names "Rzedna_0", "Rzedna_1" and so on keep the rows distinct within the collection.
        /// </summary>
        public GES_RzednaPropertyDescriptor(List<GES_Rzedna> lista, int index)
            : base($"Rzedna_{index}", null)
        {
            _lista = lista;
            _index = index;
        }

        public override string DisplayName => $"Rzędna [{_index + 1}]";
        public override string Description => $"Rzędna {_index + 1}";
        public override Type ComponentType => typeof(List<GES_Rzedna>);
        public override bool IsReadOnly => true;
        public override Type PropertyType => typeof(GES_Rzedna);

        public override bool CanResetValue(object component) => false;
        /// <summary>
        /// Reads from the list captured at construction and ignores component. An index that has
        /// gone out of range because the list shrank gives null instead of throwing.
        /// </summary>
        public override object GetValue(object component)
        {
            if (_index >= 0 && _index < _lista.Count)
                return _lista[_index];
            return null;
        }
        public override void ResetValue(object component) { }
        /// <summary>
        /// Does nothing, in keeping with IsReadOnly returning true.
        /// </summary>
        public override void SetValue(object component, object value) { }
        /// <summary>
        /// Returning false tells the grid the value is not changed from its default, so the row is
        /// not shown in bold.
        /// </summary>
        public override bool ShouldSerializeValue(object component) => false;

        public override string Category => "Rzędne";

        /// <summary>
        /// Each access creates a new GES_RzednaConverter, which formats the element and lets it
        /// expand into its fields.
        /// </summary>
        public override TypeConverter Converter => new GES_RzednaConverter();
    }

    /// <summary>
    /// Formats a single elevation and expands it into rows for the fields that are set.
    /// </summary>
    public class GES_RzednaConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// A single height takes priority over the top and bottom pair. With a single height of
        /// 12.3456 the text is "H=12.346". With no single height but a top of 5 and a bottom of 3,
        /// it is "H góry=5.000 | H dołu=3.000". With nothing set, it is "(brak wartości)". The
        /// decimal separator follows the current culture.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is GES_Rzedna rzedna)
                {
                    if (rzedna == null)
                        return "(pusta rzędna)";

                    var parts = new List<string>();
                    if (rzedna.rzedna.HasValue)
                        parts.Add($"H={rzedna.rzedna:F3}");
                    else
                    {
                        if (rzedna.rzednaGory.HasValue)
                            parts.Add($"H góry={rzedna.rzednaGory:F3}");
                        if (rzedna.rzednaDolu.HasValue)
                            parts.Add($"H dołu={rzedna.rzednaDolu:F3}");
                    }

                    return parts.Count > 0 ? string.Join(" | ", parts) : "(brak wartości)";
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Unlike ConvertTo, each value that is present gets its own row here, so an elevation with
        /// both a single and a top height shows both. Heights get " m" appended, and the lambdas
        /// read the elevation's fields when they run, not when they are built.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if (value is GES_Rzedna rzedna)
            {
                var props = new List<PropertyDescriptor>();

                if (rzedna.rzedna.HasValue)
                {
                    props.Add(new SimpleProperty_Descriptor(typeof(GES_Rzedna), "Rzedna", typeof(string),
                        "Rzędna", "Rzędna", () => $"{rzedna.rzedna:F3} m"));
                }

                if (rzedna.rzednaGory.HasValue)
                {
                    props.Add(new SimpleProperty_Descriptor(typeof(GES_Rzedna), "RzednaGory", typeof(string),
                        "Rzędna góry", "Rzędna", () => $"{rzedna.rzednaGory:F3} m"));
                }

                if (rzedna.rzednaDolu.HasValue)
                {
                    props.Add(new SimpleProperty_Descriptor(typeof(GES_Rzedna), "RzednaDolu", typeof(string),
                        "Rzędna dołu", "Rzędna", () => $"{rzedna.rzednaDolu:F3} m"));
                }

                // The geometry row is added only when the elevation has a geometry.
                if (rzedna.geometria != null)
                {
                    props.Add(new SimpleProperty_Descriptor(typeof(GES_Rzedna), "Geometria", typeof(GeometryConverter),
                        "Geometria", "Geometria", () => rzedna.geometria));
                }

                return new PropertyDescriptorCollection(props.ToArray());
            }
            return base.GetProperties(context, value, attributes);
        }
    }
}
