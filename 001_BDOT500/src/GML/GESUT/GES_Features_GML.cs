/*
 * Sets up the root gml FeatureCollection for GESUT data: each constructor hands Features_GML a new
 * GESUTNamespaces and the id, plus the feature list in the third, then sets the xsi schema
 * location.
 */
using BDOT500.DataModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    [System.Xml.Serialization.XmlRoot("FeatureCollection", IsNullable = false, Namespace = "http://www.opengis.net/gml/3.2")]
    public class GES_Features_GML : Features_GML
    {
        #region contructors
        public GES_Features_GML() : this("")
        {
            // Pairs of namespace and schema file: the GML 3.2 namespace with gml.xsd, then
            // gesut:1.3 with GESUT_13.xsd.
            xsiSchemaLocation = "http://www.opengis.net/gml/3.2 \r\n http://schemas.opengis.net/gml/3.2.1/gml.xsd \r\n gesut:1.3 \r\n GESUT_13.xsd"; 
        }
        public GES_Features_GML(string id)
          : base(new GESUTNamespaces(), id)
        {
            xsiSchemaLocation = "http://www.opengis.net/gml/3.2 \r\n http://schemas.opengis.net/gml/3.2.1/gml.xsd \r\n gesut:1.3 \r\n GESUT_13.xsd";
        }
        

        public GES_Features_GML(string id, List<FeatureBase> fs)
          : base(new GESUTNamespaces(), id, fs)
        {
            xsiSchemaLocation = "http://www.opengis.net/gml/3.2 \r\nhttp://schemas.opengis.net/gml/3.2.1/gml.xsd \r\ngesut:1.3 \r\nGESUT_13.xsd";
        }
        #endregion
    }
}
