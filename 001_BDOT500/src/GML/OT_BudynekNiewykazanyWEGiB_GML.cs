/*
 * Serializes a building that is not shown in the land register through the shared topographic
 * base, adding geometry, a KST class, a status and optional storey counts. Each property forwards
 * to the wrapped object. Enum values become code strings via NaZnak and are parsed back with
 * ZZnaku.
 */
using BDOT500.DataModel;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
    public class OT_BudynekNiewykazanyWEGIB_GML : OT_ObiektBDOT500_GML
    {
        public OT_BudynekNiewykazanyWEGIB_GML() : base(new OT_BudynekNiewykazanyWEGIB()) { }
        public OT_BudynekNiewykazanyWEGIB_GML(OT_BudynekNiewykazanyWEGIB original) : base(original) { }
        /// <summary>
        /// Public, unlike the same accessor in sibling classes, but kept out of the XML; it is null
        /// when Original holds another type.
        /// </summary>
        [XmlIgnore]
        public OT_BudynekNiewykazanyWEGIB budynek { get { return Original as OT_BudynekNiewykazanyWEGIB; } }

        [XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public Geometry_Container_GML geometria { get { return new Geometry_Container_GML(budynek.geometria); } set { budynek.geometria = value.Original; } }
        /// <summary>
        /// Despite its property name, this reads and writes rodzajKST and is emitted as the
        /// rodzajKST element.
        /// </summary>
        [XmlElement("rodzajKST", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string rodzajBloku { get { return RodzajWgKSTExtensions.NaZnak(budynek.rodzajKST); } set { budynek.rodzajKST = RodzajWgKSTExtensions.ZZnaku(value); } }
        [XmlElement("status", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string status { get { return OT_StatusBudynkuExtensions.NaZnak(budynek.status); } set { budynek.status = OT_StatusBudynkuExtensions.ZZnaku(value); } }
        [XmlElement("liczbaKondygnacjiNadziemnych", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public int? liczbaKondygnacjiNadziemnych { get { return budynek.liczbaKondygnacjiNadziemnych; } set { budynek.liczbaKondygnacjiNadziemnych = value; } }
        /// <summary>
        /// Storey counts are omitted only when unset; a count of zero is still written.
        /// </summary>
        public bool ShouldSerializeliczbaKondygnacjiNadziemnych(){ return budynek.liczbaKondygnacjiNadziemnych.HasValue; }
        [XmlElement("liczbaKondygnacjiPodziemnych", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public int? liczbaKondygnacjiPodziemnych { get { return budynek.liczbaKondygnacjiPodziemnych; } set { budynek.liczbaKondygnacjiPodziemnych = value; } }
        public bool ShouldSerializeliczbaKondygnacjiPodziemnych(){ return budynek.liczbaKondygnacjiPodziemnych.HasValue; }
    }
}
