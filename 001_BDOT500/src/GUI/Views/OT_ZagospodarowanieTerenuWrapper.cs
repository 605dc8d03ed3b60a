/*
 * Shows a land-use feature in a property grid and holds two enum converters, one for land-use
 * kinds and one for data-source values. The wrapper follows the same pattern as its siblings: the
 * kind is read-only, the geometry is writable, and the display name comes from the converter's
 * static table. OT_ZrodloConverter also converts text back to a value: it first matches the Polish
 * label, then tries the enum identifier. It declares its values as a closed standard list, so the
 * grid offers a fixed choice.
 */
using System.Collections.Generic;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System.ComponentModel;
using System;
using System.Globalization;
using System.Linq;

namespace BDOT500.GUI.Views {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class OT_ZagospodarowanieTerenuWrapper : OT_ObiektBDOT500WrapperBase {
    /// <summary>
    /// This is null when the wrapped object is not an OT_ZagospodarowanieTerenu.
    /// </summary>
    OT_ZagospodarowanieTerenu ogrodzenie => _obiekt as OT_ZagospodarowanieTerenu;

    public OT_ZagospodarowanieTerenuWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) {}

    [Category("Zagospodarowanie Terenu")]
    [DisplayName("Rodzaj")]
    [Description("Rodzaj zagospodarowania terenu")]
    [TypeConverter(typeof(OT_RodzajZagospodConverter))]
    public OT_RodzajZagospod Rodzaj {
      get => ogrodzenie.rodzaj;
    }

    [Category("Zagospodarowanie Terenu")]
    [DisplayName("Geometria")]
    [Description("Geometria obiektu")]
    [TypeConverter(typeof(GeometryConverter))]
    public GeometryBase Geometria {
      get => ogrodzenie.geometria;
      set { ogrodzenie.geometria = value; }
    }

    public override string ToString() {
      // Rodzaj is interpolated as its identifier, for example "Zagospodarowanie: trawnik | Źródło:
      // ...", while GetDisplayName gives "Trawnik".
      return $"Zagospodarowanie: {Rodzaj} | Źródło: {Zrodlo}";
    }

    public override string GetDisplayName() {
      return OT_RodzajZagospodConverter.Get(Rodzaj);
    }

    [Browsable(false)]
    public override string Category => "Zagospodarowanie terenu";
  }

  public class OT_RodzajZagospodConverter : EnumConverter {
    /// <summary>
    /// ConvertTo falls back to the identifier for an absent kind, whereas Get indexes directly and
    /// throws for it.
    /// </summary>
    static Dictionary<OT_RodzajZagospod, string> _dictionary = new Dictionary<OT_RodzajZagospod, string> {
      { OT_RodzajZagospod.terenZalesiony, "Teren zalesiony" },
      { OT_RodzajZagospod.zadrzewienieZakrzewienie, "Zadrzewienie/zakrzewienie" },
      { OT_RodzajZagospod.cmentarz, "Cmentarz" },
      { OT_RodzajZagospod.trawnik, "Trawnik" },
      { OT_RodzajZagospod.drzewoLisciaste, "Drzewo liściaste" },
      { OT_RodzajZagospod.drzewoIglaste, "Drzewo iglaste" },
      { OT_RodzajZagospod.inneZagospodarowanie, "Inne zagospodarowanie" }
    };

    public OT_RodzajZagospodConverter(System.Type type) : base(type) {}

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
      if (destinationType == typeof(string) && value is OT_RodzajZagospod rodzaj) {
        if (_dictionary.ContainsKey(rodzaj)) {
          return _dictionary[rodzaj];
        } else {
          return rodzaj.ToString();
        }
      }
      return base.ConvertTo(context, culture, value, destinationType);
    }
    internal static string Get(OT_RodzajZagospod rodzaj) {
      return _dictionary[rodzaj];
    }
  }

  public class OT_ZrodloConverter : EnumConverter {
    /// <summary>
    /// This table is read forwards by ConvertTo and searched by label in ConvertFrom.
    /// </summary>
    static Dictionary<OT_Zrodlo, string> descriptions = new Dictionary<OT_Zrodlo, string> {
      { OT_Zrodlo.pomiarBezposredni, "Pomiar bezpośredni" },
      { OT_Zrodlo.Wektoryzacja, "Wektoryzacja" },
      { OT_Zrodlo.pomiarFotogrametryczny, "Pomiar fotogrametryczny" },
      { OT_Zrodlo.pomiarBezposredniDoSzczegTeren, "Pomiar bezpośredni do szczegółów terenowych" },
      { OT_Zrodlo.inne, "Inne" },
      { OT_Zrodlo.nieokreslone, "Nieokreślone" }
    };

    public OT_ZrodloConverter(System.Type type) : base(type) {}

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
      if (destinationType == typeof(string) && value is OT_Zrodlo zrodlo) {
        if (descriptions.ContainsKey(zrodlo)) {
          return descriptions[zrodlo];
        } else {
          return zrodlo.ToString();
        }
      }
      return base.ConvertTo(context, culture, value, destinationType);
    }

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
      if (value is string stringValue) {
        // When no label matches, FirstOrDefault returns a default pair whose Key is
        // default(OT_Zrodlo). The ContainsValue check below keeps that key from being returned for
        // unknown text.
        var enumValue = descriptions.FirstOrDefault(kvp => kvp.Value == stringValue).Key;
        if (descriptions.ContainsValue(stringValue)) {
          return enumValue;
        }
        
        // This fallback parses enum identifiers case-sensitively, so "inne" parses, while "Inne"
        // was already matched as a label. Numeric text such as "2" also parses. Text that matches
        // neither path is handed to EnumConverter.
        if (Enum.TryParse<OT_Zrodlo>(stringValue, out var result)) {
          return result;
        }
      }
      return base.ConvertFrom(context, culture, value);
    }

    /// <summary>
    /// Together with the exclusive flag below, this makes the grid list the enum's values as a
    /// fixed set rather than free text.
    /// </summary>
    public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
      return true;
    }

    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
      return true;
    }
  }
}
