/*
 * Wraps a GES_IdentyfikatorIIP for XML; the parameterless constructor, which XmlSerializer
 * requires, wraps a newly created one.
 */
using BDOT500.DataModel.GESUT;

namespace BDOT500.GML.GESUT
{
    public class GES_IdentyfikatorIIP_GML : IdentyfikatorIIP_GML
    {
        public GES_IdentyfikatorIIP_GML()
          : base(new GES_IdentyfikatorIIP())
        { }

        public GES_IdentyfikatorIIP_GML(GES_IdentyfikatorIIP original)
          : base(original)
        {  }
    }
}
