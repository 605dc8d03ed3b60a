/*
 * Base for cadastral GML wrappers: it holds the model object in Original and maps its shared
 * fields to namespaced XML elements. These are the identifier, lifecycle dates, document and
 * technical-survey links, and version bases. Subclasses add their own elements and reach Original
 * through a typed cast. Dates travel as strings, formatted by GML_DateFormat on write and parsed
 * by DateTime.Parse on read. Optional elements are suppressed through ShouldSerialize methods,
 * which XmlSerializer calls before each getter.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML;

namespace BDOT500.GML.EGIB {
  public abstract class EGB_OgolnyObiekt_GML : FeatureBase_GML {
    public EGB_OgolnyObiekt_GML(EGB_OgolnyObiekt egb) {
      Original = egb;
    }
    /// <summary>
    /// Original stays null here and must be assigned before any property below is read or written.
    /// </summary>
    public EGB_OgolnyObiekt_GML() {
      Original = null;
    }

    [XmlIgnore]
    public EGB_OgolnyObiekt Original { get; set; }

    /// <summary>
    /// Written from the text of idIIP; the empty setter discards incoming values, so on reading the
    /// identifier comes only from the idIIP element.
    /// </summary>
    [XmlAttribute("id", Form = XmlSchemaForm.Qualified, Namespace = "http://www.opengis.net/gml/3.2")]
    public string id {
      get {
        return Original.idIIP.ToString();
      }
      set {
      }
    }

    [XmlElement("idIIP", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public EGB_idIIP_GML LocalID {
      get {
        return new EGB_idIIP_GML(Original.idIIP);
      }
      // The as cast leaves idIIP null when the parsed identifier is not an EGB_IdentyfikatorIIP.
      set {
        Original.idIIP = value.Original.id as EGB_IdentyfikatorIIP;
      }
    }

    [XmlElement("startObiekt", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String startObiekt {
      get {
        return GML_DateFormat.Format(Original.startObiekt);
      }
      set {
        // DateTime.Parse uses the current culture and throws FormatException on text it cannot
        // read.
        Original.startObiekt = DateTime.Parse(value);
      }
    }

    [XmlElement("startWersjaObiekt", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String startWersjaObiekt {
      get {
        return GML_DateFormat.Format(Original.startWersjaObiekt);
      }
      set {
        Original.startWersjaObiekt = DateTime.Parse(value);
      }
    }

    [XmlElement("koniecWersjaObiekt", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String koniecWersjaObiekt {
      get {
        // Reads .Value directly and relies on ShouldSerializekoniecWersjaObiekt to keep
        // XmlSerializer from calling this getter while the end date is null.
        return GML_DateFormat.Format(Original.koniecWersjaObiekt.Value);
      }
      set {
        Original.koniecWersjaObiekt = DateTime.Parse(value);
      }
    }
    public bool ShouldSerializekoniecWersjaObiekt() {
      return Original.koniecWersjaObiekt != null;
    }

    [XmlElement("koniecObiekt", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String koniecObiekt {
      get {
        return GML_DateFormat.Format(Original.koniecObiekt);
      }
      set {
        Original.koniecObiekt = DateTime.Parse(value);
      }
    }
    public bool ShouldSerializekoniecObiekt() {
      return Original.koniecObiekt != null;
    }

    [XmlElement("dokument2", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Link_GML[] dokument2 {
      get {
        return ProjektujLinki(Original.dokument2);
      }
      set {
        Original.dokument2 = ZLinkow(value);
      }
    }
    public bool ShouldSerializedokument2() {
      return Original.dokument2 != null && Original.dokument2.Count > 0;
    }

    /// <summary>
    /// Turns a model link list into an array for XML. Null input gives an empty array and null
    /// items are dropped, so [a, null, b] yields two elements.
    /// </summary>
    protected static Link_GML[] ProjektujLinki(List<Link> zrodlo) {
      if (zrodlo == null) {
        return new Link_GML[0];
      }
      List<Link_GML> lst = new List<Link_GML>();
      foreach (var item in zrodlo) {
        if (item != null) {
          lst.Add(new Link_GML(item));
        }
      }
      return lst.ToArray();
    }

    /// <summary>
    /// Reverse of ProjektujLinki: null input yields an empty list rather than null, and null
    /// entries are skipped. An empty list then fails the Count &gt; 0 check, so the element stays
    /// omitted on the next write.
    /// </summary>
    protected static List<Link> ZLinkow(Link_GML []value) {
      List<Link> lst = new List<Link>();
      if (value != null) {
        foreach (var item in value) {
          if (item != null) {
            lst.Add(item.Link);
          }
        }
      }
      return lst;
    }

    [XmlElement("operatTechniczny2", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Link_GML[] operatTechniczny2 {
      get {
        return ProjektujLinki(Original.operatTechniczny2);
      }
      set {
        Original.operatTechniczny2 = ZLinkow(value);
      }
    }
    public bool ShouldSerializeoperatTechniczny2() {
      return Original.operatTechniczny2 != null && Original.operatTechniczny2.Count > 0;
    }
    

    [XmlElement("podstawaUtworzeniaWersjiObiektu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Link_GML podstawaUtworzeniaWersjiObiektu {
      get {
        // Returns null when there is no basis, matching the setter, which maps a null wrapper back
        // to a null link.
        if (Original.podstawaUtworzeniaWersjiObiektu != null){
          return new Link_GML(Original.podstawaUtworzeniaWersjiObiektu);
        }
        return null;
      }
      set {
        Original.podstawaUtworzeniaWersjiObiektu = value==null ? null: value.Link;
      }
    }
    public bool ShouldSerializepodstawaUtworzeniaWersjiObiektu() {
      return Original.podstawaUtworzeniaWersjiObiektu != null;
    }

    [XmlElement("podstawaUsunieciaObiektu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Link_GML podstawaUsunieciaObiektu {
      get {
        if (Original.podstawaUsunieciaObiektu != null){
          return new Link_GML(Original.podstawaUsunieciaObiektu);
        }
        return null;
      }
      set {
        Original.podstawaUsunieciaObiektu = value == null ? null : value.Link;
      }
    }
    public bool ShouldSerializepodstawaUsunieciaObiektu() {
      return Original.podstawaUsunieciaObiektu != null;
    }
  }
}
