/*
 * Exposes a building-bound object from the data model to XmlSerializer as GML elements. Every
 * element is read and written straight through to the model object held in the base class's
 * Original, so the wrapper keeps no state of its own.
 */
using System;
using System.Xml.Serialization;
using BDOT500.GML;
using BDOT500.GML.Geometry;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GML.EGIB {
  public class EGB_ObiektTrwaleZwiazanyZBudynkiem_GML : EGB_OgolnyObiekt_GML {
    public EGB_ObiektTrwaleZwiazanyZBudynkiem_GML() : this(new EGB_ObiektTrwaleZwiazanyZBudynkiem()) { }
    public EGB_ObiektTrwaleZwiazanyZBudynkiem_GML(EGB_ObiektTrwaleZwiazanyZBudynkiem bu) : base(bu) { }

    /// <summary>
    /// Casts the shared Original back to the model type; the as cast yields null if Original holds
    /// some other object.
    /// </summary>
    [XmlIgnore]
    public EGB_ObiektTrwaleZwiazanyZBudynkiem ObiektZwiazany { get { return this.Original as EGB_ObiektTrwaleZwiazanyZBudynkiem; } }

    [XmlElement("geometria", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Geometry_Container_GML geometria {
      get {
        return new Geometry_Container_GML(ObiektZwiazany.geometria);
      }
      set {
        ObiektZwiazany.geometria = value.Original;
      }
    }

    [XmlElement("poliliniaKierunkowa", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Geometry_Container_GML poliliniaKierunkowa {
      get {
        return new Geometry_Container_GML(ObiektZwiazany.poliliniaKierunkowa);
      }
      set {
        ObiektZwiazany.poliliniaKierunkowa = value.Original;
      }
    }
    /// <summary>
    /// XmlSerializer omits the element when this returns false, so a missing directional polyline
    /// is left out while geometria is always written.
    /// </summary>
    public bool ShouldSerializepoliliniaKierunkowa() {
      return ObiektZwiazany.poliliniaKierunkowa != null;
    }

    /// <summary>
    /// On write, NaZnak converts the model value to text; on read, ZZnaku parses the text back.
    /// </summary>
    [XmlElement("rodzajObiektuZwiazanegoZBudynkiem", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public String rodzajObiektuZwiazanegoZBudynkiem {
      get {
        return EGB_RodzajObiektuZwiazanegoZBudynkiemExtensions.NaZnak(ObiektZwiazany.rodzaj);
      }
      set {
        ObiektZwiazany.rodzaj = EGB_RodzajObiektuZwiazanegoZBudynkiemExtensions.ZZnaku(value);
      }
    }

    [XmlElement("budynekZElementamiZwiazanymi", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Link_GML budynekZElementamiZwiazanymi {
      get {
        return new Link_GML(ObiektZwiazany.budynekZElementamiZwiazanymi);
      }
      set {
        ObiektZwiazany.budynekZElementamiZwiazanymi = value.Link;
      }
    }
  }
}
