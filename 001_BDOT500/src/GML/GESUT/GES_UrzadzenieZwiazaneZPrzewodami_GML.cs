/*
 * Base for the device wrappers: it writes geometria and an optional ksztaltUrzadzenia from the
 * wrapped GES_UrzadzenieZwiazaneZPrzewodami, using the same read-through pattern as the feature
 * base.
 */
using BDOT500.DataModel.GESUT;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    public class GES_UrzadzenieZwiazaneZPrzewodami_GML : GES_ObiektGESUT_GML
    {


        /// <summary>
        /// Typed view of Original; the setter replaces the wrapped model object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        GES_UrzadzenieZwiazaneZPrzewodami urzadzenie { get { return Original as GES_UrzadzenieZwiazaneZPrzewodami; } set { Original = value; } }

        #region elements
        /// <cardinality>1..1</cardinality>
        [System.Xml.Serialization.XmlElement("geometria", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GML.Geometry.Geometry_Container_GML geometria
        {
            get
            {
                // A new container around the model geometry is built on each get; on read
                // XmlSerializer fills its own container and hands it to the setter.
                return new Geometry.Geometry_Container_GML(urzadzenie.geometria);
            }
            set
            {
                // Keeps only the container's Original, so the value passed in must not be null.
                urzadzenie.geometria = value.Original;
            }
        }
        /// <cardinality>01..01</cardinality>
        [System.Xml.Serialization.XmlElement("ksztaltUrzadzenia", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_KsztaltUrzadz? ksztaltUrzadzenia
        {
            get
            {
                return urzadzenie.ksztaltUrzadzenia;
            }
            set
            {
                urzadzenie.ksztaltUrzadzenia = value;
            }
        }
        /// <summary>
        /// ksztaltUrzadzenia is written only while the model holds a value.
        /// </summary>
        public bool ShouldSerializeksztaltUrzadzenia()
        {
            return urzadzenie.ksztaltUrzadzenia != null;
        }

        #endregion
        #region constructor
        /// <summary>
        /// Wraps a new base device object for use when no subclass applies.
        /// </summary>
        public GES_UrzadzenieZwiazaneZPrzewodami_GML()
          : this(new GES_UrzadzenieZwiazaneZPrzewodami())
        { }

        public GES_UrzadzenieZwiazaneZPrzewodami_GML(GES_UrzadzenieZwiazaneZPrzewodami original)
                  : base(original)
        { }
        #endregion
    }
}
