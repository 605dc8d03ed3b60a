/*
 * Shows a water feature in a property grid and defines the converter that gives water kinds Polish
 * labels. The kind is read-only, while the proper name, the geometry and the two slope-top points
 * are editable. Only the name setter compares against the current value and then calls the base
 * Update with the object; the geometry setters assign directly. ToString adds a name segment only
 * when a name is present, and GetDisplayName looks the kind up in the converter's static table.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Globalization;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;

namespace BDOT500.GUI.Views {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class OT_WodyWrapper : OT_ObiektBDOT500WrapperBase {
    OT_Wody woda => _obiekt as OT_Wody;

    public OT_WodyWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) {}

    [Category("Wody")]
    [DisplayName("Rodzaj obiektu")]
    [Description("Rodzaj obiektu wodnego")]
    public OT_RodzajWody RodzajObiektu {
      get => woda.rodzajObiektu;
    }

    [Category("Wody")]
    [DisplayName("Nazwa własna")]
    [Description("Nazwa własna obiektu wodnego")]
    public string NazwaWlasna {
      get => woda.nazwaWlasna;
      set {
        // When the assigned name equals the current one, Update is skipped.
        if (woda.nazwaWlasna != value) {
          woda.nazwaWlasna = value;
          Update(woda);
        }
      }
    }

    [Category("Geometria")]
    [DisplayName("Geometria")]
    [Description("Geometria obiektu wodnego")]
    [TypeConverter(typeof(GeometryConverter))]
    public GeometryBase Geometria {
      get => woda.geometria;
      set { woda.geometria = value; }
    }

    [Category("Geometria")]
    [DisplayName("Początek góry skarpy")]
    [Description("Punkt początkowy góry skarpy")]
    [TypeConverter(typeof(GeometryConverter))]
    public GeometryBase PoczatekGorySkarpy {
      get => woda.poczatekGorySkarpy;
      set { woda.poczatekGorySkarpy = value as Point; }
    }

    [Category("Geometria")]
    [DisplayName("Koniec góry skarpy")]
    [Description("Punkt końcowy góry skarpy")]
    [TypeConverter(typeof(GeometryConverter))]
    public GeometryBase KoniecGorySkarpy {
      get => woda.koniecGorySkarpy;
      set { woda.koniecGorySkarpy = value as Point; }
    }

    public override string ToString() {
      // With the name "Wisła" this gives "Wody: wodaPlynaca | Nazwa: Wisła | Źródło: ...". A null
      // or empty name drops the middle segment. The kind appears as its enum identifier because
      // interpolation calls the enum's ToString, not the converter.
      return $"Wody: {RodzajObiektu} | {(String.IsNullOrEmpty(NazwaWlasna) ? "" : $"Nazwa: {NazwaWlasna} | ") }Źródło: {Zrodlo}";
    }

    public override string GetDisplayName() {
      // This throws KeyNotFoundException for any kind that is not in the table.
      return OT_RodzajWodyConverter.Get(RodzajObiektu);
    }

    [Browsable(false)]
    public override string Category => "Wody";
  }

  public class OT_RodzajWodyConverter : EnumConverter {
    static Dictionary<OT_RodzajWody, string> descriptions = new Dictionary<OT_RodzajWody, string> {
      { OT_RodzajWody.wodaPlynaca, "Woda płynąca" },
      { OT_RodzajWody.wodaStojaca, "Woda stojąca" },
      { OT_RodzajWody.walPrzeciwpowodziowy, "Wał przeciwpowodziowy" },
      { OT_RodzajWody.rowMelioracyjny, "Row melioracyjny" },
      { OT_RodzajWody.jaz, "Jaz" },
      { OT_RodzajWody.sluza, "Śluza" },
      { OT_RodzajWody.grobla, "Grobla" },
      { OT_RodzajWody.zapora, "Zapora" },
      { OT_RodzajWody.ostroga, "Ostroga" },
      { OT_RodzajWody.pomostMolo, "Pomost lub molo" },
      { OT_RodzajWody.innyObiekt, "Inny obiekt" }
    };

    public OT_RodzajWodyConverter(System.Type type) : base(type) {}

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
      // Mapped kinds return their label, unmapped kinds return their identifier, and every other
      // conversion is passed to EnumConverter.
      if (destinationType == typeof(string) && value is OT_RodzajWody rodzaj) {
        if (descriptions.ContainsKey(rodzaj)) {
          return descriptions[rodzaj];
        } else {
          return rodzaj.ToString();
        }
      }
      return base.ConvertTo(context, culture, value, destinationType);
    }

    internal static string Get(OT_RodzajWody rodzaj) {
      return descriptions[rodzaj];
    }
  }
}
