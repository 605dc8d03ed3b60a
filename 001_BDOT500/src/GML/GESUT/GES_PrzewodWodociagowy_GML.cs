/*
 * Serializes a GES_PrzewodWodociagowy as its own root element, with optional typPrzewodu and
 * srednica stored on the wrapped model object next to the inherited elements.
 */
using BDOT500.DataModel.GESUT;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRootAttribute("GES_PrzewodWodociagowy", Namespace = GESUTNamespaces.GES_NSPACE)]
    public class GES_PrzewodWodociagowy_GML : GES_Przewod_GML
    {

        /// <summary>
        /// Typed view of Original; the constructors wrap a GES_PrzewodWodociagowy, so the cast
        /// yields it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_PrzewodWodociagowy przewod { get { return Original as GES_PrzewodWodociagowy; } }

        #region elements

        [System.Xml.Serialization.XmlElement("typPrzewodu", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_TypSUWP? typPrzewodu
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
        /// <summary>
        /// Leaves typPrzewodu out while the model value is null; XmlSerializer finds this method by
        /// its name, so renaming the property means renaming it too.
        /// </summary>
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
        public bool ShouldSerializesrednica()
        {
            return przewod.srednica != null;
        }

        #endregion

        #region constructors

        /// <summary>
        /// Used by XmlSerializer on read: it wraps a new GES_PrzewodWodociagowy, and each element
        /// read is pushed into it through the setters above.
        /// </summary>
        public GES_PrzewodWodociagowy_GML()
          : this(new GES_PrzewodWodociagowy())
        { }

        public GES_PrzewodWodociagowy_GML(GES_PrzewodWodociagowy original)
          : base(original)
        { }
        #endregion
    }
}
