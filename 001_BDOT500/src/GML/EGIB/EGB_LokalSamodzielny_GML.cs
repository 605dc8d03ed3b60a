/*
 * Exposes an EGB_LokalSamodzielny model object to XmlSerializer. Scalar and single-link properties
 * read and write the model directly through Lokal. The three repeated elements, numerKW,
 * dokumentWlasnosci and pomPrzynalezne, live in lists owned by the wrapper: the model constructor
 * copies the model's lists into them, deserialization adds to them, and Rebuild appends their
 * contents to the model. Optional elements are dropped by ShouldSerialize methods that test the
 * model for null or HasValue, and nullable numbers are mapped to plain int and string elements.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using BDOT500.DataModel.EGIB;
using BDOT500.GML;

namespace BDOT500.GML.EGIB
{
    public class EGB_LokalSamodzielny_GML : EGB_OgolnyObiekt_GML
    {
        [XmlIgnore] public EGB_LokalSamodzielny Lokal { get { return Original as EGB_LokalSamodzielny; } }
        public EGB_LokalSamodzielny_GML() : this(new EGB_LokalSamodzielny()) { }

        [XmlIgnore] private List<string> _dokumentyWlasnosci = new List<string>();
        [XmlIgnore] private List<string> _numeryKW = new List<string>();
        [XmlIgnore] private List<Link_GML> _pomPrzynalezne = new List<Link_GML>();

        public EGB_LokalSamodzielny_GML(EGB_LokalSamodzielny lokal) : base(lokal)
        {
            // The model lists are copied at construction, so later changes to them are not seen
            // when this wrapper is serialized; each pomPrzynalezne entry is wrapped in a new
            // Link_GML.
            lokal.numerKW.ForEach(kw => { _numeryKW.Add(kw); });
            lokal.pomPrzynalezne.ForEach(p => { _pomPrzynalezne.Add(new Link_GML(p)); });
            lokal.dokumentWlasnosci.ForEach(d => { _dokumentyWlasnosci.Add(d); });
        }

        [XmlElement("idLokalu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string idLokalu { get { return Lokal.idLokalu; } set { Lokal.idLokalu = value; } }

        [XmlElement("rodzajLokalu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string rodzajLokalu
        {
            get
            {
                return EGB_RodzajLokaluExtender.ToString(Lokal.rodzajLokalu);
            }
            set
            {
                Lokal.rodzajLokalu = EGB_RodzajLokaluExtender.FromString(value);
            }
        }

        /// <summary>
        /// These lists have only getters: XmlSerializer adds deserialized items to the list the
        /// getter returns, and writes one element per item, none when the list is empty.
        /// </summary>
        [XmlElement("dokumentWlasnosci", Namespace = "ewidencjaGruntowIBudynkow:1.0")] public List<string> dokumentWlasnosci { get { return _dokumentyWlasnosci; } }
        [XmlElement("numerKW", Namespace = "ewidencjaGruntowIBudynkow:1.0")] public List<string> numerKW { get { return _numeryKW; } }

        /// <summary>
        /// Appends the wrapper lists to the model lists without clearing them first, so entries
        /// already in the model stay; for example, two numerKW values read from XML add two entries
        /// to Lokal.numerKW.
        /// </summary>
        public override void Rebuild()
        {
            foreach (string kw in _numeryKW)
                Lokal.numerKW.Add(kw);

            foreach (string doc in _dokumentyWlasnosci)
                Lokal.dokumentWlasnosci.Add(doc);

            foreach (Link_GML p in _pomPrzynalezne)
                Lokal.pomPrzynalezne.Add(p.Link);
        }

        [XmlElement("powUzytkowaLokalu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Area_GML powUzytkowaLokalu { get { return new Area_GML(Lokal.powUzytkowaLokalu); } set { Lokal.powUzytkowaLokalu = value.area; } }
        public bool ShouldSerializepowUzytkowaLokalu() { return Lokal.powUzytkowaLokalu != null; }

        /// <summary>
        /// Reading Value throws when the model holds no count, so
        /// ShouldSerializeliczbaPomieszczenPrzynaleznych keeps the serializer from reading it in
        /// that case.
        /// </summary>
        [XmlElement("liczbaPomieszczenPrzynaleznych", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public int liczbaPomieszczenPrzynaleznych { get { return Lokal.liczbaPomieszczenPrzynaleznych.Value; } set { Lokal.liczbaPomieszczenPrzynaleznych = value; } }
        public bool ShouldSerializeliczbaPomieszczenPrzynaleznych() { return Lokal.liczbaPomieszczenPrzynaleznych.HasValue; }

        [XmlElement("powPomieszczenPrzynaleznychDoLokalu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Area_GML powPomieszczenPrzynaleznychDoLokalu { get { return new Area_GML(Lokal.powPomieszczenPrzynaleznychDoLokalu); } set { Lokal.powPomieszczenPrzynaleznychDoLokalu = value.area; } }
        public bool ShouldSerializepowPomieszczenPrzynaleznychDoLokalu() { return Lokal.powPomieszczenPrzynaleznychDoLokalu != null; }

        /// <summary>
        /// The getter gives the number as text, or an empty string when there is none;
        /// ShouldSerializenrKondygnacji stops that empty string from being written.
        /// </summary>
        [XmlElement("nrKondygnacji", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string nrKondygnacji { get { return Lokal.nrKondygnacji.HasValue ? Lokal.nrKondygnacji.ToString() : ""; }
            // Null, empty and unparsable text leave the model's nrKondygnacji unchanged; for
            // example "-1" stores -1, while "abc" stores nothing.
            set
            {
                if (string.IsNullOrEmpty(value)) return;

                int val;
                if (Int32.TryParse(value, out val))
                {
                    Lokal.nrKondygnacji = val;
                }
            }
        }
        public bool ShouldSerializenrKondygnacji() { return Lokal.nrKondygnacji.HasValue; }

        [XmlElement("dodatkoweInformacje", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string dodatkoweInformacje { get { return Lokal.dodatkoweInformacje; } set { Lokal.dodatkoweInformacje = value; } }
        public bool ShouldSerializedodatkoweInformacje() { return Lokal.dodatkoweInformacje != null; }

        [XmlElement("budynekZWyodrebnionymLokalem", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML budynekZWyodrebnionymLokalem { get { return new Link_GML(Lokal.budynekZWyodrebnionymLokalem); } set { Lokal.budynekZWyodrebnionymLokalem = value.Link; } }
        public bool ShouldSerializebudynekZWyodrebnionymLokalem() { return Lokal.budynekZWyodrebnionymLokalem != null; }

        /// <summary>
        /// Unlike the single links, these Link_GML objects are kept in a field between reads, so
        /// the same instances are written out and later handed to Rebuild.
        /// </summary>
        [XmlElement("pomPrzynalezne", Namespace = "ewidencjaGruntowIBudynkow:1.0")] public List<Link_GML> pomPrzynalezne { get { return _pomPrzynalezne; } }

        [XmlElement("JRdlaLokalu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML JRdlaLokalu { get { return new Link_GML(Lokal.JRdlaLokalu); } set { Lokal.JRdlaLokalu = value.Link; } }
        public bool ShouldSerializeJRdlaLokalu() { return Lokal.JRdlaLokalu != null; }

        [XmlElement("adresLokalu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML adresLokalu { get { return new Link_GML(Lokal.adresLokalu); } set { Lokal.adresLokalu = value.Link; } }
        public bool ShouldSerializeadresLokalu() { return Lokal.adresLokalu != null; }
    }
}
