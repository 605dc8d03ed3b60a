/*
 * Binds the shared IdentyfikatorIIP_GML serialization to EGB_IdentyfikatorIIP, giving
 * XmlSerializer a fresh model through the parameterless constructor.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GML.EGIB
{
    public class EGB_IdentyfikatorIIP_GML : IdentyfikatorIIP_GML
    {
        public EGB_IdentyfikatorIIP_GML() : base(new EGB_IdentyfikatorIIP())
        {

        }
        public EGB_IdentyfikatorIIP_GML(EGB_IdentyfikatorIIP original) : base(original)
        {
            
        }
    }
}
