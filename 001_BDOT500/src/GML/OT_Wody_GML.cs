using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
	/// <summary>
	/// Exposes an OT_Wody record: its outline, kind and name, and the optional two points marking
	/// the start and end of its bank top edge.
	/// </summary>
	public class OT_Wody_GML : OT_ObiektBDOT500_GML
	{
		public OT_Wody_GML() : base(new OT_Wody()) { }
		public OT_Wody_GML(OT_Wody original) : base(original) { }

		[XmlIgnore]
		OT_Wody woda { get { return Original as OT_Wody; } }

		[XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML geometria { get { return new Geometry_Container_GML(woda.geometria); } set { woda.geometria = value.Original; } }

		[XmlElement("rodzajObiektu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public string rodzajObiektu { get { return woda.rodzajObiektu.NaZnak(); } set { woda.rodzajObiektu = OT_RodzajWodyExtensions.ZZnaku(value); } }

		[XmlElement("nazwaWlasna", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public string nazwaWlasna { get { return woda.nazwaWlasna; } set { woda.nazwaWlasna = value; } }

		/// <summary>
		/// A geometry that is not a point is stored as null, as in OT_Skarpa_GML.
		/// </summary>
		[XmlElement("poczatekGorySkarpy", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML poczatek { get { return new Geometry_Container_GML(woda.poczatekGorySkarpy); } set { woda.poczatekGorySkarpy = value.Original as Point; } }
		public bool ShouldSerializepoczatek() { return woda.poczatekGorySkarpy != null; }

		[XmlElement("koniecGorySkarpy", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML koniec { get { return new Geometry_Container_GML(woda.koniecGorySkarpy); } set { woda.koniecGorySkarpy = value.Original as Point; } }
		public bool ShouldSerializekoniec() { return woda.koniecGorySkarpy != null; }
	}
}
