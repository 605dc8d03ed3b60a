/*
 * Exposes an EGB_Podmiot model object to XmlSerializer as up to five optional link elements:
 * osobaFizyczna, instytucja, malzenstwo, podmiotGrupowy and wspolnotaGruntowa. Unlike the other
 * wrappers, it does not derive from EGB_OgolnyObiekt_GML and keeps the model in the public podmiot
 * field. Each getter returns null for a null model link and each ShouldSerialize method drops that
 * element, so only the links that are set appear in the XML.
 */
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;
using BDOT500.GML;

namespace BDOT500.GML.EGIB
{
    public class EGB_Podmiot_GML
    {
        [XmlIgnore] public EGB_Podmiot podmiot;
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; deserialization fills a new, empty
        /// EGB_Podmiot through the setters.
        /// </summary>
        public EGB_Podmiot_GML() : this(new EGB_Podmiot()) { }
        public EGB_Podmiot_GML(EGB_Podmiot p) { podmiot = p; }

        [XmlElement("osobaFizyczna", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML osobaFizyczna
        {
            get { return podmiot.osobaFizyczna == null ? (Link_GML) null : new Link_GML(podmiot.osobaFizyczna); }
            // The setter reads value.Link without a null test, so only a non-null Link_GML can be
            // assigned.
            set { podmiot.osobaFizyczna = value.Link; }
        }
        public bool ShouldSerializeosobaFizyczna() { return podmiot.osobaFizyczna != null; }

        [XmlElement("instytucja", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML instytucja
        {
            get { return podmiot.instytucja == null ? (Link_GML) null : new Link_GML(podmiot.instytucja); }
            set { podmiot.instytucja = value.Link; }
        }
        public bool ShouldSerializeinstytucja() { return podmiot.instytucja != null; }

        [XmlElement("malzenstwo", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML malzenstwo
        {
            get { return podmiot.malzenstwo == null ? (Link_GML) null : new Link_GML(podmiot.malzenstwo); }
            set { podmiot.malzenstwo = value.Link; }
        }
        public bool ShouldSerializemalzenstwo() { return podmiot.malzenstwo != null; }

        [XmlElement("podmiotGrupowy", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML podmiotGrupowy
        {
            get { return podmiot.podmiotGrupowy == null ? (Link_GML) null : new Link_GML(podmiot.podmiotGrupowy); }
            set { podmiot.podmiotGrupowy = value.Link; }
        }
        public bool ShouldSerializepodmiotGrupowy() { return podmiot.podmiotGrupowy != null; }

        [XmlElement("wspolnotaGruntowa", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML wspolnotaGruntowa
        {
            get { return podmiot.wspolnotaGruntowa == null ? (Link_GML) null : new Link_GML(podmiot.wspolnotaGruntowa); }
            set { podmiot.wspolnotaGruntowa = value.Link; }
        }
        public bool ShouldSerializewspolnotaGruntowa() { return podmiot.wspolnotaGruntowa != null; }
    }
}
