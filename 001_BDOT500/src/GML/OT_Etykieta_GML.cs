/*
 * Maps a label onto XML elements of the topographic namespace under the type name Etykieta. Every
 * property reads or writes the Etykieta held in the base class's Original. The parameterless
 * constructor supplies a new topographic label for deserialization to fill, while the other
 * constructor accepts any Etykieta.
 */
using BDOT500.DataModel;
using BDOT500.GML.GESUT;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML
{
    [XmlType("Etykieta", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
    public class OT_Etykieta_GML : Etykieta_base_GML
    {
        public OT_Etykieta_GML() : this(new OT_Etykieta()) { }
        public OT_Etykieta_GML(Etykieta etykieta) : base(etykieta) { }

        /// <summary>
        /// Builds a new container on each read; the setter takes the geometry out of the incoming
        /// container.
        /// </summary>
        [XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public Geometry_Container_GML geometria { get { return new Geometry_Container_GML(Original.geometria); } set { Original.geometria = value.Original; } }
        [XmlElement("justyfikacja", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public int? justyfikacja { get { return Original.justyfikacja; } set { Original.justyfikacja = value; } }
        /// <summary>
        /// Unlike odnosnik and parametrPrzeskalowania, justyfikacja and katObrotu have no
        /// ShouldSerialize check, so they are not suppressed when null.
        /// </summary>
        [XmlElement("katObrotu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public double? katObrotu { get { return Original.katObrotu; } set { Original.katObrotu = value; } }
        [XmlElement("odnosnik", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public Geometry_Container_GML odnosnik { get { return new Geometry_Container_GML(Original.odnosnik); } set { Original.odnosnik = value.Original; } }
        public bool ShouldSerializeodnosnik(){ return Original.odnosnik != null; }
        [XmlElement("parametrPrzeskalowania", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public double? parametrPrzeskalowania { get { return Original.parametrPrzeskalowania; } set { Original.parametrPrzeskalowania = value; } }
        public bool ShouldSerializeparametrPrzeskalowania(){ return Original.parametrPrzeskalowania.HasValue; }
        [XmlElement("tekst", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string tekst { get { return Original.tekst; } set { Original.tekst = value; } }

    }
}
