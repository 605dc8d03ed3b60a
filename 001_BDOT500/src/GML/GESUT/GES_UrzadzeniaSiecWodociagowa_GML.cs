/*
 * Serializes a GES_UrzadzeniaSiecWodociagowa as its own root element; the non-nullable
 * rodzajUrzadzenia it adds is always written.
 */
using BDOT500.DataModel.GESUT;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRoot("GES_UrzadzeniaSiecWodociagowa", Namespace = GESUTNamespaces.GES_NSPACE)]

    public class GES_UrzadzeniaSiecWodociagowa_GML : GES_UrzadzenieZwiazaneZPrzewodami_GML
    {


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_UrzadzeniaSiecWodociagowa urzadzenie { get { return Original as GES_UrzadzeniaSiecWodociagowa; } }

        #region elements

        [System.Xml.Serialization.XmlElement("rodzajUrzadzenia", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_RodzajUrzadzWod rodzajUrzadzenia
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
        /// Parameterless form for XmlSerializer; the kind starts as urzadzenieTechniczne and is
        /// overwritten only if the input holds a rodzajUrzadzenia element.
        /// </summary>
        public GES_UrzadzeniaSiecWodociagowa_GML()
          : this(new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.urzadzenieTechniczne))
        { }

        public GES_UrzadzeniaSiecWodociagowa_GML(GES_UrzadzeniaSiecWodociagowa original)
          : base(original)
        { }
    }
}
