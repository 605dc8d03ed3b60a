/*
 * Exposes BDOT500 map features to a Windows Forms PropertyGrid: wrapper classes turn a feature's
 * data object into categorized, labelled properties, and TypeConverter classes turn enum values
 * into readable Polish labels and parse typed text back. Each wrapper casts the `_obiekt` held by
 * its base class to one concrete feature type and reads or writes its fields directly. Some
 * setters then pass the changed object to the base `Update`. The enum converters share one
 * pattern: a static dictionary maps each member to its label, unmapped members fall back to the
 * enum name, and nullable properties offer an empty first dropdown entry that clears the value.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Converter for a collection wrapper shown as an expandable node: the row itself shows no
    /// text, and the child properties carry the content.
    /// </summary>
    public class EtykietaCollectionConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// An `EtykietaCollectionWrapper` becomes an empty string so the collapsed row stays blank.
        /// Any other value or target type goes to `ExpandableObjectConverter`'s default conversion.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is EtykietaCollectionWrapper)
                {
                    return string.Empty;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returning false for every source type stops the grid from accepting typed text on this
        /// row; only the expanded children can be edited.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false; // Nie ma sensu konwertować stringa z powrotem
        }

        /// <summary>
        /// No standard values, so the grid shows no dropdown for this row.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }
    }
    /// <summary>
    /// Subclass that only ties the derived identifier wrapper to `OT_IdentyfikatorIIPConverter`;
    /// the wrapped identifier and the update callback are handled by the base constructor.
    /// </summary>
    [TypeConverter(typeof(OT_IdentyfikatorIIPConverter))]
    public class OT_IdentyfikatorIIPWrapper : IdentyfikatorIIPWrapper
    {
        public OT_IdentyfikatorIIPWrapper(OT_IdentyfikatorIIP identyfikator, Action onUpdate)
            : base(identyfikator, onUpdate)
        { }
    }

    public class OT_IdentyfikatorIIPConverter : IdentyfikatorIIPConverter
    {
        /// <summary>
        /// Formats the collapsed row text, for example LokalnyId "abc" and PrzestrzenNazw "PL.XYZ"
        /// give "Identyfikator: abc (PL.XYZ)". Any other value or target type falls through to
        /// `IdentyfikatorIIPConverter`.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is OT_IdentyfikatorIIPWrapper wrapper)
            {
                return $"Identyfikator: {wrapper.LokalnyId} ({wrapper.PrzestrzenNazw})";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
    /// <summary>
    /// PropertyGrid view of a transport feature (`OT_Komunikacja`), grouping its type and surface
    /// fields under "Komunikacja" and its shapes under "Geometria".
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OT_KomunikacjaWrapper : OT_ObiektBDOT500WrapperBase
    {
        /// <summary>
        /// The `as` cast yields null when `_obiekt` is some other feature type, so every property
        /// below would then throw `NullReferenceException`. The wrapper must be built only for
        /// `OT_Komunikacja` features.
        /// </summary>
        private OT_Komunikacja komunikacja => _obiekt as OT_Komunikacja;

        public OT_KomunikacjaWrapper(KeyValuePair<string, FeatureBase> feature)
            : base(feature)
        { }

        /// <summary>
        /// Getter only, so the grid shows the object type read-only; the converter supplies the
        /// Polish label.
        /// </summary>
        [Category("Komunikacja")]
        [DisplayName("Rodzaj obiektu")]
        [Description("Rodzaj obiektu komunikacyjnego")]
        [TypeConverter(typeof(OT_RodzajKomunikacjaConverter))]
        public OT_RodzajKomunikacja RodzajObiektu
        {
            get => komunikacja.rodzajObiektu;
        }

        [Category("Komunikacja")]
        [DisplayName("Rodzaj nawierzchni")]
        [Description("Rodzaj nawierzchni")]
        [TypeConverter(typeof(OT_RodzajNawierzchniConverter))]
        public OT_RodzajNawierzchni? RodzajNawierzchni
        {
            get => komunikacja.rodzajNawierzchni;
            // Writes the new surface, including null for "none", into the feature and then passes
            // the modified object to the base `Update`.
            set
            {
                komunikacja.rodzajNawierzchni = value;
                Update(komunikacja);
            }
        }

        [Category("Komunikacja")]
        [DisplayName("Położenie")]
        [Description("Położenie ciągu komunikacyjnego")]
        [TypeConverter(typeof(OT_PolozenieCiaguKomunikacyjnegoConverter))]
        public OT_PolozenieCiaguKomunikacyjnego? Polozenie
        {
            get => komunikacja.polozenie;
            // Same pattern as `RodzajNawierzchni`: store the value, possibly null, then pass the
            // object to the base `Update`.
            set
            {
                komunikacja.polozenie = value;
                Update(komunikacja);
            }
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria obiektu komunikacyjnego")]
        [TypeConverter(typeof(GeometryConverter))]
        public GeometryBase Geometria
        {
            get => komunikacja.geometria;
            set => komunikacja.geometria = value;
        }
        /// <summary>
        /// The direction polyline can be edited through the attached `PoliliniaKierunkowa_Editor`;
        /// its text form comes from `GeometryConverter`.
        /// </summary>
        [Category("Geometria")]
        [DisplayName("Polilinia kierunkowa")]
        [Description("Polilinia określająca kierunek")]
        [TypeConverter(typeof(GeometryConverter))]
        [Editor(typeof(PoliliniaKierunkowa_Editor), typeof(System.Drawing.Design.UITypeEditor))]
        public GeometryBase PoliliniaKierunkowa
        {
            get => komunikacja.poliliniaKierunkowa;
            set => komunikacja.poliliniaKierunkowa = value;
        }

        /// <summary>
        /// String interpolation uses the enum's own `ToString`, so this shows the member name (e.g.
        /// "kraweznik"), not the converter label.
        /// </summary>
        public override string ToString()
        {
            return $"Komunikacja: {RodzajObiektu} | Źródło: {Zrodlo}";
        }
        /// <summary>
        /// Uses the converter's label table, so `kraweznik` gives "Krawężnik". Unlike `ConvertTo`,
        /// this path has no fallback to the enum name.
        /// </summary>
        public override string GetDisplayName()
        {
            return OT_RodzajKomunikacjaConverter.Get(RodzajObiektu);
        }

        /// <summary>
        /// `Browsable(false)` hides this grouping key from the grid while the override still
        /// returns "Komunikacja" to callers.
        /// </summary>
        [Browsable(false)]
        public override string Category => "Komunikacja";
    }

    /// <summary>
    /// Shows `OT_RodzajKomunikacja` members as Polish labels. It overrides only the enum-to-string
    /// direction; parsing and the dropdown list come from `EnumConverter`.
    /// </summary>
    public class OT_RodzajKomunikacjaConverter : System.ComponentModel.EnumConverter
    {
        public OT_RodzajKomunikacjaConverter(Type type) : base(type)
        {
        }

        /// <summary>
        /// A mapped member returns its label and an unmapped member returns its enum name. Non-enum
        /// values and non-string targets go to `EnumConverter`.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is OT_RodzajKomunikacja rodzaj)
                {
                    if (!descriptions.ContainsKey(rodzaj))
                    {
                        return rodzaj.ToString();
                    }
                    return descriptions[rodzaj];
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Static and shared by all converter instances and by `Get`. A member missing here is
        /// shown by its enum name in `ConvertTo`.
        /// </summary>
        static Dictionary<OT_RodzajKomunikacja, string> descriptions = new Dictionary<OT_RodzajKomunikacja, string>() {
            { OT_RodzajKomunikacja.jezdnia,"Jezdnia"},
            { OT_RodzajKomunikacja.kraweznik,"Krawężnik"},
            { OT_RodzajKomunikacja.chodnik,"Chodnik"},
            { OT_RodzajKomunikacja.drogaRowerow,"Droga rowerów"},

            { OT_RodzajKomunikacja.obszarUtwardzony,"Obszar utwardzony"},
            { OT_RodzajKomunikacja.rowPrzydrozny,"Rów przydrożny"},
            { OT_RodzajKomunikacja.schodyWCiaguKomunikacyjnym,"Schody w ciągu komunikacyjnym"},
            { OT_RodzajKomunikacja.most,"Most"},

            { OT_RodzajKomunikacja.przepust,"Przepust"},
            { OT_RodzajKomunikacja.wiadukt,"Wiadukt"},
            { OT_RodzajKomunikacja.estakada,"Estakada"},
            { OT_RodzajKomunikacja.barieraOchronna,"Bariera ochronna"},

            { OT_RodzajKomunikacja.ekranAkustyczny,"Ekran akustyczny"},
            { OT_RodzajKomunikacja.tor,"Tor"},
            { OT_RodzajKomunikacja.peron,"Peron"},
            { OT_RodzajKomunikacja.rampa,"Rampa"},

            { OT_RodzajKomunikacja.kolejLinowa,"Kolej linowa"},
            { OT_RodzajKomunikacja.innyObiektKomunikacyjny,"Inny obiekt komunikacyjny" }

        };

        /// <summary>
        /// Direct dictionary lookup used by `OT_KomunikacjaWrapper.GetDisplayName`.
        /// </summary>
        internal static string Get(OT_RodzajKomunikacja rodzaj)
        {
            return descriptions[rodzaj];
        }
    }
    /// <summary>
    /// Converter for the nullable surface type that shows values as "code - name", accepts either
    /// the full text or the short code when typed, and offers a closed dropdown that starts with an
    /// empty entry.
    /// </summary>
    public class OT_RodzajNawierzchniConverter : System.ComponentModel.EnumConverter
    {
        public OT_RodzajNawierzchniConverter(Type type) : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null surface shows as an empty cell rather than reaching `EnumConverter`.
                if (value == null)
                {
                    return string.Empty;
                }
                if (value is OT_RodzajNawierzchni funkcja)
                {

                    // For example `kostkaBrukowa` becomes "kb - Kostka brukowa" through `Get`.
                    return Get(funkcja);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Turns grid text back into a member. Blank or whitespace text returns null, which clears
        /// the nullable property.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string strValue)
            {
                // Ignorujemy puste wartości (dla typu nullable)
                if (string.IsNullOrWhiteSpace(strValue))
                    return null;

                // Przeszukujemy słownik, by znaleźć enum pasujący do stringa
                foreach (var pair in descriptions)
                {
                    // Accepts both the displayed form and the bare code: "pb - Płyty betonowe" and
                    // "pb" both give `płytyBetonowe`. The first matching dictionary entry wins.
                    if (Get(pair.Key) == strValue || pair.Value.znak == strValue)
                        return pair.Key; // Zwracamy odpowiadający enum
                }
            }
            // Text matching no entry, and any non-string input, is left to `EnumConverter`, which
            // tries to read it as an enum member name.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Supported plus exclusive makes the grid show a dropdown and refuse free-typed values
        /// outside the list.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true; // Dropdown pokazy tylko wartości standardowe
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The leading null becomes the empty first dropdown entry, because `ConvertTo` turns
            // null into "". Choosing it clears the surface. The remaining order sets the dropdown
            // order.
            var values = new List<OT_RodzajNawierzchni?>
        {
            null,
            OT_RodzajNawierzchni.masaBitumiczna,
            OT_RodzajNawierzchni.kostkaBrukowa,
            OT_RodzajNawierzchni.płytyBetonowe,
            OT_RodzajNawierzchni.beton,
            OT_RodzajNawierzchni.zwirTluczen,
            OT_RodzajNawierzchni.gruntNaturalny,
            OT_RodzajNawierzchni.inny
        };
            return new TypeConverter.StandardValuesCollection(values);
        }

        /// <summary>
        /// Each member maps to a (short code, full name) pair. `Get` joins the two for display,
        /// `GetZnak` returns just the code, and `ConvertFrom` matches against both.
        /// </summary>
        static Dictionary<OT_RodzajNawierzchni, (string znak, string funkcja)> descriptions = new Dictionary<OT_RodzajNawierzchni, (string znak, string funkcja)>() {
            { OT_RodzajNawierzchni.masaBitumiczna,("mb", "Masa bitumiczna")},
            { OT_RodzajNawierzchni.kostkaBrukowa,("kb", "Kostka brukowa")},
            { OT_RodzajNawierzchni.płytyBetonowe,("pb", "Płyty betonowe")},
            { OT_RodzajNawierzchni.beton,("bt", "Beton")},
            { OT_RodzajNawierzchni.zwirTluczen,("zw", "Żwir lub tluczen")},
            { OT_RodzajNawierzchni.gruntNaturalny,("gr", "Grunt naturalny")},
            { OT_RodzajNawierzchni.inny,("i", "Inny")}
        };

        /// <summary>
        /// Returns "code - name", e.g. `beton` gives "bt - Beton". An unmapped member gives its
        /// enum name.
        /// </summary>
        internal static string Get(OT_RodzajNawierzchni funkcja)
        {
            if (!descriptions.ContainsKey(funkcja))
            {
                return funkcja.ToString();
            }
            return descriptions[funkcja].znak + " - " + descriptions[funkcja].funkcja;
        }

        /// <summary>
        /// Returns only the short code, e.g. `zwirTluczen` gives "zw", or the enum name when the
        /// member is unmapped.
        /// </summary>
        internal static string GetZnak(OT_RodzajNawierzchni funkcja)
        {
            if (!descriptions.ContainsKey(funkcja))
            {
                return funkcja.ToString();
            }
            return descriptions[funkcja].znak;
        }
    }
    /// <summary>
    /// Converter for the nullable position of a transport route: shows descriptive text, parses
    /// that text back, and offers a closed dropdown starting with an empty entry.
    /// </summary>
    public class OT_PolozenieCiaguKomunikacyjnegoConverter : System.ComponentModel.EnumConverter
    {
        public OT_PolozenieCiaguKomunikacyjnegoConverter(Type type) : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Null shows as an empty cell.
                if (value == null)
                {
                    return string.Empty;
                }
                if (value is OT_PolozenieCiaguKomunikacyjnego polozenie)
                {

                    return Get(polozenie);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Blank input returns null to clear the nullable property. Otherwise the text is matched
        /// against the descriptions, so "Na powierzchni gruntu" gives `naPowierzchniGruntu`.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string strValue)
            {
                // Ignorujemy puste wartości (dla typu nullable)
                if (string.IsNullOrWhiteSpace(strValue))
                    return null;

                // Przeszukujemy słownik, by znaleźć enum pasujący do stringa
                foreach (var pair in descriptions)
                {
                    if (Get(pair.Key) == strValue || pair.Value == strValue)
                        return pair.Key; // Zwracamy odpowiadający enum
                }
            }
            // Unmatched text and non-string input fall back to `EnumConverter`'s member-name
            // parsing.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// The list is exclusive, so only the values in `GetStandardValues` can be chosen.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true; // Dropdown pokazy tylko wartości standardowe
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Null first gives an empty entry that clears the position, followed by ground level
            // and the four above-ground levels in display order.
            var values = new List<OT_PolozenieCiaguKomunikacyjnego?>
        {
            null,
            OT_PolozenieCiaguKomunikacyjnego.podPowierzchniaGruntu,
            OT_PolozenieCiaguKomunikacyjnego.naPowierzchniGruntu,
            OT_PolozenieCiaguKomunikacyjnego.nadPowierzchniaGruntuPoziom1,
            OT_PolozenieCiaguKomunikacyjnego.nadPowierzchniaGruntuPoziom2,
            OT_PolozenieCiaguKomunikacyjnego.nadPowierzchniaGruntuPoziom3,
            OT_PolozenieCiaguKomunikacyjnego.nadPowierzchniaGruntuPoziom4,
        };
            return new TypeConverter.StandardValuesCollection(values);
        }

        /// <summary>
        /// Static label table shared by `ConvertTo`, `ConvertFrom` and `Get`.
        /// </summary>
        static Dictionary<OT_PolozenieCiaguKomunikacyjnego, string> descriptions = new Dictionary<OT_PolozenieCiaguKomunikacyjnego, string>() {
            { OT_PolozenieCiaguKomunikacyjnego.podPowierzchniaGruntu,"Pod powierzchnia gruntu"},
            { OT_PolozenieCiaguKomunikacyjnego.naPowierzchniGruntu,"Na powierzchni gruntu"},
            { OT_PolozenieCiaguKomunikacyjnego.nadPowierzchniaGruntuPoziom1,"Nad powierzchnia gruntu poziom1"},
            { OT_PolozenieCiaguKomunikacyjnego.nadPowierzchniaGruntuPoziom2,"Nad powierzchnia gruntu poziom2"},
            { OT_PolozenieCiaguKomunikacyjnego.nadPowierzchniaGruntuPoziom3,"Nad powierzchnia gruntu poziom3"},
            { OT_PolozenieCiaguKomunikacyjnego.nadPowierzchniaGruntuPoziom4,"Nad powierzchnia gruntu poziom4"}
        };

        /// <summary>
        /// Returns the description, or the enum name for a member without one.
        /// </summary>
        internal static string Get(OT_PolozenieCiaguKomunikacyjnego polozenie)
        {
            if (!descriptions.ContainsKey(polozenie))
            {
                return polozenie.ToString();
            }
            return descriptions[polozenie];
        }

        internal static string GetZnak(OT_PolozenieCiaguKomunikacyjnego polozenie)
        {
            if (!descriptions.ContainsKey(polozenie))
            {
                return polozenie.ToString();
            }
            return descriptions[polozenie];
        }
    }
    /// <summary>
    /// PropertyGrid view of an object permanently attached to a building, exposing its type, its
    /// shapes and the ID of the building it belongs to.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OT_ObiektTrwaleZwiazanyZBudynkamiWrapper : OT_ObiektBDOT500WrapperBase
    {
        /// <summary>
        /// The `as` cast gives null for any other feature type, so each property access would
        /// throw; the wrapper must be built only for `OT_ObiektTrwaleZwiazanyZBudynkami`.
        /// </summary>
        private OT_ObiektTrwaleZwiazanyZBudynkami otzwzb => _obiekt as OT_ObiektTrwaleZwiazanyZBudynkami;

        public OT_ObiektTrwaleZwiazanyZBudynkamiWrapper(KeyValuePair<string, FeatureBase> feature)
            : base(feature)
        { }

        /// <summary>
        /// Expression-bodied and read-only in the grid;
        /// `OT_RodzajObiektuZwiazanegoZBudynkiemConverter` supplies the label.
        /// </summary>
        [Category("OTBS Obiekt związany z budynkiem")]
        [DisplayName("Rodzaj obiektu")]
        [Description("Rodzaj obiektu trwale związanego z budynkiem")]
        [TypeConverter(typeof(OT_RodzajObiektuZwiazanegoZBudynkiemConverter))]
        public OT_RodzajObiektuZwiazanegoZBudynkiem RodzajObiektu => otzwzb.rodzajObiektu;

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria obiektu")]
        [TypeConverter(typeof(GeometryConverter))]
        public GeometryBase Geometria
        {
            get => otzwzb.geometria;
            set => otzwzb.geometria = value;
        }

        [Category("Geometria")]
        [DisplayName("Polilinia kierunkowa")]
        [Description("Polilinia określająca kierunek")]
        [TypeConverter(typeof(GeometryConverter))]
        [Editor(typeof(PoliliniaKierunkowa_Editor), typeof(System.Drawing.Design.UITypeEditor))]
        public GeometryBase PoliliniaKierunkowa
        {
            get => otzwzb.poliliniaKierunkowa;
            set => otzwzb.poliliniaKierunkowa = value;
        }

        /// <summary>
        /// Holds the linked building's ID as a plain string. Editing goes through
        /// `Referenced_Editor` instead of free text, and the setter writes straight into the
        /// feature without calling `Update`.
        /// </summary>
        [Category("Powiązania")]
        [DisplayName("Budynek z obiektami")]
        [Description("ID budynku, z którym jest powiązany ten obiekt")]
        [Editor(typeof(Referenced_Editor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BudynekZObiektami
        {
            get => otzwzb.budynekZObiektami;
            set => otzwzb.budynekZObiektami = value;
        }

        /// <summary>
        /// Interpolation shows the enum member name, not the converter label.
        /// </summary>
        public override string ToString()
        {
            return $"Obiekt związany z budynkiem: {RodzajObiektu} | Źródło: {Zrodlo}";
        }

        /// <summary>
        /// The tree/display name is the same text as `ToString`, including the source.
        /// </summary>
        public override string GetDisplayName() { return ToString(); }

        [Browsable(false)]
        public override string Category => "OT Obiekt związany z budynkiem";
    }
    /// <summary>
    /// Maps members of the building-attached object type to Polish labels for the grid. It
    /// overrides only the enum-to-string direction.
    /// </summary>
    public class OT_RodzajObiektuZwiazanegoZBudynkiemConverter : EnumConverter
    {
        public OT_RodzajObiektuZwiazanegoZBudynkiemConverter(Type type) : base(type)
        {
        }

        /// <summary>
        /// A mapped member returns its label, an unmapped member returns its enum name, and
        /// everything else goes to `EnumConverter`.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is OT_RodzajObiektuZwiazanegoZBudynkiem rodzaj)
                {
                    if (!descriptions.ContainsKey(rodzaj))
                    {
                        return rodzaj.ToString();
                    }
                    return descriptions[rodzaj];
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        static Dictionary<OT_RodzajObiektuZwiazanegoZBudynkiem, string> descriptions = new Dictionary<OT_RodzajObiektuZwiazanegoZBudynkiem, string>() {
            { OT_RodzajObiektuZwiazanegoZBudynkiem.taras,"Taras"},
            { OT_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek,"Weranda/ganek"},
            { OT_RodzajObiektuZwiazanegoZBudynkiem.wiatrolap, "Wiatrołap"},
            { OT_RodzajObiektuZwiazanegoZBudynkiem.schody,"Schody"},
            { OT_RodzajObiektuZwiazanegoZBudynkiem.rampa,"Rampa"},
            { OT_RodzajObiektuZwiazanegoZBudynkiem.podporaZwiazanaZBudynkiem,"Podpora związana z budynkiem"},
            { OT_RodzajObiektuZwiazanegoZBudynkiem.wjazdDoPodziemia,"Wjazd do podziemia" },
            { OT_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych, "Podjazd dla osób niepełnosprawnych" }
        };
        /// <summary>
        /// Plain dictionary lookup with no enum-name fallback.
        /// </summary>
        internal static string Get(OT_RodzajObiektuZwiazanegoZBudynkiem rodzaj)
        {
            return descriptions[rodzaj];
        }
    }
    /// <summary>
    /// Modal editor that hands the choice of a referenced object to whoever subscribes to
    /// `SelectReferenced`, then reads the result back from the wrapper.
    /// </summary>
    public class OT_RodzajObiektuZwiazanegoZBudynkiemEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// Static, so one handler list is shared by every use of this editor in the application.
        /// </summary>
        public static EventHandler<FeatureEventArgs> SelectReferenced;

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// Without an editor service, or when the grid row does not belong to an
        /// `OT_ObiektTrwaleZwiazanyZBudynkamiWrapper`, the base `UITypeEditor` returns the value
        /// unchanged.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (editorService != null)
            {
                if (context.Instance is OT_ObiektTrwaleZwiazanyZBudynkamiWrapper feature)
                {
                    // Handlers run synchronously with the wrapper as sender and its feature pair.
                    // Whatever they store in `BudynekZObiektami` before returning is read back on
                    // the next line.
                    SelectReferenced?.Invoke(feature, new FeatureEventArgs(feature.Pair));
                    // The returned building ID becomes the property's new value in the grid.
                    return feature.BudynekZObiektami;
                }
            }
            return base.EditValue(context, provider, value);
        }
    }
    /// <summary>
    /// PropertyGrid view of a fence feature (`OT_Ogrodzenia`), with its type and geometry shown
    /// under one category.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OT_OgrodzenieWrapper : OT_ObiektBDOT500WrapperBase
    {
        /// <summary>
        /// Returns null for any other feature type, which would make `Rodzaj` and `Geometria`
        /// throw.
        /// </summary>
        private OT_Ogrodzenia ogrodzenie => _obiekt as OT_Ogrodzenia;

        /// <summary>
        /// Display name is the raw enum member name; no label converter is used here.
        /// </summary>
        public override string GetDisplayName()
        {
            return Rodzaj.ToString();
        }

        /// <summary>
        /// Prefixes the `ToString` text, giving e.g. "Rodzaj opis:&lt;type&gt; | Źródło:
        /// &lt;source&gt;".
        /// </summary>
        public override string GetDescription()
        {
            return "Rodzaj opis:"+ToString();
        }
        public OT_OgrodzenieWrapper(KeyValuePair<string, FeatureBase> feature)
            : base(feature)
        { }

        /// <summary>
        /// Read-only, and with no converter attribute the grid shows the enum member name.
        /// </summary>
        [Category("Ogrodz")]
        [DisplayName("Rodzaj")]
        [Description("Rodzaj ogrodzenia")]
        public OT_RodzajOgrodzenia Rodzaj => ogrodzenie.rodzaj;

        [Category("Ogrodz")]
        [DisplayName("Geometria")]
        [Description("Geometria obiektu")]
        [TypeConverter(typeof(GeometryConverter))]
        public GeometryBase Geometria
        {
            get => ogrodzenie.geometria;
            set => ogrodzenie.geometria = value;
        }

        /// <summary>
        /// Interpolation uses the enum's member name followed by the source.
        /// </summary>
        public override string ToString()
        {
            return $"{Rodzaj} | Źródło: {Zrodlo}";
        }

        [Browsable(false)]
        public override string Category => "Ogrodzenia";
    }
    /// <summary>
    /// PropertyGrid view of a height point (`OT_Rzedna`), showing its kind as text, its editable
    /// value and its geometry.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OT_RzednaWrapper : OT_ObiektBDOT500WrapperBase
    {
        private OT_Rzedna rzedna => _obiekt as OT_Rzedna;

        public OT_RzednaWrapper(KeyValuePair<string, FeatureBase> feature)
            : base(feature)
        { }

        /// <summary>
        /// Only `rzednaNaturalna` maps to "Rzedna naturalna"; every other member shows as "Rzedna
        /// sztuczna".
        /// </summary>
        [Category("Rzędna")]
        [DisplayName("Rodzaj rzędnej")]
        [Description("Rodzaj rzędnej")]
        public string RodzajRzednej => rzedna.rodzajRzednej == OT_RodzajRzednej.rzednaNaturalna ? "Rzedna naturalna" : "Rzedna sztuczna";

        [Category("Rzędna")]
        [DisplayName("Wartość rzędnej")]
        [Description("Wartość rzędnej")]
        public double Rzedna
        {
            get => rzedna.rzedna;
            // Stores the new height, then passes the object to the base `Update`.
            set
            {
                rzedna.rzedna = value;
                Update(rzedna);
            }
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria rzędnej")]
        [TypeConverter(typeof(GeometryConverter))]
        public GeometryBase Geometria
        {
            get => rzedna.geometria;
            set => rzedna.geometria = value;
        }

        /// <summary>
        /// Formats the height with two decimals in the current culture, e.g. 123.456 gives "123.46"
        /// (or "123,46" under a Polish culture).
        /// </summary>
        public override string ToString()
        {
            return $"Rzędna: {RodzajRzednej} | Wartość: {Rzedna:F2} | Źródło: {Zrodlo}";
        }
        /// <summary>
        /// The tree label reuses the full `ToString` text.
        /// </summary>
        public override string GetDisplayName()
        {
            return ToString();
        }

        [Browsable(false)]
        public override string Category => "Rzędna";
    }
}
