/*
 * Serializes a GES_UrzadzeniaSiecKanalizacyjna as its own root element, adding a rodzajUrzadzenia
 * element to the shared device elements.
 */
using BDOT500.DataModel.GESUT;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRoot("GES_UrzadzeniaSiecKanalizacyjna", Namespace = GESUTNamespaces.GES_NSPACE)]
    public class GES_UrzadzeniaSiecKanalizacyjna_GML : GES_UrzadzenieZwiazaneZPrzewodami_GML
    {

        /// <summary>
        /// Typed view of Original; both constructors wrap a GES_UrzadzeniaSiecKanalizacyjna, so the
        /// cast yields it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_UrzadzeniaSiecKanalizacyjna urzadzenie { get { return Original as GES_UrzadzeniaSiecKanalizacyjna; } }

        #region elements
        [System.Xml.Serialization.XmlElement("rodzajUrzadzenia", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_RodzajUrzadzKanal rodzajUrzadzenia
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
        /// Used on read with urzadzenieTechniczne as the starting kind; a rodzajUrzadzenia element
        /// in the input overwrites it through the setter.
        /// </summary>
        public GES_UrzadzeniaSiecKanalizacyjna_GML()
          : this(new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.urzadzenieTechniczne))
        { }

        public GES_UrzadzeniaSiecKanalizacyjna_GML(GES_UrzadzeniaSiecKanalizacyjna original)
          : base(original)
        { }
        #endregion
    }
}
