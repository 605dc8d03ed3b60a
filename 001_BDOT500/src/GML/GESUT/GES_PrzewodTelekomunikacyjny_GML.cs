/*
 * Serializes a GES_PrzewodTelekomunikacyjny as its own root element; typPrzewodu is carried as
 * text converted to and from the model value, and wiazka as a plain flag.
 */
using BDOT500.DataModel.GESUT;

namespace BDOT500.GML.GESUT
{
    /// <cardinality>0..*</cardinality>
    [System.Xml.Serialization.XmlRootAttribute("GES_PrzewodTelekomunikacyjny", Namespace = GESUTNamespaces.GES_NSPACE)]
    public class GES_PrzewodTelekomunikacyjny_GML : GES_Przewod_GML
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_PrzewodTelekomunikacyjny przewod { get { return Original as GES_PrzewodTelekomunikacyjny; } }



        #region elements

        [System.Xml.Serialization.XmlElement("typPrzewodu", Namespace = GESUTNamespaces.GES_NSPACE)]
        public string typPrzewodu
        {
            get
            {
                // NaZnak turns the model value into the written text and ZZnaku, in the setter,
                // turns read text back, so the two must agree for a round trip.
                return GES_TypSUTPExtensions.NaZnak(przewod.typPrzewodu);
            }
            set
            {
                przewod.typPrzewodu = GES_TypSUTPExtensions.ZZnaku(value);
            }
        }
        /// <summary>
        /// Tests the model value, not the converted string, so the element is omitted exactly when
        /// the type is unset.
        /// </summary>
        public bool ShouldSerializetypPrzewodu()
        {
            return przewod.typPrzewodu != null;
        }

        [System.Xml.Serialization.XmlElement("wiazka", Namespace = GESUTNamespaces.GES_NSPACE)]
        public bool wiazka
        {
            // Non-nullable bool with no ShouldSerialize, so wiazka appears in every output as true
            // or false.
            get
            {
                return przewod.wiazka;
            }
            set
            {
                przewod.wiazka = value;
            }
        }

        #endregion

        #region constructor

        public GES_PrzewodTelekomunikacyjny_GML()
          : this(new GES_PrzewodTelekomunikacyjny())
        { }

        public GES_PrzewodTelekomunikacyjny_GML(GES_PrzewodTelekomunikacyjny original)
          : base(original)
        { }
        #endregion
    }
}
