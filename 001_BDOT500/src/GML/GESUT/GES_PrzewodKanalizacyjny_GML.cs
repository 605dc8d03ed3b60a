/*
 * Adds the sewer pipe fields to the shared pipe mapping: pipe type, sewer kind, round diameter,
 * and the horizontal and vertical sizes. Each property reads and writes the model pipe cast from
 * Original. Each also has a ShouldSerialize method, so an unset value produces no element. The
 * empty constructor gives the serializer a new model pipe to fill.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    [XmlRoot("GES_PrzewodKanalizacyjny", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
    public class GES_PrzewodKanalizacyjny_GML : GES_Przewod_GML
    {
        /// <summary>
        /// This is null when Original is not a sewer pipe, in which case every property below
        /// throws; the typed constructor ensures the right model type.
        /// </summary>
        [XmlIgnore]
        private GES_PrzewodKanalizacyjny przewod
        {
            get { return (this.Original) as GES_PrzewodKanalizacyjny; }
        }


        [XmlElement("typPrzewodu", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public GES_TypSUKP? typPrzewodu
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

        [XmlElement("rodzaj", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public GES_RodzajKanalizacji? rodzaj
        {
            get
            {
                return this.przewod.rodzaj;
            }
            set
            {
                this.przewod.rodzaj = value;
            }
        }
        public bool ShouldSerializerodzaj()
        {
            return this.przewod.rodzaj != null;
        }

        /// <summary>
        /// srednica sits beside wymiarPoziomy and wymiarPionowy. Each of the three is written
        /// independently, so any mix of them may appear.
        /// </summary>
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

        [XmlElement("wymiarPoziomy", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public int? wymiarPoziomy
        {
            get
            {
                return this.przewod.wymiarPoziomy;
            }
            set
            {
                this.przewod.wymiarPoziomy = value;
            }
        }
        /// <summary>
        /// Like the other checks here, this compares the nullable model value with null, so a value
        /// of 0 is still written.
        /// </summary>
        public bool ShouldSerializewymiarPoziomy()
        {
            return this.przewod.wymiarPoziomy != null;
        }

        [XmlElement("wymiarPionowy", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public int? wymiarPionowy
        {
            get
            {
                return this.przewod.wymiarPionowy;
            }
            set
            {
                this.przewod.wymiarPionowy = value;
            }
        }
        public bool ShouldSerializewymiarPionowy()
        {
            return this.przewod.wymiarPionowy != null;
        }

        public GES_PrzewodKanalizacyjny_GML() : this(new GES_PrzewodKanalizacyjny()) { }

        public GES_PrzewodKanalizacyjny_GML(GES_PrzewodKanalizacyjny original) : base(original)
        {

        }
    }
}
