/*
 * Adds the heating pipe fields, pipe type and diameter, to the shared pipe mapping, reading and
 * writing them on the model pipe cast from Original. XmlRoot sets the element name used when this
 * type is serialized as a document root.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    [XmlRoot("GES_PrzewodCieplowniczy", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
    public class GES_PrzewodCieplowniczy_GML : GES_Przewod_GML
    {
        /// <summary>
        /// The cast uses as, so if Original is not a heating pipe this is null and every property
        /// below throws; the typed constructor avoids that.
        /// </summary>
        [XmlIgnore]
        private GES_PrzewodCieplowniczy przewod
        {
            get { return (this.Original) as GES_PrzewodCieplowniczy; }
        }

        [XmlElement("typPrzewodu", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public GES_TypSUCP? typPrzewodu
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

        public GES_PrzewodCieplowniczy_GML() : this(new GES_PrzewodCieplowniczy()) { }

        public GES_PrzewodCieplowniczy_GML(GES_PrzewodCieplowniczy original) : base(original)
        {

        }
    }
}
