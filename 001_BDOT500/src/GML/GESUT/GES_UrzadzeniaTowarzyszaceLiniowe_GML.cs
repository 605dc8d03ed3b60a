/*
 * Maps a GESUT linear accompanying device between its data-model form and GML, and marks itself as
 * needing a rebuild. Geometry, device kind and sizes read and write the model cast from Original,
 * with the kind converted to and from a text code. Network kinds are instead held as text codes in
 * a separate list, filled by the constructor from the model or by the serializer while reading.
 * Rebuild then converts them with ZZnaku and appends them to the model, so it must run after
 * deserialization.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.GML.Geometry;
using BDOT500.Services;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    [XmlRoot("GES_UrzadzeniaTowarzyszczaceLiniowe", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
    public class GES_UrzadzeniaTowarzyszaceLiniowe_GML : GES_ObiektGESUT_GML, INeedsToRebuild
    {
        [XmlIgnore]
        private GES_UrzadzeniaTowarzyszaceLiniowe urzadzenie
        {
            get { return (this.Original) as GES_UrzadzeniaTowarzyszaceLiniowe; }
        }

        public GES_UrzadzeniaTowarzyszaceLiniowe_GML() : this(new GES_UrzadzeniaTowarzyszaceLiniowe()) { }

        /// <summary>
        /// The list is initialized before the constructor body runs, so the constructor can copy
        /// the model's network kinds into it at once.
        /// </summary>
        [XmlIgnore]
        private List<string> _rodzajeSieci = new List<string>();

        public GES_UrzadzeniaTowarzyszaceLiniowe_GML(GES_UrzadzeniaTowarzyszaceLiniowe original) : base(original)
        {
            original.rodzajSieci.ForEach(r => _rodzajeSieci.Add(r.NaZnak()));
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
                urzadzenie.rodzajUrzadzenia = GES_RodzUrzadTowLinioweExtensions.ZZnaku(value);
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
        /// Does not clear the model list, so calling it twice, or on a wrapper built from an
        /// already filled model, repeats every kind.
        /// </summary>
        public override void Rebuild()
        {
            foreach (var r in _rodzajeSieci)
            {
                this.urzadzenie.rodzajSieci.Add(GES_RodzajSieciExtensions.ZZnaku(r));
            }
        }

        /// <summary>
        /// Exposed as int rather than int?, so the getter's .Value throws when the model has no
        /// diameter. ShouldSerializesrednica stops the serializer from reading the property in that
        /// case.
        /// </summary>
        [XmlElement("srednica", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public int srednica
        {
            get
            {
                return urzadzenie.srednica.Value;
            }
            set
            {
                urzadzenie.srednica = value;
            }
        }

        public bool ShouldSerializesrednica()
        {
            return urzadzenie.srednica != null;
        }

        /// <summary>
        /// Uses the same guard as srednica: this non-nullable property is read only when
        /// ShouldSerializewymiarPoziomy finds a value.
        /// </summary>
        [XmlElement("wymiarPoziomy", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public int wymiarPoziomy
        {
            get
            {
                return urzadzenie.wymiarPoziomy.Value;
            }
            set
            {
                urzadzenie.wymiarPoziomy = value;
            }
        }

        public bool ShouldSerializewymiarPoziomy()
        {
            return urzadzenie.wymiarPoziomy != null;
        }

        [XmlElement("wymiarPionowy", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public int wymiarPionowy
        {
            get
            {
                return urzadzenie.wymiarPionowy.Value;
            }
            set
            {
                urzadzenie.wymiarPionowy = value;
            }
        }

        public bool ShouldSerializewymiarPionowy()
        {
            return urzadzenie.wymiarPionowy != null;
        }
    }
}
