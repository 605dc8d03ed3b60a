/*
 * Exposes a GESUT text label to XmlSerializer as GML elements, keeping its values in the
 * data-model label that the base class holds as Original. Every property reads from and writes
 * straight to that model object, so serializing reads the model and deserializing fills it; the
 * wrapper holds no copy of its own. The empty constructor starts from a fresh model label so the
 * serializer can build the wrapper and then assign each element through the setters. Geometry
 * values pass through Geometry_Container_GML, which is built anew around the model geometry on
 * each read.
 */
using BDOT500.GML.Geometry;
using BDOT500.GML.GESUT;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    // <etykieta>
    //     <GES_Etykieta>
    //         <geometria>
    //             <gml:MultiPoint>
    //                 <gml:pointMember>
    //                     <xsl:copy-of select="bdot:OT_Tekst/bdot:geometria/*"/>
    //                 </gml:pointMember>
    //             </gml:MultiPoint>
    //         </geometria>
    //         <justyfikacja>
    //             <xsl:value-of select="bdot:OT_Tekst/bdot:justyfikacjaAkapit" />
    //         </justyfikacja>
    //         <katObrotu>
    //             <xsl:value-of select="bdot:OT_Tekst/bdot:katObrotu" />
    //         </katObrotu>
    //         <odnosnik>
    //             <gml:Point gml:srsDimension="2">
    //                 <gml:pos>
    //                     '<xsl:value-of select="bdot:OT_Tekst/bdot:odnosnikTekstX" /><xsl:text> </xsl:text><xsl:value-of select="bdot:OT_Tekst/bdot:odnosnikTekstY" />'
    //                 </gml:pos>
    //             </gml:Point>
    //         </odnosnik>
    //         <parametrPrzeskalowania>
    //             <xsl:value-of select="bdot:OT_Tekst/bdot:parametrPrzeskalowania" />
    //         </parametrPrzeskalowania>
    //         <tekst>
    //             <xsl:value-of select="bdot:OT_Tekst/bdot:tekst"/>
    //         </tekst>
    //     </GES_Etykieta>
    // </etykieta>

    public class GES_Etykieta_GML : Etykieta_base_GML
    {
        public GES_Etykieta_GML() : base(new DataModel.GES_Etykieta())
        {

        }

        public GES_Etykieta_GML(DataModel.GES_Etykieta e) : base(e)
        {
        }

        /// <summary>
        /// The getter builds a new container on every read, so edits made to a returned container
        /// reach the model only if it is assigned back through the setter. The setter stores only
        /// the container's Original.
        /// </summary>
        [XmlElement("geometria", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public Geometry_Container_GML geometria
        {
            get
            {
                return new Geometry_Container_GML(this.Original.geometria);
            }
            set
            {
                this.Original.geometria = value.Original;
            }
        }

        /// <summary>
        /// There is no ShouldSerialize method here, so a null value is left to the serializer's
        /// default handling of nullable elements, unlike odnosnik and parametrPrzeskalowania.
        /// </summary>
        [XmlElement("justyfikacja", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public int? justyfikacja
        {
            get
            {
                return this.Original.justyfikacja;
            }
            set
            {
                this.Original.justyfikacja = value;
            }
        }

        [XmlElement("katObrotu", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public double? katObrotu
        {
            get
            {
                return this.Original.katObrotu;
            }
            set
            {
                this.Original.katObrotu = value;
            }
        }

        [XmlElement("odnosnik", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public Geometry_Container_GML odnosnik
        {
            get
            {
                return new Geometry_Container_GML(this.Original.odnosnik);
            }
            set
            {
                this.Original.odnosnik = value.Original;
            }
        }
        /// <summary>
        /// XmlSerializer calls this by name before writing odnosnik and skips the element when the
        /// model has no reference point.
        /// </summary>
        public bool ShouldSerializeodnosnik()
        {
            return this.Original.odnosnik != null;
        }

        [XmlElement("parametrPrzeskalowania", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public double? parametrPrzeskalowania
        {
            get
            {
                return this.Original.parametrPrzeskalowania;
            }
            set
            {
                this.Original.parametrPrzeskalowania = value;
            }
        }
        /// <summary>
        /// Follows the same pattern: parametrPrzeskalowania is written only when the model value is
        /// set, so a label without scaling produces no empty element.
        /// </summary>
        public bool ShouldSerializeparametrPrzeskalowania()
        {
            return this.Original.parametrPrzeskalowania.HasValue;
        }

        [XmlElement("tekst", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public string tekst
        {
            get
            {
                return this.Original.tekst;
            }
            set
            {
                this.Original.tekst = value;
            }
        }
    }
}
