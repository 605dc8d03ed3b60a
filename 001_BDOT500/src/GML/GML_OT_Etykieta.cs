/*
 * Adapts model links and labels for XmlSerializer. Link_GML writes a Link's href as an xlink
 * attribute next to fixed type and owns values. OT_EtykietaContainer_GML reads and writes each
 * label field through its container's inner OT_Etykieta and maps it to a GML element. Optional
 * fields are written only when set.
 */
using BDOT500.DataModel;
using BDOT500.GML.Geometry;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BDOT500.GML {
	/// <summary>
	/// Wraps a model link so the XML serializer writes it as xlink attributes on an element.
	/// </summary>
	public class Link_GML {
		[XmlIgnore]
		public Link Link;
		/// <summary>
		/// Starts with an empty Link so the href setter has a target while XML is being read.
		/// </summary>
		public Link_GML() : this(new Link()) { }
		public Link_GML(string href) : this(new Link(href)) { }
		public Link_GML(Link link) {
			Link = link;
		}

		[XmlAttribute("href", Namespace = "http://www.w3.org/1999/xlink")]
		public string link {
			set { Link.href = value; }
			// With a null Link the href is null, and XmlSerializer then leaves the attribute out.
			get { return Link?.href; }
		}
		[XmlAttribute("type", Namespace = "http://www.w3.org/1999/xlink")]
		public string type {
			// XmlSerializer only writes read-write properties, so this empty setter lets the
			// constant be written; any value read back is dropped.
			set { }
			get { return "simple"; }
		}
		[XmlAttribute("owns")]
		public string owns {
			set { }
			get { return "false"; }
		}
	}

	public class OT_EtykietaContainer {
		public OT_Etykieta Original;
		public OT_EtykietaContainer() { }
		public OT_EtykietaContainer(OT_Etykieta etykieta) {
			Original = etykieta;
		}
	}

	[XmlType("OT_Etykieta", Namespace = "http://www.opengis.net/gml/3.2")]
	public class OT_EtykietaContainer_GML {
		[XmlIgnore]
		public OT_EtykietaContainer Original;

		public OT_EtykietaContainer_GML() { }
		public OT_EtykietaContainer_GML(OT_EtykietaContainer etykieta) {
			Original = etykieta;
		}
		[XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML Point {
			// Each read builds a new wrapper around the current geometry; the setter keeps only
			// the wrapper's Original.
			get { return new Geometry_Container_GML(Original.Original.geometria); }
			set { Original.Original.geometria = value.Original; }
		}
		[XmlElement("justyfikacja", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public int? justyfikacja {
			get { return Original.Original.justyfikacja; }
			set { Original.Original.justyfikacja = value; }
		}
		[XmlElement("katObrotu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public double? katObrotu {
			get { return Original.Original.katObrotu; }
			set { Original.Original.katObrotu = value; }
		}
		[XmlElement("odnosnik", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML odnosnik {
			get { return new Geometry_Container_GML(Original.Original.odnosnik); }
			set { Original.Original.odnosnik = value.Original; }
		}
		[XmlElement("parametrPrzeskalowania", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public double? parametrPrzeskalowania {
			get { return Original.Original.parametrPrzeskalowania; }
			set { Original.Original.parametrPrzeskalowania = value; }
		}
		/// <summary>
		/// XmlSerializer calls ShouldSerializeX before writing element X; geometria and
		/// justyfikacja have no such method, so they are always considered for writing.
		/// </summary>
		public bool ShouldSerializekatObrotu() {
			return Original.Original.katObrotu != null;
		}
		public bool ShouldSerializeodnosnik() {
			return Original.Original.odnosnik != null;
		}
		public bool ShouldSerializeparametrPrzeskalowania() {
			return Original.Original.parametrPrzeskalowania != null;
		}
	}
}
