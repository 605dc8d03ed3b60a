/*
 * Serializes a GES_UrzadzeniaSiecCieplownicza as its own root element; on top of the shared device
 * elements it writes rodzajUrzadzenia, which is non-nullable and so always present.
 */
using BDOT500.DataModel.GESUT;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRoot("GES_UrzadzeniaSiecCieplownicza", Namespace = GESUTNamespaces.GES_NSPACE)]

    public class GES_UrzadzeniaSiecCieplownicza_GML : GES_UrzadzenieZwiazaneZPrzewodami_GML
    {


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_UrzadzeniaSiecCieplownicza urzadzenie { get { return Original as GES_UrzadzeniaSiecCieplownicza; } }

        #region elements

        [System.Xml.Serialization.XmlElement("rodzajUrzadzenia", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_RodzajUrzadzCiepl rodzajUrzadzenia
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

        /// <summary>
        /// Seeds rodzajUrzadzenia with urzadzenieTechniczne; a read rodzajUrzadzenia element
        /// overwrites it through the setter, and if the element is missing the seed stays.
        /// </summary>
        public GES_UrzadzeniaSiecCieplownicza_GML()
          : this(new GES_UrzadzeniaSiecCieplownicza(GES_RodzajUrzadzCiepl.urzadzenieTechniczne))
        { }

        public GES_UrzadzeniaSiecCieplownicza_GML(GES_UrzadzeniaSiecCieplownicza original)
          : base(original)
        { }
    }
}
