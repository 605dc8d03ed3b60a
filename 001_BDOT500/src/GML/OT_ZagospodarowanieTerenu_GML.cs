/*
 * Wraps an OT_ZagospodarowanieTerenu so XmlSerializer can write and read it, with each element
 * passing straight through to the model object. The geometry gets a fresh container on every read.
 * The land-use kind travels as code text: NaZnak converts it on write and ZZnaku on read, which
 * throws for an unknown code.
 */
using BDOT500.DataModel;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
	/// <summary>
	/// Exposes an OT_ZagospodarowanieTerenu record: its outline and its kind of land use.
	/// </summary>
	public class OT_ZagospodarowanieTerenu_GML : OT_ObiektBDOT500_GML
	{
		public OT_ZagospodarowanieTerenu_GML() : base(new OT_ZagospodarowanieTerenu()) { }
		public OT_ZagospodarowanieTerenu_GML(OT_ZagospodarowanieTerenu original) : base(original) { }

		[XmlIgnore]
		OT_ZagospodarowanieTerenu zagospodarowanie { get { return Original as OT_ZagospodarowanieTerenu; } }

		[XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML geometria { get { return new Geometry_Container_GML(zagospodarowanie.geometria); } set { zagospodarowanie.geometria = value.Original; } }

		[XmlElement("rodzajZagospodarowania", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public string rodzaj { get { return zagospodarowanie.rodzaj.NaZnak(); } set { zagospodarowanie.rodzaj = OT_RodzajZagospodExtensions.ZZnaku(value); } }
	}
}
