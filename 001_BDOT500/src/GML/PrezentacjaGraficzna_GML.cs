/*
 * Serializes a graphic presentation as GML through XmlSerializer. When writing, the constructor
 * copies the model's geometries and labels into wrapper lists, and the scalar properties read the
 * model live. When reading, the parameterless constructor creates a fresh presentation. Scalars go
 * straight into it, while geometries and labels land in the lists. Rebuild then copies those lists
 * into the model.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using BDOT500.DataModel;
using BDOT500.GML.Geometry;
using BDOT500.Services;

namespace BDOT500.GML {
	/// <summary>
	/// GML view of a topographic graphic presentation; it forwards every property to the wrapped
	/// model, except the geometries and labels, which it copies into lists and Rebuild pushes back.
	/// </summary>
	public class OT_PrezentacjaGraficzna_GML : PrezentacjaGraficzna_base_GML {
		[XmlIgnore]
		private PrezentacjaGraficzna grafika { get { return prezentacjaGraficzna; } }
		[XmlIgnore]
		private List<Geometry_Container_GML> _geometrie = new List<Geometry_Container_GML>();
		[XmlIgnore]
		private List<OT_EtykietaWrapper> _etykiety = new List<OT_EtykietaWrapper>();

		/// <summary>
		/// Needed by XmlSerializer; the elements read fill a new presentation.
		/// </summary>
		public OT_PrezentacjaGraficzna_GML() : this(new OT_PrezentacjaGraficzna()) { }
		public OT_PrezentacjaGraficzna_GML(PrezentacjaGraficzna pg) : base(pg) {
			// Copies the lists only at construction, so geometries or labels added to pg later are
			// not written by this wrapper.
			pg.geometrie.ForEach(g => _geometrie.Add(new Geometry_Container_GML(g)));
			pg.etykiety.ForEach(e => _etykiety.Add(new OT_EtykietaWrapper(new OT_Etykieta_GML(e))));
		}
		[XmlAttribute("id", Namespace = "http://www.opengis.net/gml/3.2", Form = XmlSchemaForm.Qualified)]
		public string gml_id {
			set { grafika.id = value; }
			get { return grafika.id; }
		}

		[XmlElement("kodObiektu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public string kodObiektu {
			set { grafika.kodObiektu = value; }
			get { return grafika.kodObiektu; }
		}
		[XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public List<Geometry_Container_GML> geometria {
			get { return _geometrie; }
		}
		[XmlElement("katObrotu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public double? katObrotu {
			set { grafika.katObrotu = value; }
			get { return grafika.katObrotu; }
		}
		[XmlElement("parametrPrzeskalowania", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public double? parametrPrzeskalowania {
			set { grafika.parametrPrzeskalowania = value; }
			get { return grafika.parametrPrzeskalowania; }
		}
		[XmlElement("etykieta", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public List<OT_EtykietaWrapper> etykieta {
			get { return _etykiety; }
		}
		[XmlElement("obiektPrzedstawiany", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Link_GML obiektPrzedstawiany {
			// Reading keeps the Link from the parsed Link_GML; writing wraps the current link in a
			// new Link_GML each time.
			set { grafika.obiektPrzedstawiany = value.Link; }
			get { return new Link_GML(grafika.obiektPrzedstawiany); }
		}
		public bool ShouldSerializekodObiektu() {
			return grafika.kodObiektu != null;
		}
		public bool ShouldSerializegeometria() {
			// Empty lists write no geometria or etykieta elements at all.
			return _geometrie.Count > 0;
		}
		public bool ShouldSerializekatObrotu() {
			return grafika.katObrotu != null;
		}
		public bool ShouldSerializeparametrPrzeskalowania() {
			return grafika.parametrPrzeskalowania != null;
		}
		public bool ShouldSerializeetykieta() {
			return _etykiety.Count > 0;
		}
		public bool ShouldSerializeobiektPrzedstawiany() {
			return grafika.obiektPrzedstawiany != null;
		}
		/// <summary>
		/// Run once after reading: adds the read geometries and labels to the presentation.
		/// </summary>
		public override void Rebuild() {
			_geometrie.ForEach(g => grafika.Add(g.Original));
			_etykiety.ForEach(e => grafika.Add(e.Etykieta.Original));
		}
	}
}
