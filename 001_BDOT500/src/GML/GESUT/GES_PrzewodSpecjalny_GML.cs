/*
 * Serializes a GES_PrzewodSpecjalny as its own root element, adding typPrzewodu and srednica to
 * the elements inherited from GES_Przewod_GML; both are skipped while null in the model.
 */
using BDOT500.DataModel.GESUT;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRootAttribute("GES_PrzewodSpecjalny", Namespace = GESUTNamespaces.GES_NSPACE)]
    public class GES_PrzewodSpecjalny_GML : GES_Przewod_GML
    {

        /// <summary>
        /// Both constructors wrap a GES_PrzewodSpecjalny, so this cast yields it unless Original is
        /// replaced afterwards.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_PrzewodSpecjalny przewod { get { return Original as GES_PrzewodSpecjalny; } }



        #region elements

        [System.Xml.Serialization.XmlElement("typPrzewodu", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_TypSUSP? typPrzewodu
        {
            get
            {
                return przewod.typPrzewodu;
            }
            set
            {
                przewod.typPrzewodu = value;
            }
        }
        public bool ShouldSerializetypPrzewodu()
        {
            return przewod.typPrzewodu != null;
        }

        [System.Xml.Serialization.XmlElement("srednica", Namespace = GESUTNamespaces.GES_NSPACE)]
        public int? srednica
        {
            get
            {
                return przewod.srednica;
            }
            set
            {
                przewod.srednica = value;
            }
        }
        /// <summary>
        /// Without this, a null int? would be written as an empty element marked xsi:nil; with it
        /// the element is left out.
        /// </summary>
        public bool ShouldSerializesrednica()
        {
            return przewod.srednica != null;
        }

        #endregion

        #region constructor

        public GES_PrzewodSpecjalny_GML()
          : this(new GES_PrzewodSpecjalny())
        {  }

        public GES_PrzewodSpecjalny_GML(GES_PrzewodSpecjalny original)
          : base(original)
        { }
        #endregion
    }
}
