/*
 * Common base for the GES_Przewod wrappers: it adds geometria, funkcja and przebieg, all read from
 * and written to the wrapped GES_Przewod, and subclasses add their own elements on top.
 */
using BDOT500.DataModel.GESUT;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    public class GES_Przewod_GML : GES_ObiektGESUT_GML
    {
        /// <summary>
        /// Unlike the typed views in the subclasses, this one can also replace Original.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_Przewod przewod { get { return Original as GES_Przewod; } set { Original = value; } }


        #region constructor

        public GES_Przewod_GML() : this(new GES_Przewod())
        {
        }
        public GES_Przewod_GML(GES_Przewod feature) : base(feature)
        {
        }

        #endregion

        #region elements defines
        /// <cardinality>1..1</cardinality>
        [System.Xml.Serialization.XmlElement("geometria", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GML.Geometry.Geometry_Container_GML geometria
        {
            get
            {
                // A new container is built around the model geometry on each get; on read
                // XmlSerializer builds its own container and passes it to the setter.
                return new Geometry.Geometry_Container_GML(przewod.geometria);
            }
            set
            {
                // Keeps only the container's Original, so the value must not be null.
                przewod.geometria = value.Original;
            }
        }

        /// <cardinality>01..01</cardinality>
        [System.Xml.Serialization.XmlElement("funkcja", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_Funkcja? funkcja
        {
            get
            {
                return przewod.funkcja;
            }
            set
            {
                przewod.funkcja = value;
            }
        }
        /// <summary>
        /// funkcja is nullable, so it is left out while unset.
        /// </summary>
        public bool ShouldSerializefunkcja()
        {
            return przewod.funkcja != null;
        }


        /// <cardinality>0..1</cardinality>
        [System.Xml.Serialization.XmlElement("przebieg", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_Przebieg? przebieg
        {
            get
            {
                return przewod.przebieg;
            }
            set
            {
                przewod.przebieg = value;
            }
        }
        public bool ShouldSerializeprzebieg()
        {
            return przewod.przebieg != null;
        }


        #endregion
    }
}
