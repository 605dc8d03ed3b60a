/*
 * Maps the GESUT graphic presentation of an object between its data-model form and GML. Scalar
 * values and the link to the shown object read and write the model directly. Geometries and labels
 * are instead copied into wrapper lists: the constructor fills them from the model, the serializer
 * fills them while reading, and Rebuild hands their contents back to the model through its Add
 * methods. Rebuild is therefore needed after deserialization before the model sees any geometry or
 * label. The empty constructor starts from a new model presentation for the serializer.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using BDOT500.Services;

namespace BDOT500.GML.GESUT
{
    public class GES_PrezentacjaGraficzna_GML : PrezentacjaGraficzna_base_GML
    {
        #region XML

        public GES_PrezentacjaGraficzna_GML() : this(new GES_PrezentacjaGraficzna())
        { }

        [XmlElement("name", Namespace = "http://www.opengis.net/gml/3.2")]
        public string name
        {
            get
            {
                return this.prezentacjaGraficzna.name;
            }
            set
            {
                this.prezentacjaGraficzna.name = value;
            }
        }

        public bool ShouldSerializename()
        {
            return this.prezentacjaGraficzna.name != null;
        }

        /// <summary>
        /// Written as a qualified id attribute in the GML namespace, which gives gml:id on the
        /// element.
        /// </summary>
        [XmlAttribute("id", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.opengis.net/gml/3.2")]
        public string gml_id
        {
            get
            {
                return prezentacjaGraficzna.id;
            }
            set
            {
                prezentacjaGraficzna.id = value;
            }
        }

        [XmlElement("kodObiektu", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public string kodObiektu
        {
            get
            {
                return prezentacjaGraficzna.kodObiektu;
            }
            set
            {
                prezentacjaGraficzna.kodObiektu = value;
            }
        }
        public bool ShouldSerializekodObiektu()
        {
            return this.prezentacjaGraficzna.kodObiektu != null;
        }

        [XmlElement("katObrotu", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public double? katObrotu
        {
            get
            {
                return prezentacjaGraficzna.katObrotu;
            }
            set
            {
                prezentacjaGraficzna.katObrotu = value;
            }
        }

        public bool ShouldSerializekatObrotu()
        {
            return this.prezentacjaGraficzna.katObrotu.HasValue;
        }

        [XmlElement("parametrPrzeskalowania", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public double? parametrPrzeskalowania
        {
            get
            {
                return prezentacjaGraficzna.parametrPrzeskalowania;
            }
            set
            {
                prezentacjaGraficzna.parametrPrzeskalowania = value;
            }
        }
        public bool ShouldSerializeparametrPrzeskalowania()
        {
            return this.prezentacjaGraficzna.parametrPrzeskalowania.HasValue;
        }

        /// <summary>
        /// This is a settable list with an initializer. Each geometria element that is read becomes
        /// one container here, not in the model, until Rebuild runs.
        /// </summary>
        [XmlElement("geometria", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public List<Geometry_Container_GML> geometrie { get; set; } = new List<Geometry_Container_GML>();

        /// <summary>
        /// The list is get-only, so XmlSerializer adds the labels it reads into the existing list.
        /// Each etykieta element wraps one inner label through GES_EtykietaWrapper.
        /// </summary>
        [XmlElement("etykieta", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public List<GES_EtykietaWrapper> etykiety
        {
            get
            {
                return _etykiety;
            }
        }

        public bool ShouldSerializeetykieta()
        {
            return _etykiety.Count > 0;
        }

        [XmlIgnore]
        private List<GES_EtykietaWrapper> _etykiety = new List<GES_EtykietaWrapper>();

        [XmlElement("obiektPrzedstawiany", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public Link_GML obiektPrzedstawiany
        {
            get
            {
                return new Link_GML(prezentacjaGraficzna.obiektPrzedstawiany);
            }
            set
            {
                this.prezentacjaGraficzna.obiektPrzedstawiany = value.Link;
            }
        }
        /// <summary>
        /// The link is written only when the model refers to a shown object, so no element is
        /// produced around a null link.
        /// </summary>
        public bool ShouldSerializeobiektPrzedstawiany()
        {
            return this.prezentacjaGraficzna.obiektPrzedstawiany != null;
        }

        public GES_PrezentacjaGraficzna_GML(GES_PrezentacjaGraficzna pg) : base(pg)
        {
            // Each model label is cast with as to GES_Etykieta, so a label of another type reaches
            // the wrapper as null.
            foreach (var e in pg.etykiety)
                etykiety.Add(new GES_EtykietaWrapper(new GES_Etykieta_GML(e as GES_Etykieta)));
            foreach (var g in pg.geometrie)
                geometrie.Add(new Geometry_Container_GML(g));
        }

        /// <summary>
        /// Each call adds every listed label and geometry to the model again, with the labels going
        /// first.
        /// </summary>
        public override void Rebuild()
        {
            foreach (var e in etykiety)
                prezentacjaGraficzna.Add(e.Etykieta.Original);
            foreach (var g in geometrie)
                prezentacjaGraficzna.Add(g.Original);
        }
        #endregion
    }
}
