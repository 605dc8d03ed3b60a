/*
 * Prefix table for EGIB output registering xlink, xsi, gml and egb; the constants are also the
 * Namespace arguments on the EGIB wrapper attributes, tying elements to these prefixes.
 */
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGIB_Namespaces : XmlSerializerNamespaces
    {
        public const string EGIB_NSPACE = "ewidencjaGruntowIBudynkow:1.0";
        public const string GML_NSPACE = "http://www.opengis.net/gml/3.2";
        public const string XLINK_NSPACE = "http://www.w3.org/1999/xlink";
        public EGIB_Namespaces() : base()
        {
            Add("xlink", XLINK_NSPACE);
            Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            Add("gml", GML_NSPACE);
            Add("egb", EGIB_NSPACE);
        }
    }
}
