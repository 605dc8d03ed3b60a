/*
 * Exposes an EGB_WspolnotaGruntowa model object to XmlSerializer through Wspolnota. nazwa is
 * written only when it is not null or empty, and status is converted by
 * EGB_StatusPodmiotuEwidExtender. podmiotUprawniony, malzenstwoUprawnione and
 * osobaFizycznaUprawniona are Link_GML arrays built and read back by the base helpers
 * ProjektujLinki and ZLinkow.
 */
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;
using BDOT500.GML;

namespace BDOT500.GML.EGIB
{
    public class EGB_WspolnotaGruntowa_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_WspolnotaGruntowa_GML(EGB_WspolnotaGruntowa o) : base(o) { }
        public EGB_WspolnotaGruntowa_GML() : this(new EGB_WspolnotaGruntowa()) { }
        [XmlIgnore] public EGB_WspolnotaGruntowa Wspolnota { get { return Original as EGB_WspolnotaGruntowa; } }

        [XmlElement("nazwa", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string nazwa { get { return Wspolnota.nazwa; } set { Wspolnota.nazwa = value; } }
        public bool ShouldSerializenazwa() { return !string.IsNullOrEmpty(Wspolnota.nazwa); }

        [XmlElement("status", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string status
        {
            get { return EGB_StatusPodmiotuEwidExtender.ToString(Wspolnota.status); }
            set { Wspolnota.status = EGB_StatusPodmiotuEwidExtender.FromString(value); }
        }

        /// <summary>
        /// The attribute names the element spolkaZarzadajaca, which differs from the property name;
        /// ShouldSerializespolkaZarzadzajaca follows the property name, which is the one
        /// XmlSerializer looks for.
        /// </summary>
        [XmlElement("spolkaZarzadajaca", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML spolkaZarzadzajaca
        {
            get { return Wspolnota.spolkaZarzadzajaca == null ? (Link_GML) null : new Link_GML(Wspolnota.spolkaZarzadzajaca); }
            // A null value clears the model link, and a null model link reads back as null, so the
            // element is then left out.
            set { Wspolnota.spolkaZarzadzajaca = value == null ? null : value.Link; }
        }

        public bool ShouldSerializespolkaZarzadzajaca() { return Wspolnota.spolkaZarzadzajaca != null; }

        [XmlElement("podmiotUprawniony", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML[] podmiotUprawniony { get { return ProjektujLinki(Wspolnota.podmiotUprawniony); } set { Wspolnota.podmiotUprawniony = ZLinkow(value); } }

        [XmlElement("malzenstwoUprawnione", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML[] malzenstwoUprawnione { get { return ProjektujLinki(Wspolnota.malzenstwoUprawnione); } set { Wspolnota.malzenstwoUprawnione = ZLinkow(value); } }

        [XmlElement("osobaFizycznaUprawniona", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML[] osobaFizycznaUprawniona { get { return ProjektujLinki(Wspolnota.osobaFizycznaUprawniona); } set { Wspolnota.osobaFizycznaUprawniona = ZLinkow(value); } }
    }
}
