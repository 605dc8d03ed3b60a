/*
 * Wraps a DataModel.idIIP whose id is an EGB_IdentyfikatorIIP; all three constructors end in the
 * base constructor, and the parameterless one starts from an empty identifier.
 */
using BDOT500.DataModel.EGIB;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_idIIP_GML : idIIP_GML
    {
        public EGB_idIIP_GML() : base(new DataModel.idIIP(new EGB_IdentyfikatorIIP()))
        {

        }
        public EGB_idIIP_GML(EGB_IdentyfikatorIIP id) : this(new DataModel.idIIP(id))
        {
           
        }
        public EGB_idIIP_GML(DataModel.idIIP id) : base(id)
        {
            
        }
        [XmlElement("EGB_IdentyfikatorIIP", Namespace = EGIB_Namespaces.EGIB_NSPACE)]       
        public EGB_IdentyfikatorIIP_GML id
        {
            // Builds a new wrapper per read; an identifier of another type reaches it as null
            // through the as cast.
            get { return new EGB_IdentyfikatorIIP_GML(Original.id as EGB_IdentyfikatorIIP); }
            set { Original.id = value.Original; }
        }
    }
}
