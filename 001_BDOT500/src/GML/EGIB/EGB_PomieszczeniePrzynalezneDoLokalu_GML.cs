/*
 * Exposes an EGB_PomieszczeniePrzynalezneDoLokalu model object to XmlSerializer through
 * Pomieszczenie. rodzajPomieszczeniaPrzynaleznego passes through EGB_RodzajPomieszczeniaExtender
 * as text, the area goes through Area_GML, and dodatkoweInformacje appears only when it is not
 * null or empty.
 */
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;
using BDOT500.GML;

namespace BDOT500.GML.EGIB
{
    public class EGB_PomieszczeniePrzynalezneDoLokalu_GML : EGB_OgolnyObiekt_GML
    {
        [XmlIgnore] public EGB_PomieszczeniePrzynalezneDoLokalu Pomieszczenie { get { return Original as EGB_PomieszczeniePrzynalezneDoLokalu; } }
        public EGB_PomieszczeniePrzynalezneDoLokalu_GML() : this(new EGB_PomieszczeniePrzynalezneDoLokalu()) { }
        public EGB_PomieszczeniePrzynalezneDoLokalu_GML(EGB_PomieszczeniePrzynalezneDoLokalu oe) : base(oe) { }

        [XmlElement("rodzajPomieszczeniaPrzynaleznego", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string rodzajPomieszczeniaPrzynaleznego
        {
            get
            {
                return EGB_RodzajPomieszczeniaExtender.ToString(Pomieszczenie.rodzajPomieszczeniaPrzynaleznego);
            }
            set
            {
                Pomieszczenie.rodzajPomieszczeniaPrzynaleznego = EGB_RodzajPomieszczeniaExtender.FromString(value);
            }
        }

        /// <summary>
        /// The setter stores value.area in the model; the getter wraps the model's Area in a new
        /// Area_GML on every read.
        /// </summary>
        [XmlElement("powierzchniaPomieszczeniaPrzynaleznego", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Area_GML powierzchniaPomieszczeniaPrzynaleznego { get { return new Area_GML(Pomieszczenie.powierzchniaPomieszczeniaPrzynaleznego); } set { Pomieszczenie.powierzchniaPomieszczeniaPrzynaleznego = value.area; } }
        /// <summary>
        /// The method name does not match the property, so XmlSerializer does not call it directly;
        /// the matching method below uses it to omit the area element when the area is not set.
        /// </summary>
        public bool ShouldSerializepowPomieszczenPrzynaleznychDoLokalu() { return Pomieszczenie.powierzchniaPomieszczeniaPrzynaleznego != null; }
        /// <summary>
        /// XmlSerializer finds this method by its name, ShouldSerialize plus the property name, and
        /// skips the area element when it returns false.
        /// </summary>
        public bool ShouldSerializepowierzchniaPomieszczeniaPrzynaleznego() { return ShouldSerializepowPomieszczenPrzynaleznychDoLokalu(); }

        [XmlElement("dodatkoweInformacje", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string dodatkoweInformacje { get { return Pomieszczenie.dodatkoweInformacje; } set { Pomieszczenie.dodatkoweInformacje = value; } }
        /// <summary>
        /// Unlike the same element in EGB_LokalSamodzielny_GML, which is dropped only for null, an
        /// empty string is also left out here.
        /// </summary>
        public bool ShouldSerializedodatkoweInformacje() { return !string.IsNullOrEmpty(Pomieszczenie.dodatkoweInformacje); }
    }
}
