/*
 * Exposes an OT_ObiektTrwaleZwiazanyZBudynkami model object to XmlSerializer, each property
 * reading or writing one field of the wrapped object under the topographic-database namespace.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
	public class OT_ObiektTrwaleZwiazanyZBudynkami_GML : OT_ObiektBDOT500_GML
	{
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor. It seeds a model object with
		/// rampa and null, which the property setters then overwrite as elements are read.
		/// </summary>
		public OT_ObiektTrwaleZwiazanyZBudynkami_GML() : base(new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.rampa, null)) { }
		public OT_ObiektTrwaleZwiazanyZBudynkami_GML(OT_ObiektTrwaleZwiazanyZBudynkami original) : base(original) { }

		/// <summary>
		/// Casts Original with as, so a wrapper around any other type gives null here and every
		/// accessor below throws NullReferenceException.
		/// </summary>
		[XmlIgnore]
		OT_ObiektTrwaleZwiazanyZBudynkami obiekt { get { return Original as OT_ObiektTrwaleZwiazanyZBudynkami; } }

		[XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML geometria { get { return new Geometry_Container_GML(obiekt.geometria); } set { obiekt.geometria = value.Original; } }

		[XmlElement("rodzajObiektu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public string rodzajObiektu { get { return obiekt.rodzajObiektu.NaZnak(); } set { obiekt.rodzajObiektu = OT_RodzajObiektuZwiazanegoZBudynkiemExtensions.ZZnaku(value); } }

		[XmlElement("poliliniaKierunkowa", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML poliliniaKierunkowa { get { return new Geometry_Container_GML(obiekt.poliliniaKierunkowa); } set { obiekt.poliliniaKierunkowa = value.Original; } }
		/// <summary>
		/// XmlSerializer finds this method by its ShouldSerialize name pattern and leaves the
		/// poliliniaKierunkowa element out when the model field is null.
		/// </summary>
		public bool ShouldSerializepoliliniaKierunkowa() { return obiekt.poliliniaKierunkowa != null; }

		/// <summary>
		/// Writing keeps only the href of the incoming link, so nothing else from the Link_GML
		/// reaches the model.
		/// </summary>
		[XmlElement("budynekZObiektami", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Link_GML budynekZObiektami { get { return new Link_GML(obiekt.budynekZObiektami); } set { obiekt.budynekZObiektami = value.Link.href; } }
	}
}
