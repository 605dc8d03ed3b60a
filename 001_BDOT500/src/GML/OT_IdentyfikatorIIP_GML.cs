/*
 * Binds the topographic identifier to the shared identifier serializer, creating a fresh
 * identifier when constructed for deserialization.
 */
using BDOT500.DataModel;
using System.Xml.Serialization;

namespace BDOT500.GML
{
    public class OT_IdentyfikatorIIP_GML : IdentyfikatorIIP_GML
    {
        public OT_IdentyfikatorIIP_GML() : base(new OT_IdentyfikatorIIP()) { }
        public OT_IdentyfikatorIIP_GML(OT_IdentyfikatorIIP original) : base(original) { }
    }
}
