/*
 * Adds only a diameter to the shared pipe mapping for a pipe of unknown kind, reading and writing
 * it on the model cast from Original. The element is left out when the diameter is null.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    [XmlRoot("GES_PrzewodNiezidentyfikowany", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
    public class GES_PrzewodNiezidentyfikowany_GML : GES_Przewod_GML
    {
        /// <summary>
        /// The cast uses as, so a model of another kind gives null here and srednica throws.
        /// </summary>
        [XmlIgnore]
        private GES_PrzewodNiezidentyfikowany przewod
        {
            get { return (this.Original) as GES_PrzewodNiezidentyfikowany; }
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

        public GES_PrzewodNiezidentyfikowany_GML() : this(new GES_PrzewodNiezidentyfikowany()) { }

        public GES_PrzewodNiezidentyfikowany_GML(GES_PrzewodNiezidentyfikowany original) : base(original)
        {

        }
    }
}
