/*
 * Wraps an OT_SportIRekreacja model object for XmlSerializer, exposing its geometry and object
 * kind as XML elements.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
	public class OT_SportIRekreacja_GML : OT_ObiektBDOT500_GML
	{
		public OT_SportIRekreacja_GML() : base(new OT_SportIRekreacja()) { }
		public OT_SportIRekreacja_GML(OT_SportIRekreacja original) : base(original) { }

		/// <summary>
		/// Gives null if Original is not an OT_SportIRekreacja, which makes both accessors below
		/// throw.
		/// </summary>
		[XmlIgnore] OT_SportIRekreacja obiektSportowy { get { return Original as OT_SportIRekreacja; } }

		[XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML geometria { get { return new Geometry_Container_GML(obiektSportowy.geometria); } set { obiektSportowy.geometria = value.Original; } }

		/// <summary>
		/// The C# property name rodzajSkarpy is never written out. The XML element is RodzajObiektu
		/// with a capital R, and it holds the model's RodzajObiektu converted through NaZnak and
		/// ZZnaku.
		/// </summary>
		[XmlElement("RodzajObiektu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public string rodzajSkarpy { get { return obiektSportowy.RodzajObiektu.NaZnak(); } set { obiektSportowy.RodzajObiektu = OT_RodzajObiektuSportExtensions.ZZnaku(value); } }
	}
}
