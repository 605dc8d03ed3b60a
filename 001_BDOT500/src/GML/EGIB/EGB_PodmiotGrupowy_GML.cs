/*
 * Exposes an EGB_PodmiotGrupowy model object to XmlSerializer through Podmiot. nazwaPelna,
 * nazwaSkrocona and regon are written only when not null or empty, and status is converted by
 * EGB_StatusPodmiotuEwidExtender. The three member lists are Link_GML arrays built and read back
 * by the base helpers ProjektujLinki and ZLinkow. adresSiedziby is the only single link here, and
 * it maps null in both directions.
 */
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;
using BDOT500.GML;

namespace BDOT500.GML.EGIB
{
    public class EGB_PodmiotGrupowy_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_PodmiotGrupowy_GML(EGB_PodmiotGrupowy o) : base(o) { }
        public EGB_PodmiotGrupowy_GML() : this(new EGB_PodmiotGrupowy()) { }
        [XmlIgnore] public EGB_PodmiotGrupowy Podmiot { get { return Original as EGB_PodmiotGrupowy; } }

        [XmlElement("nazwaPelna", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string nazwaPelna { get { return Podmiot.nazwaPelna; } set { Podmiot.nazwaPelna = value; } }
        public bool ShouldSerializenazwaPelna() { return !string.IsNullOrEmpty(Podmiot.nazwaPelna); }

        [XmlElement("nazwaSkrocona", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string nazwaSkrocona { get { return Podmiot.nazwaSkrocona; } set { Podmiot.nazwaSkrocona = value; } }
        public bool ShouldSerializenazwaSkrocona() { return !string.IsNullOrEmpty(Podmiot.nazwaSkrocona); }

        [XmlElement("regon", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string regon { get { return Podmiot.regon; } set { Podmiot.regon = value; } }
        public bool ShouldSerializeregon() { return !string.IsNullOrEmpty(Podmiot.regon); }

        [XmlElement("status", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string status
        {
            get
            {
                return EGB_StatusPodmiotuEwidExtender.ToString(Podmiot.status);
            }
            set
            {
                Podmiot.status = EGB_StatusPodmiotuEwidExtender.FromString(value);
            }
        }

        /// <summary>
        /// Each array item becomes one repeated instytucja element; on reading, XmlSerializer
        /// assigns a whole array through the setter, which hands it to ZLinkow.
        /// </summary>
        [XmlElement("instytucja", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML[] instytucja { get { return ProjektujLinki(Podmiot.instytucja); } set { Podmiot.instytucja = ZLinkow(value); } }

        [XmlElement("osobaFizyczna4", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML[] osobaFizyczna4 { get { return ProjektujLinki(Podmiot.osobaFizyczna4); } set { Podmiot.osobaFizyczna4 = ZLinkow(value); } }

        [XmlElement("malzenstwo3", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML[] malzenstwo3 { get { return ProjektujLinki(Podmiot.malzenstwo3); } set { Podmiot.malzenstwo3 = ZLinkow(value); } }

        [XmlElement("adresSiedziby", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML adresSiedziby
        {
            get
            {
                // A null model address yields null rather than a wrapper around null, and
                // ShouldSerializeadresSiedziby keeps the element out in that case.
                return Podmiot.adresSiedziby == null ? (Link_GML) null : new Link_GML(Podmiot.adresSiedziby); 
            }
            set
            {
                // A null value clears the model address instead of reading Link from null.
                Podmiot.adresSiedziby = value == null ? null : value.Link;
            }
        }

        public bool ShouldSerializeadresSiedziby() { return Podmiot.adresSiedziby != null; }
    }
}
