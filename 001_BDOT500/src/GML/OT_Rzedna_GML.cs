/*
 * Wraps an OT_Rzedna model object for XmlSerializer, mapping its geometry, elevation kind and
 * numeric elevation to XML elements.
 */
using BDOT500.DataModel;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
	public class OT_Rzedna_GML : OT_ObiektBDOT500_GML
	{
		public OT_Rzedna_GML() : base(new OT_Rzedna()) { }
		public OT_Rzedna_GML(OT_Rzedna original) : base(original) { }

		/// <summary>
		/// Every accessor repeats the as-cast of Original, so a wrapper built around another type
		/// throws NullReferenceException on first use. Reading returns a fresh container around the
		/// model geometry each time.
		/// </summary>
		[XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML geometria { get { return new Geometry_Container_GML((Original as OT_Rzedna).geometria); } set { (Original as OT_Rzedna).geometria = value.Original; } }

		[XmlElement("rodzajRzednej", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public string rodzajrzednej { get { return (Original as OT_Rzedna).rodzajRzednej.NaZnak(); } set { (Original as OT_Rzedna).rodzajRzednej = OT_RodzajRzednejExtensions.ZZnaku(value); } }

		[XmlElement("rzedna", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public double rzedna { get { return (Original as OT_Rzedna).rzedna; } set { (Original as OT_Rzedna).rzedna = value; } }
	}
}
