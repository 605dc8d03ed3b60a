/*
 * Shows a slope feature in a property grid. Each property reads or writes straight through to the
 * OT_Skarpa held in the wrapped feature's value. The kind label computed here is reused by both
 * ToString and GetDisplayName.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;

namespace BDOT500.GUI.Views {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class OT_SkarpaWrapper : OT_ObiektBDOT500WrapperBase {
    /// <summary>
    /// This is evaluated on every access and is null when the feature value is not an OT_Skarpa.
    /// </summary>
    OT_Skarpa skarpa => _feature.Value as OT_Skarpa;

    public OT_SkarpaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) {}

    [Category("Skarpa")]
    [DisplayName("Rodzaj skarpy")]
    [Description("Rodzaj skarpy")]
    public string RodzajSkarpy => skarpa.rodzajSkarpy == default(OT_RodzajSkarpy) ? "Skarpa umocniona" : "Skarpa nieumocniona";

    [Category("Geometria")]
    [DisplayName("Geometria")]
    [Description("Geometria skarpy")]
    [TypeConverter(typeof(GeometryConverter))]
    public GeometryBase Geometria {
      get => skarpa.geometria;
      set { skarpa.geometria = value; }
    }

    [Category("Geometria")]
    [DisplayName("Początek góry skarpy")]
    [Description("Punkt początkowy góry skarpy")]
    [TypeConverter(typeof(GeometryConverter))]
    public GeometryBase PoczatekGorySkarpy {
      get => skarpa.poczatekGorySkarpy;
      set { skarpa.poczatekGorySkarpy = value as Point; }
    }

    [Category("Geometria")]
    [DisplayName("Koniec góry skarpy")]
    [Description("Punkt końcowy góry skarpy")]
    [TypeConverter(typeof(GeometryConverter))]
    public GeometryBase KoniecGorySkarpy {
      get => skarpa.koniecGorySkarpy;
      set { skarpa.koniecGorySkarpy = value as Point; }
    }

    public override string ToString() {
      return $"Skarpa: {RodzajSkarpy} | Źródło: {Zrodlo}";
    }

    public override string GetDisplayName() {
      return RodzajSkarpy;
    }

    [Browsable(false)]
    public override string Category => "Skarpa";
  }
}
