/*
 * Wraps a graphical presentation model for XmlSerializer. The constructor copies the model's
 * labels and geometries into wrapper lists, which serialization reads and fills. After reading,
 * Rebuild must run to push those wrappers back into the model through its Add method. Scalar
 * fields such as id, object code, rotation angle, scale and name pass straight through to the
 * prezentacjaGraficzna model held by the base class.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using BDOT500.DataModel.EGIB;
using BDOT500.GML;
using BDOT500.GML.Geometry;

namespace BDOT500.GML.EGIB {
  public class EGB_PrezentacjaGraficzna_GML : PrezentacjaGraficzna_base_GML {
    public EGB_PrezentacjaGraficzna_GML() : this(new EGB_PrezentacjaGraficzna()) { }

    [XmlIgnore]
    List<EGB_EtykietaWrapper> _etykiety = new List<EGB_EtykietaWrapper>();

    /// <summary>
    /// Uses the bazaDanychObiektowTopograficznych500 namespace, while the other elements here use
    /// ewidencjaGruntowIBudynkow.
    /// </summary>
    [XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
    public List<Geometry_Container_GML> geometrie { get; set; } = new List<Geometry_Container_GML>();

    /// <summary>
    /// Each label becomes an EGB_Etykieta_GML inside an EGB_EtykietaWrapper, and each geometry a
    /// Geometry_Container_GML, in the model's order.
    /// </summary>
    public EGB_PrezentacjaGraficzna_GML(EGB_PrezentacjaGraficzna pg) : base(pg) {
      foreach (var e in pg.etykiety) {
        this.etykiety.Add(new EGB_EtykietaWrapper(new EGB_Etykieta_GML(e)));
      }
      foreach (var g in pg.geometrie)
        geometrie.Add(new Geometry_Container_GML(g));
    }

    /// <summary>
    /// Unlike the cadastral object wrappers, this id is stored on read as well as written.
    /// </summary>
    [XmlAttribute("id", Form = XmlSchemaForm.Qualified, Namespace = "http://www.opengis.net/gml/3.2")]
    public string gml_id {
      get {
        return prezentacjaGraficzna.id;
      }
      set {
        prezentacjaGraficzna.id = value;
      }
    }

    [XmlElement("kodObiektu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string kodObiektu {
      get {
        return prezentacjaGraficzna.kodObiektu;
      }
      set {
        prezentacjaGraficzna.kodObiektu = value;
      }
    }
    public bool ShouldSerializekodObiektu() {
      return prezentacjaGraficzna.kodObiektu != null;
    }

    [XmlElement("katObrotu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public double? katObrotu {
      get {
        return prezentacjaGraficzna.katObrotu;
      }
      set {
        prezentacjaGraficzna.katObrotu = value;
      }
    }
    /// <summary>
    /// Nullable values are omitted only when null, so a rotation angle of 0 is still written.
    /// </summary>
    public bool ShouldSerializekatObrotu() {
      return prezentacjaGraficzna.katObrotu != null;
    }

    [XmlElement("parametrPrzeskalowania", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public double? parametrPrzeskalowania {
      get {
        return prezentacjaGraficzna.parametrPrzeskalowania;
      }
      set {
        prezentacjaGraficzna.parametrPrzeskalowania = value;
      }
    }
    public bool ShouldSerializeparametrPrzeskalowania() {
      return prezentacjaGraficzna.parametrPrzeskalowania != null;
    }

    [XmlElement("etykieta", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public List<EGB_EtykietaWrapper> etykiety {
      get {
        return _etykiety;
      }
    }
    public bool ShouldSerializeetykieta() {
      return _etykiety.Count > 0;
    }

    /// <summary>
    /// Adds labels first, then geometries, with one Add call per wrapper; the wrapper lists
    /// themselves are not cleared.
    /// </summary>
    public override void Rebuild() {
      foreach (var e in etykiety) {
        prezentacjaGraficzna.Add(e.Etykieta.Original);
      }
      foreach (var g in geometrie){
        prezentacjaGraficzna.Add(g.Original);
      }
    }
    [XmlElement("obiektPrzedstawiany", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Link_GML obiektPrzedstawiany {
      get {
        return new Link_GML(prezentacjaGraficzna.obiektPrzedstawiany);
      }
      set {
        prezentacjaGraficzna.obiektPrzedstawiany = value.Link;
      }
    }
    /// <summary>
    /// The link element is written only when the model link is non-null.
    /// </summary>
    public bool ShouldSerializeobiektPrzedstawiany() {
      return prezentacjaGraficzna.obiektPrzedstawiany!=null;
    }

    [XmlElement("name", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string name {
      get {
        return prezentacjaGraficzna.name;
      }
      set {
        prezentacjaGraficzna.name = value;
      }
    }
    public bool ShouldSerializename() {
      return prezentacjaGraficzna.name!=null;
    }
  }
}
