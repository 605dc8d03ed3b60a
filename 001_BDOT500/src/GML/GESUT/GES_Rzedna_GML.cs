/*
 * Maps a GESUT elevation object between its data-model form and GML, adding its point geometry and
 * elevation values to the shared object fields. All values are read from and written to the model
 * cast from Original. The main elevation travels as text through ToStringConverters. The top and
 * bottom elevations stay double? and are written by the serializer itself. Each of the three is
 * left out when null.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.GML.Geometry;
using BDOT500.Services;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    public class GES_Rzedna_GML : GES_OgolnyObiekt_GML
    {

        /// <summary>
        /// This is null when Original is not an elevation object, which would make every property
        /// below throw.
        /// </summary>
        [XmlIgnore]
        private GES_Rzedna Rzedna
        {
            get { return (this.Original) as GES_Rzedna; }
        }

        public GES_Rzedna_GML() : this(new GES_Rzedna()) { }

        public GES_Rzedna_GML(DataModel.GESUT.GES_Rzedna feature) : base(feature)
        {
        }

        [XmlElement("geometria", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public Geometry_Container_GML geometria
        {
            get
            {
                return new Geometry_Container_GML(Rzedna.geometria);
            }
            set
            {
                Rzedna.geometria = value.Original;
            }
        }
        /// <summary>
        /// The value is text in both directions, so its written form is set by DoubleToString and
        /// read back by StringToDouble rather than by the serializer.
        /// </summary>
        [XmlElement("rzedna", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public string rzedna
        {
            get
            {
                return ToStringConverters.DoubleToString(Rzedna.rzedna);
            }
            set
            {
                Rzedna.rzedna = ToStringConverters.StringToDouble(value);
            }
        }

        public bool ShouldSerializerzedna()
        {
            return this.Rzedna.rzedna != null;
        }

        [XmlElement("rzednaGory", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public double? rzednaGory
        {
            get
            {
                return Rzedna.rzednaGory;
            }
            set
            {
                Rzedna.rzednaGory = value;
            }
        }

        public bool ShouldSerializerzednaGory()
        {
            return this.Rzedna.rzednaGory != null;
        }

        [XmlElement("rzednaDolu", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public double? rzednaDolu
        {
            get
            {
                return Rzedna.rzednaDolu;
            }
            set
            {
                Rzedna.rzednaDolu = value;
            }
        }

        public bool ShouldSerializerzednaDolu()
        {
            return this.Rzedna.rzednaDolu != null;
        }
    }
}
