/*
 * Wraps an OT_Skarpa model object so XmlSerializer can write and read its outline, its slope kind,
 * and the start and end points of its top edge.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
	public class OT_Skarpa_GML : OT_ObiektBDOT500_GML
	{
		public OT_Skarpa_GML() : base(new OT_Skarpa()) { }
		public OT_Skarpa_GML(OT_Skarpa original) : base(original) { }

		/// <summary>
		/// Public but marked XmlIgnore, so callers can reach the model object directly without it
		/// appearing in the XML.
		/// </summary>
		[XmlIgnore]
		public OT_Skarpa skarpa { get { return Original as OT_Skarpa; } }

		[XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML geometria { get { return new Geometry_Container_GML(skarpa.geometria); } set { skarpa.geometria = value.Original; } }

		[XmlElement("rodzajSkarpy", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public string rodzajSkarpy { get { return skarpa.rodzajSkarpy.NaZnak(); } set { skarpa.rodzajSkarpy = OT_RodzajSkarpyExtensions.ZZnaku(value); } }

		/// <summary>
		/// The setter keeps the incoming geometry only if it is a Point; any other geometry type is
		/// stored as null by the as-cast. koniecGorySkarpy below works the same way.
		/// </summary>
		[XmlElement("poczatekGorySkarpy", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML poczatek { get { return new Geometry_Container_GML(skarpa.poczatekGorySkarpy); } set { skarpa.poczatekGorySkarpy = value.Geometry.Geometry as Point; } }

		[XmlElement("koniecGorySkarpy", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML koniec { get { return new Geometry_Container_GML(skarpa.koniecGorySkarpy); } set { skarpa.koniecGorySkarpy = value.Geometry.Geometry as Point; } }
	}
}
