/*
 * Maps a GESUT accompanying device between its data-model object and GML elements for
 * XmlSerializer. Scalar properties read and write the model directly, converting enums to and from
 * their text codes with NaZnak and ZZnaku. Network kinds are instead kept as text codes in a
 * separate list: the constructor fills it from the model, and the serializer adds to it while
 * reading. Rebuild must then be called to turn those codes into enum values in the model.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.GML.Geometry;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    public class GES_InneUrzadzeniaTowarzyszace_GML : GES_ObiektGESUT_GML
    {
        [XmlIgnore]
        private DataModel.GESUT.GES_InneUrzadzeniaTowarzyszace urzadzenie {
            get { return (this.Original) as DataModel.GESUT.GES_InneUrzadzeniaTowarzyszace; } set
            {
                this.Original = value;
            }
        }

        public GES_InneUrzadzeniaTowarzyszace_GML() : this(new GES_InneUrzadzeniaTowarzyszace()) { }

        /// <summary>
        /// The initializer runs before any constructor body, so the list is ready when the
        /// constructor copies the model's network kinds into it.
        /// </summary>
        [XmlIgnore]
        private List<string> _rodzajeSieci = new List<string>();

        public GES_InneUrzadzeniaTowarzyszace_GML(DataModel.GESUT.GES_InneUrzadzeniaTowarzyszace feature) : base(feature)
        {
            feature.rodzajSieci.ForEach(r => _rodzajeSieci.Add(r.NaZnak()));
        }

        [XmlElement("geometria", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public Geometry_Container_GML geometria
        {
            get
            {
                return new Geometry_Container_GML(urzadzenie.geometria);
            }
            set
            {
                urzadzenie.geometria = value.Original;
            }
        }

        [XmlElement("rodzajUrzadzenia", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public string rodzajUrzadzenia
        {
            get
            {
                return urzadzenie.rodzajUrzadzenia.NaZnak();
            }
            set
            {
                urzadzenie.rodzajUrzadzenia = GES_RodzajInneUrzadzTowExtensions.ZZnaku(value);
            }
        }

        [XmlElement("rodzajSieci", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public List<string> rodzajSieci
        {
            get
            {
                return _rodzajeSieci;
            }
        }

        /// <summary>
        /// Appends each code, converted with ZZnaku, to the model list without clearing it, so a
        /// second call adds every kind again.
        /// </summary>
        public override void Rebuild()
        {
            foreach (var r in _rodzajeSieci)
            {
                this.urzadzenie.rodzajSieci.Add(GES_RodzajSieciExtensions.ZZnaku(r));
            }
        }

        [XmlElement("ksztaltUrzadzenia", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public GES_KsztaltUrzadz? ksztaltUrzadzenia
        {
            get
            {
                return urzadzenie.ksztaltUrzadzenia;
            }
            set
            {
                urzadzenie.ksztaltUrzadzenia = value;
            }
        }
        public bool ShouldSerializeksztaltUrzadzenia()
        {
            return urzadzenie.ksztaltUrzadzenia != null;
        }
    }
}
