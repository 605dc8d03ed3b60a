/*
 * Serializes a GES_UrzadzeniaTechniczneSieciSpecjalnej as its own root element, adding a
 * rodzajUrzadzenia element that is always present.
 */
using BDOT500.DataModel.GESUT;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRoot("GES_UrzadzeniaTechniczneSieciSpecjalnej", Namespace = GESUTNamespaces.GES_NSPACE)]

    public class GES_UrzadzeniaTechniczneSieciSpecjalnej_GML : GES_UrzadzenieZwiazaneZPrzewodami_GML
    {


        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_UrzadzeniaTechniczneSieciSpecjalnej urzadzenie { get { return Original as GES_UrzadzeniaTechniczneSieciSpecjalnej; } }

        #region elements

        /// <summary>
        /// Plain pass-through to the model field; a non-nullable enum, so it is written on every
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlElement("rodzajUrzadzenia", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_RodzajUrzadzSpecj rodzajUrzadzenia { get { return urzadzenie.rodzajUrzadzenia; } set { urzadzenie.rodzajUrzadzenia = value; } }

        #endregion

        /// <summary>
        /// Used on read; urzadzenieTechniczne is the kind kept when the input has no
        /// rodzajUrzadzenia element.
        /// </summary>
        public GES_UrzadzeniaTechniczneSieciSpecjalnej_GML() : this(new GES_UrzadzeniaTechniczneSieciSpecjalnej(GES_RodzajUrzadzSpecj.urzadzenieTechniczne))
        { }
        public GES_UrzadzeniaTechniczneSieciSpecjalnej_GML(GES_UrzadzeniaTechniczneSieciSpecjalnej original) : base(original)
        { }
    }
}
