/*
 * Prefix table handed to XmlSerializer so output uses the xlink, xsi, gml and ot prefixes; the
 * constants double as Namespace arguments, so editing one changes emitted names.
 */
using System.Xml.Serialization;

namespace BDOT500.DataModel
{
    class BDOT500Namespaces : XmlSerializerNamespaces
    {
        public const string OT_NSPACE = "bazaDanychObiektowTopograficznych500:1.0";
        public const string GML_NSPACE = "http://www.opengis.net/gml/3.2";
        public const string XLINK_NSPACE = "http://www.w3.org/1999/xlink";
        public BDOT500Namespaces() : base()
        {
            Add("xlink", XLINK_NSPACE);
            Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            Add("gml", GML_NSPACE);
            Add("ot", OT_NSPACE);
        }
    }
}
