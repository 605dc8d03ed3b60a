/*
 * Serializes one EGB_Klasouzytek entry with its OFU, OZU and OZK codes and its area. OFU and OZU
 * are written as symbols via NaZnak and read back via ZZnaku. OZK uses the enum name from ToString
 * and Enum.TryParse. OZU and OZK are optional: ShouldSerialize omits them when the model value is
 * null, and their getters return an empty string in that case.
 */
using System;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GML.EGIB
{
    public class EGB_Klasouzytek_GML
    {
        public EGB_Klasouzytek_GML() : this(new EGB_Klasouzytek())
        {

        }
        public EGB_Klasouzytek_GML(EGB_Klasouzytek kl)
        {
            klasouzytek = kl;
        }
        [System.Xml.Serialization.XmlIgnore]
        public EGB_Klasouzytek klasouzytek { get; set; }

        [System.Xml.Serialization.XmlElement("OFU", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string OFU
        {
            get
            {
                return klasouzytek.OFU.NaZnak();
            }
            set
            {
                klasouzytek.OFU = EGB_OFUExtensions.ZZnaku(value);
            }
        }
        [System.Xml.Serialization.XmlElement("OZU", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string OZU
        {
            get
            {
                if (klasouzytek.OZU.HasValue)
                    return klasouzytek.OZU.Value.NaZnak();
                return "";
            }
            set
            {
                klasouzytek.OZU = EGB_OZUExtensions.ZZnaku(value);
            }
        }
        public bool ShouldSerializeOZU()
        {
            return klasouzytek.OZU.HasValue;
        }
        [System.Xml.Serialization.XmlElement("OZK", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string OZK
        {
            get
            {
                if (klasouzytek.OZK.HasValue)
                    return klasouzytek.OZK.ToString();
                return "";
            }
            // Null or empty text first sets OZK to null. Enum.TryParse then fails on that text, so
            // the cleared value stays. A member name, matched case-insensitively, sets OZK. Any
            // other text leaves the current value in place.
            set
            {
                if (string.IsNullOrEmpty(value))
                    klasouzytek.OZK = null;
                EGB_OZK res;
                if (Enum.TryParse(value, true, out res))
                    klasouzytek.OZK = res;
            }
        }
        public bool ShouldSerializeOZK()
        {
            return klasouzytek.OZK.HasValue;
        }
        /// <summary>
        /// The area goes through Area_GML, wrapped fresh on get and unwrapped through its area
        /// field on set.
        /// </summary>
        [System.Xml.Serialization.XmlElement("powierzchnia", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Area_GML powierzchnia
        {
            get
            {
                return new Area_GML(klasouzytek.powierzchnia);
            }
            set
            {
                klasouzytek.powierzchnia = value.area;
            }
        }
    }
}
