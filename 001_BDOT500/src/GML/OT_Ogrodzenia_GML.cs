/*
 * Wraps an OT_Ogrodzenia model object so XmlSerializer can write and read its geometry and fence
 * kind.
 */
using BDOT500.DataModel;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
	public class OT_Ogrodzenia_GML : OT_ObiektBDOT500_GML
	{
		public OT_Ogrodzenia_GML() : base(new OT_Ogrodzenia()) { }
		public OT_Ogrodzenia_GML(OT_Ogrodzenia original) : base(original) { }

		[XmlIgnore]
		OT_Ogrodzenia ogrodzenie { get { return Original as OT_Ogrodzenia; } }

		[XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public Geometry_Container_GML geometria
		{
			get { return new Geometry_Container_GML(ogrodzenie.geometria); }
			set
			{
				// Unlike the other geometry setters, this one takes the model geometry from
				// value.Geometry.Geometry instead of value.Original, then stores it on the wrapped
				// fence.
				var geometry = value.Geometry;
				ogrodzenie.geometria = geometry.Geometry;
			}
		}

		[XmlElement("rodzajOgrodzenia", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
		public string rodzajOgrodzenia { get { return ogrodzenie.rodzaj.NaZnak(); } set { ogrodzenie.rodzaj = OT_RodzajOgrodzeniaExtensions.ZZnaku(value); } }
	}
}
