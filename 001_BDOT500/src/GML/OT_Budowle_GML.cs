/*
 * Wraps a structure object for XML, forwarding the geometry, the kind code and an optional
 * direction polyline to the object held in Original. The kind travels as a string converted by
 * NaZnak and ZZnaku.
 */
using BDOT500.DataModel;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
    public class OT_Budowle_GML : OT_ObiektBDOT500_GML
    {
        public OT_Budowle_GML() : base(new OT_Budowle()) { }
        public OT_Budowle_GML(OT_Budowle original) : base(original) { }

        [XmlIgnore]
        private OT_Budowle budowle { get { return Original as OT_Budowle; } }

        [XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public Geometry_Container_GML geometria { get { return new Geometry_Container_GML(budowle.geometria); } set { budowle.geometria = value.Original; } }
        [XmlElement("rodzajBudowli", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string rodzajBudowli { get { return OT_RodzajBudowliExtensions.NaZnak(budowle.rodzajBudowli); } set { budowle.rodzajBudowli = OT_RodzajBudowliExtensions.ZZnaku(value); } }
        [XmlElement("poliliniaKierunkowa", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public Geometry_Container_GML poliliniaKierunkowa { get { return new Geometry_Container_GML(budowle.poliliniaKierunkowa); } set { budowle.poliliniaKierunkowa = value.Original; } }
        /// <summary>
        /// The direction polyline element is written only when the wrapped object has one;
        /// geometria and rodzajBudowli have no such check.
        /// </summary>
        public bool ShouldSerializepoliliniaKierunkowa(){ return budowle.poliliniaKierunkowa != null; }
    }
}
