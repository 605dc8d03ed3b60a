/*
 * Exposes a building-block object to XmlSerializer as elements in the topographic namespace. Every
 * property reads from and writes straight into the object held in the base class's Original, so
 * deserializing fills the fresh object made by the parameterless constructor. Enum-valued fields
 * travel as code strings: NaZnak converts them on write and ZZnaku on read. The ShouldSerialize
 * methods drop optional elements whose values are absent.
 */
using BDOT500.DataModel;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
    public class OT_BlokBudynku_GML : OT_ObiektBDOT500_GML
    {
        public OT_BlokBudynku_GML() : base(new OT_BlokBudynku()) { }
        public OT_BlokBudynku_GML(OT_BlokBudynku original) : base(original) { }

        /// <summary>
        /// Returns null when Original holds another object type, after which every property below
        /// throws.
        /// </summary>
        [XmlIgnore]
        private OT_BlokBudynku budynek { get { return Original as OT_BlokBudynku; } }

        [XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public Geometry_Container_GML geometria { get { return new Geometry_Container_GML(budynek.geometria); } set { budynek.geometria = value.Original; } }
        [XmlElement("rodzajBloku", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string rodzajBloku { get { return OT_RodzajBlokuExtensions.NaZnak(budynek.rodzajBloku); } set { budynek.rodzajBloku = OT_RodzajBlokuExtensions.ZZnaku(value); } }
        [XmlElement("oznaczenieBloku", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string oznaczenieBloku { get { return budynek.oznaczenieBloku; } set { budynek.oznaczenieBloku = value; } }
        /// <summary>
        /// XmlSerializer calls ShouldSerialize plus the property name and omits the element when
        /// that returns false.
        /// </summary>
        public bool ShouldSerializeoznaczenieBloku(){ return budynek.oznaczenieBloku != null; }
        [XmlElement("numerNajwyzszejKondygnacji", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public int? numerNajwyzszejKondygnacji { get { return budynek.numerNajwyzszejKondygnacji; } set { budynek.numerNajwyzszejKondygnacji = value; } }
        public bool ShouldSerializenumerNajwyzszejKondygnacji(){ return budynek.numerNajwyzszejKondygnacji.HasValue; }
        [XmlElement("numerNajnizszejKondygnacji", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public int? numerNajnizszejKondygnacji { get { return budynek.numerNajnizszejKondygnacji; } set { budynek.numerNajnizszejKondygnacji = value; } }
        public bool ShouldSerializenumerNajnizszejKondygnacji(){ return budynek.numerNajnizszejKondygnacji.HasValue; }
        /// <summary>
        /// Only the href of the incoming link is stored; a missing value or Link makes the setter
        /// throw.
        /// </summary>
        [XmlElement("blokZBudynkiem", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public Link_GML blokZBudynkiem { get { return new Link_GML(budynek.blokZBudynkiem); } set { budynek.blokZBudynkiem = value.Link.href; } }
    }
}
