/*
 * Maps a natural person from the cadastral model to GML elements, reading and writing every value
 * through Osoba, a typed view of the base class's Original. Names are plain strings, sex and
 * status go through extender conversions, and the two address elements are links. The first name
 * and first surname part are always passed to the serializer. Second name parts, parents' names,
 * pesel and the death note are dropped when null or empty.
 */
using System.Xml.Serialization;
using BDOT500.GML;
using BDOT500.DataModel.EGIB;
using System.Xml.Schema;
using System.Xml;

namespace BDOT500.GML.EGIB {
  public class EGB_OsobaFizyczna_GML : EGB_OgolnyObiekt_GML {
    public EGB_OsobaFizyczna_GML(EGB_OsobaFizyczna o) : base(o) { }
    public EGB_OsobaFizyczna_GML() : this(new EGB_OsobaFizyczna()) { }

    /// <summary>
    /// The as cast gives null if Original is not an EGB_OsobaFizyczna.
    /// </summary>
    [XmlIgnore]
    public EGB_OsobaFizyczna Osoba { get { return this.Original as EGB_OsobaFizyczna; } }

    /// <summary>
    /// pierwszeImie and pierwszyCzlonNazwiska have no ShouldSerialize method, so an empty string is
    /// still written as an empty element.
    /// </summary>
    [XmlElement("pierwszeImie", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string pierwszeImie {
      get {
        return Osoba.pierwszeImie;
      }
      set {
        Osoba.pierwszeImie = value;
      }
    }
    [XmlElement("pierwszyCzlonNazwiska", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string pierwszyCzlonNazwiska {
      get {
        return Osoba.pierwszyCzlonNazwiska;
      }
      set {
        Osoba.pierwszyCzlonNazwiska = value;
      }
    }
    [XmlElement("drugiCzlonNazwiska", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string drugiCzlonNazwiska {
      get {
        return Osoba.drugiCzlonNazwiska;
      }
      set {
        Osoba.drugiCzlonNazwiska = value;
      }
    }
    /// <summary>
    /// The optional parts use string.IsNullOrEmpty, so both null and empty text leave the element
    /// out.
    /// </summary>
    public bool ShouldSerializedrugiCzlonNazwiska() {
      return !string.IsNullOrEmpty(Osoba.drugiCzlonNazwiska);
    }
    [XmlElement("drugieImie", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string drugieImie {
      get {
        return Osoba.drugieImie;
      }
      set {
        Osoba.drugieImie = value;
      }
    }
    public bool ShouldSerializedrugieImie() {
      return !string.IsNullOrEmpty(Osoba.drugieImie);
    }
    [XmlElement("imieOjca", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string imieOjca {
      get {
        return Osoba.imieOjca;
      }
      set {
        Osoba.imieOjca = value;
      }
    }
    public bool ShouldSerializeimieOjca() {
      return !string.IsNullOrEmpty(Osoba.imieOjca);
    }
    [XmlElement("imieMatki", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string imieMatki {
      get {
        return Osoba.imieMatki;
      }
      set {
        Osoba.imieMatki = value;
      }

    }
    public bool ShouldSerializeimieMatki() {
      return !string.IsNullOrEmpty(Osoba.imieMatki);
    }
    [XmlElement("pesel", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string pesel {
      get {
        return Osoba.pesel;
      }
      set {
        Osoba.pesel = value;
      }
    }
    public bool ShouldSerializepesel() {
      return !string.IsNullOrEmpty(Osoba.pesel);
    }
    /// <summary>
    /// EGB_PlecExtender.ToString converts the value to text and FromString parses it back; with no
    /// ShouldSerialize method, it is always passed to the serializer.
    /// </summary>
    [XmlElement("plec", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string plec {
      get {
        return EGB_PlecExtender.ToString(Osoba.plec);
      }
      set {
        Osoba.plec = EGB_PlecExtender.FromString(value);
      }
    }

    [XmlElement("status", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string status {
      get {
        return EGB_StatusPodmiotuEwidExtender.ToString(Osoba.status);
      }
      set {
        Osoba.status = EGB_StatusPodmiotuEwidExtender.FromString(value);
      }
    }
    [XmlElement("informacjaOSmierci", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string informacjaOSmierci {
      get {
        return Osoba.informacjaOSmierci;
      }
      set {
        Osoba.informacjaOSmierci = value;
      }
    }
    public bool ShouldSerializeinformacjaOSmierci() {
      return !string.IsNullOrEmpty(Osoba.informacjaOSmierci);
    }

    /// <summary>
    /// Element adresZameldowania reads and writes the model's adresOsobyFizycznej field, not a
    /// field of matching name.
    /// </summary>
    [XmlElement("adresZameldowania", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Link_GML adresZameldowania {
      get {
        return new Link_GML(Osoba.adresOsobyFizycznej);
      }
      set {
        Osoba.adresOsobyFizycznej = value.Link;
      }
    }
    public bool ShouldSerializeadresZameldowania() {
      return Osoba.adresOsobyFizycznej != null;
    }

    /// <summary>
    /// Element adresStalegoPobytu is backed by adresKorespondencyjnyOF; each of the two addresses
    /// is omitted when its link is null.
    /// </summary>
    [XmlElement("adresStalegoPobytu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Link_GML adresStalegoPobytu {
      get {
        return new Link_GML(Osoba.adresKorespondencyjnyOF);
      }
      set {
        Osoba.adresKorespondencyjnyOF = value.Link;
      }
    }
    public bool ShouldSerializeadresStalegoPobytu() {
      return Osoba.adresKorespondencyjnyOF != null;
    }
  }
}
