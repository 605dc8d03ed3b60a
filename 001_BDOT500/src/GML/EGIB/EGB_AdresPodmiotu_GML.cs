/*
 * Exposes an EGB_AdresPodmiotu model object to XmlSerializer as elements in the
 * ewidencjaGruntowIBudynkow:1.0 namespace. Every property reads and writes the wrapped model
 * through Adres, so the wrapper keeps no values of its own. kodPocztowy, ulica and numerLokalu are
 * left out when null or empty, while kraj, miejscowosc and numerPorzadkowy are written every time.
 */
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;
using BDOT500.GML;

namespace BDOT500.GML.EGIB
{
    public class EGB_AdresPodmiotu_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_AdresPodmiotu_GML(EGB_AdresPodmiotu a) : base(a) { }
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it starts from an empty model that
        /// deserialization then fills through the setters.
        /// </summary>
        public EGB_AdresPodmiotu_GML() : this(new EGB_AdresPodmiotu()) { }
        /// <summary>
        /// The as cast yields null when Original is not an EGB_AdresPodmiotu, and every property
        /// below reads through this one.
        /// </summary>
        [XmlIgnore] public EGB_AdresPodmiotu Adres { get { return Original as EGB_AdresPodmiotu; } }

        [XmlElement("kraj", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string kraj { get { return Adres.kraj; } set { Adres.kraj = value; } }

        [XmlElement("miejscowosc", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string miejscowosc { get { return Adres.miejscowosc; } set { Adres.miejscowosc = value; } }

        [XmlElement("kodPocztowy", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string kodPocztowy { get { return Adres.kodPocztowy; } set { Adres.kodPocztowy = value; } }
        public bool ShouldSerializekodPocztowy() { return !string.IsNullOrEmpty(Adres.kodPocztowy); }

        [XmlElement("ulica", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string ulica { get { return Adres.ulica; } set { Adres.ulica = value; } }
        public bool ShouldSerializeulica() { return !string.IsNullOrEmpty(Adres.ulica); }

        [XmlElement("numerPorzadkowy", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string numerPorzadkowy { get { return Adres.numerPorzadkowy; } set { Adres.numerPorzadkowy = value; } }

        [XmlElement("numerLokalu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string numerLokalu { get { return Adres.numerLokalu; } set { Adres.numerLokalu = value; } }
        public bool ShouldSerializenumerLokalu() { return !string.IsNullOrEmpty(Adres.numerLokalu); }
    }
}
