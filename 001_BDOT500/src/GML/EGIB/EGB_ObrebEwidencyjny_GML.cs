/*
 * Wraps a cadastral precinct model object for XmlSerializer. Geometry, identifier, name and
 * location pass through to Original, while the boundary point links live in a list that the
 * constructor fills once.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using BDOT500.GML;
using BDOT500.GML.Geometry;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GML.EGIB {
  public class EGB_ObrebEwidencyjny_GML : EGB_OgolnyObiekt_GML {

    public EGB_ObrebEwidencyjny_GML() : this(new EGB_ObrebEwidencyjny()) { }

    List<Link_GML> _punktyGranicy = new List<Link_GML>();

    /// <summary>
    /// Builds one link from a null Link for each coordinate of each surface, so the list length
    /// equals the total coordinate count: two surfaces of 5 and 4 coordinates give 9 entries. No
    /// entries are made when geometria or the surface list is null.
    /// </summary>
    public EGB_ObrebEwidencyjny_GML(EGB_ObrebEwidencyjny oe) : base(oe) {
      if (oe.geometria != null) {
        if (oe.multiSurface.Surfaces != null) {
          foreach (var powierzchnia in oe.multiSurface.Surfaces) {
            foreach (var punkt in ((NetTopologySuite.Geometries.Geometry)powierzchnia.Coordinates).Coordinates) {
              _punktyGranicy.Add(new Link_GML((Link)null));
            }
          }
        }
      }
    }

    [XmlIgnore]
    public EGB_ObrebEwidencyjny ObrebEwidencyjny { get { return this.Original as EGB_ObrebEwidencyjny; } }

    [XmlElement("geometria", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Geometry_Container_GML geometria {
      get {
        return new Geometry_Container_GML(ObrebEwidencyjny.geometria);
      }
      set {
        ObrebEwidencyjny.geometria = value.Original;
      }
    }

    [XmlElement("idObrebu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string idObrebu {
      get {
        return ObrebEwidencyjny.idObrebu;
      }
      set {
        ObrebEwidencyjny.idObrebu = value;
      }
    }

    [XmlElement("nazwaWlasna", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public string nazwaWlasna {
      get { return ObrebEwidencyjny.nazwaWlasna; }
      set { ObrebEwidencyjny.nazwaWlasna = value; }
    }

    /// <summary>
    /// Get-only: XmlSerializer writes this list and, when reading, adds elements into this same
    /// instance instead of replacing it.
    /// </summary>
    [XmlElement("punktGranicyObrebu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public List<Link_GML> punktGranicyObrebu {
      get {
        return _punktyGranicy;
      }
    }

    [XmlElement("lokalizacjaObrebu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
    public Link_GML lokalizacjaObrebu {
      get {
        return new Link_GML(ObrebEwidencyjny.lokalizacjaObrebu);
      }
      set {
        ObrebEwidencyjny.lokalizacjaObrebu = value.Link;
      }
    }

  }
}
