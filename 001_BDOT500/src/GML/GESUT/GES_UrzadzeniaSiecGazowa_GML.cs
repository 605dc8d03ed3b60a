/*
 * Serializes a GES_UrzadzeniaSiecGazowa as its own root element; its one extra element,
 * rodzajUrzadzenia, is non-nullable and is written every time.
 */
using BDOT500.DataModel.GESUT;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRoot("GES_UrzadzeniaSiecGazowa", Namespace = GESUTNamespaces.GES_NSPACE)]
    public class GES_UrzadzeniaSiecGazowa_GML : GES_UrzadzenieZwiazaneZPrzewodami_GML
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_UrzadzeniaSiecGazowa urzadzenie { get { return Original as GES_UrzadzeniaSiecGazowa; } }

        #region elements
        [System.Xml.Serialization.XmlElement("rodzajUrzadzenia", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_RodzajUrzadzGaz rodzajUrzadzenia
        {
            get
            {
                return urzadzenie.rodzajUrzadzenia;
            }
            set
            {
                urzadzenie.rodzajUrzadzenia = value;
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Starts with urzadzenieTechniczne so a read without a rodzajUrzadzenia element still
        /// leaves a defined kind; a present element overwrites it via the setter.
        /// </summary>
        public GES_UrzadzeniaSiecGazowa_GML()
          : this(new GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz.urzadzenieTechniczne))
        { }

        public GES_UrzadzeniaSiecGazowa_GML(GES_UrzadzeniaSiecGazowa original)
          : base(original)
        { }
        #endregion
    }
}
