/*
 * Serializes a GES_UrzadzeniaSiecTelekomunikacyjna as its own root element with a rodzajUrzadzenia
 * element on top of the shared device elements.
 */
using BDOT500.DataModel.GESUT;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRoot("GES_UrzadzeniaSiecTelekomunikacyjna", Namespace = GESUTNamespaces.GES_NSPACE)]
    public class GES_UrzadzeniaSiecTelekomunikacyjna_GML : GES_UrzadzenieZwiazaneZPrzewodami_GML
    {

        /// <summary>
        /// Typed view of Original; both constructors wrap a GES_UrzadzeniaSiecTelekomunikacyjna, so
        /// the cast yields it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_UrzadzeniaSiecTelekomunikacyjna urzadzenie { get { return Original as GES_UrzadzeniaSiecTelekomunikacyjna; } }

        #region elements

        [System.Xml.Serialization.XmlElement("rodzajUrzadzenia", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_RodzajUrzadzTelekom rodzajUrzadzenia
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
        /// Starts the kind as urzadzenieTechniczne; reading a rodzajUrzadzenia element replaces it,
        /// and without one that starting value remains.
        /// </summary>
        public GES_UrzadzeniaSiecTelekomunikacyjna_GML()
          : this(new GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom.urzadzenieTechniczne))
        { }

        public GES_UrzadzeniaSiecTelekomunikacyjna_GML(GES_UrzadzeniaSiecTelekomunikacyjna original)
          : base(original)
        { }
    }
}
