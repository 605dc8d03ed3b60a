/*
 * Serializes a GES_UrzadzenieNiezidentyfikowane under its own root element name; it adds no
 * elements, so its output holds only what GES_UrzadzenieZwiazaneZPrzewodami_GML and its bases
 * write.
 */
using BDOT500.DataModel.GESUT;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRoot("GES_UrzadzenieNiezidentyfikowane", Namespace = GESUTNamespaces.GES_NSPACE)]

    public class GES_UrzadzenieNiezidentyfikowane_GML : GES_UrzadzenieZwiazaneZPrzewodami_GML
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_UrzadzenieNiezidentyfikowane urzadzenie { get { return Original as GES_UrzadzenieNiezidentyfikowane; } }

        #region constructor
        /// <summary>
        /// Used by XmlSerializer on read; wraps a new model object that the inherited setters then
        /// fill.
        /// </summary>
        public GES_UrzadzenieNiezidentyfikowane_GML()
          : this(new GES_UrzadzenieNiezidentyfikowane())
        { }

        public GES_UrzadzenieNiezidentyfikowane_GML(GES_UrzadzenieNiezidentyfikowane original)
          : base(original)
        { }
        #endregion
    }
}
