/*
 * Shows a sport or recreation feature in a property grid and defines the converter that turns its
 * kind into Polish labels. The wrapper reads its object through the base class's _obiekt. The kind
 * is read-only, and geometry writes go straight to the object. The grid renders the kind through
 * ConvertTo, which falls back to the enum identifier, while GetDisplayName uses the converter's
 * direct Get lookup.
 */
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;

namespace BDOT500.GUI.Views {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class OT_SportIRekreacjaWrapper : OT_ObiektBDOT500WrapperBase {
    /// <summary>
    /// This is null when the wrapped object is of another type.
    /// </summary>
    OT_SportIRekreacja sport => _obiekt as OT_SportIRekreacja;

    public OT_SportIRekreacjaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) {}

    /// <summary>
    /// The converter attribute makes the grid show the Polish label, and the lack of a setter keeps
    /// the field read-only.
    /// </summary>
    [Category("Sport i rekreacja")]
    [DisplayName("Rodzaj obiektu")]
    [Description("Rodzaj obiektu sportowego lub rekreacyjnego")]
    [TypeConverter(typeof(OT_RodzajObiektuSportConverter))]
    public OT_RodzajObiektuSport RodzajObiektu {
      get => sport.RodzajObiektu;
    }

    [Category("Geometria")]
    [DisplayName("Geometria")]
    [Description("Geometria obiektu sportowego/rekreacyjnego")]
    [TypeConverter(typeof(GeometryConverter))]
    public GeometryBase Geometria {
      get => sport.geometria;
      set { sport.geometria = value; }
    }

    public override string ToString() {
      return $"Sport i rekreacja: {RodzajObiektu} | Źródło: {Zrodlo}";
    }

    public override string GetDisplayName() {
      // Get indexes the table directly, so a kind missing from it throws KeyNotFoundException
      // instead of falling back.
      return OT_RodzajObiektuSportConverter.Get(RodzajObiektu);
    }

    [Browsable(false)]
    public override string Category => "Sport i rekreacja";
  }

  public class OT_RodzajObiektuSportConverter : EnumConverter {
    /// <summary>
    /// This static table is shared by Get and ConvertTo.
    /// </summary>
    static Dictionary<OT_RodzajObiektuSport, string> descriptions = new Dictionary<OT_RodzajObiektuSport, string> {
      { OT_RodzajObiektuSport.basenOdkryty, "Basen odkryty" },
      { OT_RodzajObiektuSport.placSportowy, "Plac sportowy" },
      { OT_RodzajObiektuSport.placGierIZabaw, "Plac gier i zabaw" },
      { OT_RodzajObiektuSport.wyciagNarciarski, "Wyciąg narciarski" },
      { OT_RodzajObiektuSport.innyObiektSportowy, "Inny obiekt sportowy" }
    };

    public OT_RodzajObiektuSportConverter(System.Type type) : base(type) {}


    internal static string Get(OT_RodzajObiektuSport rodzaj) {
      return descriptions[rodzaj];
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType) {
      // Only enum-to-string conversion is customised. For example, placSportowy becomes "Plac
      // sportowy", an unlisted value yields its identifier, and every other target type goes to
      // EnumConverter.
      if (destinationType == typeof(string) && value is OT_RodzajObiektuSport rodzaj) {
        if (descriptions.ContainsKey(rodzaj)) {
          return descriptions[rodzaj];
        } else {
          return rodzaj.ToString();
        }
      }
      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
