/*
 * Serializes a GES_UrzadzeniaSiecElektroenergetyczna as its own root element, adding
 * rodzajUrzadzenia to the geometria and shape elements of the device base.
 */
using BDOT500.DataModel.GESUT;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRoot("GES_UrzadzeniaSiecElektroenergetyczna", Namespace = GESUTNamespaces.GES_NSPACE)]
    public class GES_UrzadzeniaSiecElektroenergetyczna_GML : GES_UrzadzenieZwiazaneZPrzewodami_GML
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_UrzadzeniaSiecElektroenergetyczna urzadzenie { get { return Original as GES_UrzadzeniaSiecElektroenergetyczna; } }

        #region elements


        /// <summary>
        /// Reads and writes the model field directly, with no ShouldSerialize, so the element
        /// appears on every output.
        /// </summary>
        [System.Xml.Serialization.XmlElement("rodzajUrzadzenia", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_RodzajUrzadzElektr rodzajUrzadzenia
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

        #region constructor
        /// <summary>
        /// The parameterless form used on read starts the kind as urzadzenieTechniczne; a
        /// rodzajUrzadzenia element in the input replaces it, and without one it stays.
        /// </summary>
        public GES_UrzadzeniaSiecElektroenergetyczna_GML()
          : this(new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.urzadzenieTechniczne))
        { }

        public GES_UrzadzeniaSiecElektroenergetyczna_GML(GES_UrzadzeniaSiecElektroenergetyczna original)
          : base(original)
        {  }
        #endregion
    }
}
