/*
 * Serializes an EGB_Malzenstwo model as GML: two person links and a status, each forwarding to the
 * model reached through the base's Original. Status text is converted by
 * EGB_StatusPodmiotuEwidExtender, the same converter EGB_Instytucja_GML uses.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_Malzenstwo_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_Malzenstwo_GML(EGB_Malzenstwo a) : base(a) { }
        public EGB_Malzenstwo_GML() : this(new EGB_Malzenstwo()) { }

        [System.Xml.Serialization.XmlIgnore]
        public EGB_Malzenstwo Malzenstwo
        {
            get { return this.Original as EGB_Malzenstwo; }
        }

        /// <summary>
        /// Neither link is checked for null. The getter wraps whatever the model holds, and the
        /// setter reads value.Link directly.
        /// </summary>
        [System.Xml.Serialization.XmlElement("osobaFizyczna2", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML osobaFizyczna2
        {
            get { return new Link_GML(Malzenstwo.osobaFizyczna2); }
            set { Malzenstwo.osobaFizyczna2 = value.Link; }
        }
        [System.Xml.Serialization.XmlElement("osobaFizyczna3", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML osobaFizyczna3
        {
            get { return new Link_GML(Malzenstwo.osobaFizyczna3); }
            set { Malzenstwo.osobaFizyczna3 = value.Link; }
        }

        [System.Xml.Serialization.XmlElement("status", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string status
        {
            get
            {
                return EGB_StatusPodmiotuEwidExtender.ToString(Malzenstwo.status);
            }
            set
            {
                Malzenstwo.status = EGB_StatusPodmiotuEwidExtender.FromString(value);
            }
        }
    }
}
