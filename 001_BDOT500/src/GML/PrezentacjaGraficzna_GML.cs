using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using BDOT500.DataModel;
using BDOT500.GML.Geometry;
using BDOT500.Services;

namespace BDOT500.GML {
	/// <summary>
	/// GML view of a graphic presentation; it holds no data of its own and forwards every property
	/// to the wrapped model.
	/// </summary>
	public class PrezentacjaGraficzna_GML : FeatureBase_GML {
		[XmlIgnore]
		private PrezentacjaGraficzna grafika;

		/// <summary>
		/// Needed by XmlSerializer; with this constructor grafika stays null and any property
		/// access throws.
		/// </summary>
		public PrezentacjaGraficzna_GML() { }
		public PrezentacjaGraficzna_GML(PrezentacjaGraficzna pg) {
			grafika = pg;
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
		public Geometry_Container_GML geometria {
			set { grafika.geometria = value.Original; }
			get { return new Geometry_Container_GML(grafika.geometria); }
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
		public List<OT_Etykieta_GML> etykieta {
			// Builds a fresh list on each read, so items the serializer adds to it are lost.
			get {
				List<OT_Etykieta_GML> result = new List<OT_Etykieta_GML>();
				grafika.etykieta.ForEach(e => result.Add(new OT_Etykieta_GML(e)));
				return result;
			}
			// The empty setter makes this element write-only: labels are serialized but never read
			// back.
			set { }
		}
		[XmlElement("obiektPrzedstawiany", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Link_GML obiektPrzedstawiany {
			// Only the href value is kept; type and owns are fixed on write.
			set { grafika.obiektPrzedstawiany = value.Link; }
			get { return new Link_GML(grafika.obiektPrzedstawiany); }
		}
		public bool ShouldSerializekodObiektu() {
			return grafika.kodObiektu != null;
		}
		public bool ShouldSerializegeometria() {
			return grafika.geometria != null;
		}
		public bool ShouldSerializekatObrotu() {
			return grafika.katObrotu != null;
		}
		public bool ShouldSerializeparametrPrzeskalowania() {
			return grafika.parametrPrzeskalowania != null;
		}
		/// <summary>
		/// Unlike the other checks, this one requires etykieta to be non-null.
		/// </summary>
		public bool ShouldSerializeetykieta() {
			return grafika.etykieta.Count > 0;
		}
		public bool ShouldSerializeobiektPrzedstawiany() {
			return grafika.obiektPrzedstawiany != null;
		}
	}
}
