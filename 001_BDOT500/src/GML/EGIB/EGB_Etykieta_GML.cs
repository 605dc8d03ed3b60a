/*
 * Exposes a label model (Etykieta) to XmlSerializer as GML elements: geometry, justification,
 * rotation angle, optional reference geometry, optional scaling parameter and text. Every property
 * reads or writes the base's Original directly. The wrapper therefore keeps no state of its own,
 * and values set through it land in the model at once. Geometry values go through
 * Geometry_Container_GML, which is built fresh on each get and unwrapped on set.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_Etykieta_GML : Etykieta_base_GML
    {
        /// <summary>
        /// Gives XmlSerializer a fresh Etykieta so the setters have a target.
        /// </summary>
        public EGB_Etykieta_GML() : base(new Etykieta())
        {

        }
        public EGB_Etykieta_GML(Etykieta e) : base(e) { }

        [System.Xml.Serialization.XmlElement("geometria", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public BDOT500.GML.Geometry.Geometry_Container_GML geometria
        {
            get
            {
                return new BDOT500.GML.Geometry.Geometry_Container_GML(Original.geometria);
            }
            set
            {
                Original.geometria = value.Original;
            }
        }

        /// <summary>
        /// Unlike odnosnik and parametrPrzeskalowania, justyfikacja and katObrotu have no
        /// ShouldSerialize method, so they are not skipped by that mechanism when null.
        /// </summary>
        [System.Xml.Serialization.XmlElement("justyfikacja", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public int? justyfikacja
        {
            get
            {
                return Original.justyfikacja;
            }
            set
            {
                Original.justyfikacja = value;
            }
        }

        [System.Xml.Serialization.XmlElement("katObrotu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public double? katObrotu
        {
            get
            {
                return Original.katObrotu;
            }
            set
            {
                Original.katObrotu = value;
            }
        }
        [System.Xml.Serialization.XmlElement("odnosnik", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public BDOT500.GML.Geometry.Geometry_Container_GML odnosnik
        {
            get
            {
                return new BDOT500.GML.Geometry.Geometry_Container_GML(Original.odnosnik);
            }
            set
            {
                Original.odnosnik = value.Original;
            }
        }
        /// <summary>
        /// Omits odnosnik when the model has none, so the getter is not asked to wrap a null
        /// geometry.
        /// </summary>
        public bool ShouldSerializeodnosnik()
        {
            return Original.odnosnik != null;
        }
        [System.Xml.Serialization.XmlElement("parametrPrzeskalowania", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public double? parametrPrzeskalowania
        {
            get
            {
                return Original.parametrPrzeskalowania;
            }
            set
            {
                Original.parametrPrzeskalowania = value;
            }
        }
        /// <summary>
        /// Omits parametrPrzeskalowania when the model value is null.
        /// </summary>
        public bool ShouldSerializeparametrPrzeskalowania()
        {
            return Original.parametrPrzeskalowania.HasValue;
        }
        [System.Xml.Serialization.XmlElement("tekst", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string tekst
        {
            get
            {
                return Original.tekst;
            }
            set
            {
                Original.tekst = value;
            }
        }
    }
}
