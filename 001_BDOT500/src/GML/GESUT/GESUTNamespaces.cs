/*
 * Registers the fixed prefixes xlink, xsi, gml and ges on an XmlSerializerNamespaces, so a
 * serializer given this instance writes GESUT output with those prefixes.
 */
using BDOT500.DataModel;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    public class GESUTNamespaces : XmlSerializerNamespaces
    {

        #region definition namespaces
        /// <summary>
        /// Namespace of every ges element in the GESUT wrapper classes.
        /// </summary>
        public const string GES_NSPACE = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0";
        public const string GML_NSPACE = "http://www.opengis.net/gml/3.2";
        public const string XLINK_NSPACE = "http://www.w3.org/1999/xlink";


        #endregion
        public GESUTNamespaces()
        {
            this.Add("xlink", XLINK_NSPACE);
            this.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            this.Add("gml", GML_NSPACE);
            this.Add("ges", GES_NSPACE);
        }
    }
}
