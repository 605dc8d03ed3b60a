/*
 * Adds an EGB_Klasouzytek element level around a land-use entry. EGB_DzialkaEwidencyjna_GML keeps
 * a list of these, and each one writes its model through a fresh EGB_Klasouzytek_GML.
 */
using BDOT500.DataModel.EGIB;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class klasouzytek_GML
    {
        [System.Xml.Serialization.XmlIgnore]
        public EGB_Klasouzytek klasouzytek;

        public klasouzytek_GML() : this(new EGB_Klasouzytek())
        {

        }
        public klasouzytek_GML(EGB_Klasouzytek ku)
        {
            klasouzytek = ku;
        }
        /// <summary>
        /// On read, the setter takes the model from the deserialized EGB_Klasouzytek_GML, replacing
        /// the one the constructor created.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EGB_Klasouzytek", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public EGB_Klasouzytek_GML Klasouzytek
        {
            get
            {
                return new EGB_Klasouzytek_GML(klasouzytek);
            }
            set
            {
                klasouzytek = value.klasouzytek;
            }
        }
    }
}
