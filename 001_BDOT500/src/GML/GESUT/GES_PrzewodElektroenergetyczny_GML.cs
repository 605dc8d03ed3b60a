/*
 * Adds the power line type to the shared pipe mapping, reading and writing it on the model cast
 * from Original; the element is left out when the type is null.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    [XmlRoot("GES_PrzewodElektroenergetyczny", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
    public class GES_PrzewodElektroenergetyczny_GML : GES_Przewod_GML
    {
        /// <summary>
        /// Returns null when Original is not a power line, so the typed constructor is what keeps
        /// typPrzewodu usable.
        /// </summary>
        [XmlIgnore]
        private GES_PrzewodElektroenergetyczny przewod
        {
            get { return (this.Original) as GES_PrzewodElektroenergetyczny; }
        }

        [XmlElement("typPrzewodu", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public GES_TypSUEP? typPrzewodu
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

        public GES_PrzewodElektroenergetyczny_GML() : this(new GES_PrzewodElektroenergetyczny()) { }

        public GES_PrzewodElektroenergetyczny_GML(GES_PrzewodElektroenergetyczny original) : base(original)
        {

        }
    }
}
