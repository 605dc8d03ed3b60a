/*
 * Wraps a technical survey record for XmlSerializer, keeping it in Operat and mapping its
 * identifier, dates, network resource and descriptive texts to namespaced XML elements. It derives
 * straight from FeatureBase_GML rather than from the object base, so it repeats the id and idIIP
 * mapping itself. Optional texts are left out through ShouldSerialize methods. startObiekt,
 * dataSporzadzenia and dataPrzyjeciaDoPZGIK have no such method and are always written.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GML.EGIB {
  public class EGB_OperatTechniczny_GML : FeatureBase_GML {
    public EGB_OperatTechniczny_GML(EGB_OperatTechniczny egb) {
      Operat = egb;
    }
    /// <summary>
    /// XmlSerializer needs this parameterless constructor; it starts from a new empty model object,
    /// which deserialization then fills through the setters.
    /// </summary>
    public EGB_OperatTechniczny_GML() : this(new EGB_OperatTechniczny()) { }

    [XmlIgnore]
    public EGB_OperatTechniczny Operat { get; private set; }

    /// <summary>
    /// The setter ignores its value, so XmlSerializer writes the attribute but never reads it back; the identifier is
    /// restored from idIIP.
    /// </summary>
    [XmlAttribute("id", Form = XmlSchemaForm.Qualified, Namespace = "http://www.opengis.net/gml/3.2")]
    public string id {
      get {
        return Operat.idIIP.ToString();
      }
      set { }
    }

    [XmlElement("idIIP", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public EGB_idIIP_GML LocalID {
      get {
        return new EGB_idIIP_GML(Operat.idIIP);
      }
      set {
        // The as cast stores null when the parsed identifier is of another type.
        Operat.idIIP = value.Original.id as EGB_IdentyfikatorIIP;
      }
    }

    [XmlElement("startObiekt", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String startObiekt {
      get {
        return GML_DateFormat.Format(Operat.startObiekt);
      }
      set {
        Operat.startObiekt = DateTime.Parse(value);
      }
    }

    [XmlElement("koniecObiekt", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String koniecObiekt {
      get {
        // Uses .Value, so it depends on ShouldSerializekoniecObiekt to skip this getter while the
        // end date is null.
        return GML_DateFormat.Format(Operat.koniecObiekt.Value);
      }
      set {
        Operat.koniecObiekt = DateTime.Parse(value);
      }
    }
    public bool ShouldSerializekoniecObiekt() {
      return Operat.koniecObiekt != null;
    }

    [XmlElement("zasobSieciowy", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String zasobSieciowy {
      get {
        return Operat.zasobSieciowy.resource;
      }
      // The setter wraps the text in a new OnlineResource, whose resource string the getter
      // returns.
      set {
        Operat.zasobSieciowy = new BDOT500.DataModel.CI.OnlineResource(value);
      }
    }
    /// <summary>
    /// Omits the element both when no resource object exists and when its string is null or empty.
    /// </summary>
    public bool ShouldSerializezasobSieciowy() {
      return Operat.zasobSieciowy != null && !string.IsNullOrEmpty(Operat.zasobSieciowy.resource);
    }

    [XmlElement("identyfikatorOperatuWgPZGIK", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String identyfikatorOperatuWgPZGIK  {
      get {
        return Operat.identyfikatorOperatuWgPZGIK;
      }
      set {
        Operat.identyfikatorOperatuWgPZGIK = value;
      }
    }
    /// <summary>
    /// Each text element from here on is omitted when its value is null or empty, so an empty
    /// string does not round-trip as an empty element.
    /// </summary>
    public bool ShouldSerializeidentyfikatorOperatuWgPZGIK() {
      return !string.IsNullOrEmpty(Operat.identyfikatorOperatuWgPZGIK);
    }

    [XmlElement("nazwaTworcy", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String nazwaTworcy {
      get {
        return Operat.nazwaTworcy;
      }
      set {
        Operat.nazwaTworcy = value;
      }
    }
    public bool ShouldSerializenazwaTworcy() {
      return !string.IsNullOrEmpty(Operat.nazwaTworcy);
    }

    [XmlElement("opisOperatu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String opisOperatu {
      get {
        return Operat.opisOperatu;
      }
      set {
        Operat.opisOperatu = value;
      }
    }
    public bool ShouldSerializeopisOperatu() {
      return !string.IsNullOrEmpty(Operat.opisOperatu);
    }

    [XmlElement("dataSporzadzenia", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String dataSporzadzenia {
      get {
        return GML_DateFormat.Format(Operat.dataSporzadzenia);
      }
      set {
        Operat.dataSporzadzenia = DateTime.Parse(value);
      }
    }

    [XmlElement("dataPrzyjeciaDoPZGIK", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String dataPrzyjeciaDoPZGIK {
      get {
        return GML_DateFormat.Format(Operat.dataPrzyjeciaDoPZGIK);
      }
      set {
        Operat.dataPrzyjeciaDoPZGIK = DateTime.Parse(value);
      }
    }
  }
}
