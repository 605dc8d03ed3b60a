/*
 * Wraps one register unit so XML serialization nests it as an EGB_JednostkaRejestrowa element in
 * the ewidencjaGruntowIBudynkow:1.0 namespace, omitting it rather than writing nil.
 */
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_PrzedmiotUdzialuWlasnosci_Wrapper
    {
        [XmlElement(
            ElementName = "EGB_JednostkaRejestrowa",
            IsNullable = false,
            Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public EGB_JednostkaRejestrowa_GML JednostkaRejestrowa { get; set; }
    }
}
