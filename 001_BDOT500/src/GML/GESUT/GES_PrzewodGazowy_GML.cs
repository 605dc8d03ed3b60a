/*
 * Adds the gas pipe type and diameter to the shared pipe mapping, reading and writing them on the
 * model cast from Original. Each element is written only when its model value is set.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    [XmlRoot("GES_PrzewodGazowy", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
    public class GES_PrzewodGazowy_GML : GES_Przewod_GML
    {
        /// <summary>
        /// The cast uses as, so a non-gas Original gives null here and makes every property below
        /// throw.
        /// </summary>
        [XmlIgnore]
        private GES_PrzewodGazowy przewod
        {
            get { return (this.Original) as GES_PrzewodGazowy; }
        }

        [XmlElement("typPrzewodu", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public GES_TypSUGP? typPrzewodu
        {
            get
            {
                return this.przewod.typPrzewodu;
            }
            set
            {
                this.przewod.typPrzewodu = value;
            }
        }
        public bool ShouldSerializetypPrzewodu()
        {
            return this.przewod.typPrzewodu != null;
        }

        [XmlElement("srednica", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public int? srednica
        {
            get
            {
                return this.przewod.srednica;
            }
            set
            {
                this.przewod.srednica = value;
            }
        }
        public bool ShouldSerializesrednica()
        {
            return this.przewod.srednica != null;
        }

        /// <summary>
        /// Chains to the typed constructor with a new model pipe, so the serializer can create the
        /// wrapper and fill it through the setters.
        /// </summary>
        public GES_PrzewodGazowy_GML() : this(new GES_PrzewodGazowy()) { }

        public GES_PrzewodGazowy_GML(GES_PrzewodGazowy original) : base(original)
        {

        }
    }
}
