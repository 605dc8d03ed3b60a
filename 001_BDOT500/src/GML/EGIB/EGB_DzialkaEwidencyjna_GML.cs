/*
 * Wraps an EGB_DzialkaEwidencyjna model so XmlSerializer can write and read it as GML elements in
 * the ewidencjaGruntowIBudynkow:1.0 namespace. Scalar properties such as idDzialki, geometria,
 * poleEwidencyjne and JRG2 pass straight through to the model, building a fresh GML wrapper on
 * each get and unwrapping it on set. The five list-valued elements instead live in private buffer
 * lists. The constructor copies the model's lists into these buffers, the serializer adds to them
 * while reading, and Rebuild then appends their contents back to the model. After deserialization,
 * list data therefore reaches the model only once Rebuild has run.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_DzialkaEwidencyjna_GML : EGB_OgolnyObiekt_GML, INeedsToRebuild
    {
        #region serialization handling
        /// <summary>
        /// The parameterless constructor gives XmlSerializer a new empty model to write into, and
        /// it copies that model's lists into the buffers just as the other constructor does.
        /// </summary>
        public EGB_DzialkaEwidencyjna_GML() : this(new EGB_DzialkaEwidencyjna())
        {

        }
        /// <summary>
        /// Buffer lists behind the get-only list properties. Field initializers run before any
        /// constructor body, so the lists exist both for the copying loops and for the serializer's
        /// Add calls.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private List<string> _dokumentyWlasnosci = new List<string>();
        [System.Xml.Serialization.XmlIgnore]
        private List<string> _numeryKW = new List<string>();
        [System.Xml.Serialization.XmlIgnore]
        private List<klasouzytek_GML> _klasouzytki = new List<klasouzytek_GML>();
        [System.Xml.Serialization.XmlIgnore]
        private List<Link_GML> _punkty = new List<Link_GML>();
        [System.Xml.Serialization.XmlIgnore]
        private List<Link_GML> _adresy = new List<Link_GML>();

        /// <summary>
        /// Copies each model list into its buffer. Boundary points and addresses are wrapped in
        /// Link_GML, land-use entries in klasouzytek_GML, and ownership documents and land register
        /// numbers are copied as plain strings. Dzialka reads the base's Original, so these loops
        /// rely on base(de) having made de available there.
        /// </summary>
        public EGB_DzialkaEwidencyjna_GML(EGB_DzialkaEwidencyjna de) : base(de)
        {
            foreach (var i in Dzialka.punktyGranicy)
            {
                _punkty.Add(new Link_GML(i));
            }
            foreach (var i in Dzialka.klasouzytek)
            {
                _klasouzytki.Add(new klasouzytek_GML(i));
            }
            foreach (var i in Dzialka.dokumentyWlasnosci)
            {
                _dokumentyWlasnosci.Add(i);
            }
            foreach (var i in Dzialka.numerKW)
            {
                _numeryKW.Add(i);
            }
            foreach (var i in Dzialka.adresy)
            {
                _adresy.Add(new Link_GML(i));
            }
        }
        /// <summary>
        /// Typed view of the base's Original. The as-cast yields null if Original holds another
        /// type, and every property below would then throw.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public EGB_DzialkaEwidencyjna Dzialka
        {
            get { return this.Original as EGB_DzialkaEwidencyjna; }
        }
        #endregion
        #region XMLig GML

        [System.Xml.Serialization.XmlElement("idDzialki", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string idDzialki
        {
            get
            {
                return Dzialka.idDzialki;
            }
            set
            {
                Dzialka.idDzialki = value;
            }
        }
        /// <summary>
        /// Each get wraps the model geometry in a new Geometry_Container_GML, and set stores only
        /// the container's Original back into the model.
        /// </summary>
        [System.Xml.Serialization.XmlElement("geometria", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public BDOT500.GML.Geometry.Geometry_Container_GML geometria
        {
            get
            {
                return new BDOT500.GML.Geometry.Geometry_Container_GML(Dzialka.geometria);
            }
            set
            {
                Dzialka.geometria = value.Original;
            }
        }
        /// <summary>
        /// This property has no setter, but XmlSerializer still fills it by calling Add on the
        /// returned list, which is the buffer field.
        /// </summary>
        [System.Xml.Serialization.XmlElement("dokumentyWlasnosci", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public List<string> dokumentyWlasnosci
        {
            get
            {
                return _dokumentyWlasnosci;
            }
        }
        [System.Xml.Serialization.XmlElement("numerKW", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public List<string> numeryKW
        {
            get { return _numeryKW; }
        }
        [System.Xml.Serialization.XmlElement("poleEwidencyjne", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Area_GML poleEwidencyjne
        {
            get
            {
                return new Area_GML(Dzialka.poleEwidencyjne);
            }
            set
            {
                Dzialka.poleEwidencyjne = value.area;
            }
        }
        /// <summary>
        /// The value is written as the enum's integer, so a member whose value is 2 serializes as
        /// "2". Enum.TryParse accepts numeric strings as well as names (case-insensitive here), so
        /// "2" reads back to the same member. Text that does not parse leaves the model value
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElement("dokladnoscReprezentacjiPola", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string dokladnoscReprezentacjiPola
        {
            get
            {
                return ((int)Dzialka.dokladnoscReprezentacjiPola).ToString();
            }
            set
            {
                EGB_ZapisPowDzialki dokladnosc;
                if (Enum.TryParse(value, true, out dokladnosc))
                    Dzialka.dokladnoscReprezentacjiPola = dokladnosc;
            }
        }
        [System.Xml.Serialization.XmlElement("klasouzytek", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public List<klasouzytek_GML> klasouzytek
        {
            get { return _klasouzytki; }
        }
        [System.Xml.Serialization.XmlElement("dodatkoweInformacje", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string dodatkoweInformacje
        {
            get { return Dzialka.dodatkoweInformacje; }
            set { Dzialka.dodatkoweInformacje = value; }
        }
        /// <summary>
        /// XmlSerializer calls this by naming convention and omits the element when the text is
        /// null or empty.
        /// </summary>
        public bool ShouldSerializedodatkoweInformacje()
        {
            return !string.IsNullOrEmpty(Dzialka.dodatkoweInformacje);
        }
        /// <summary>
        /// Appends each buffered item to the matching model list, unwrapping Link_GML.Link and
        /// klasouzytek_GML.klasouzytek. Entries already in the model lists stay, so the buffers are
        /// added on top of them. Addresses are read through the adresy property, which returns the
        /// same _adresy buffer.
        /// </summary>
        public override void Rebuild()
        {
            foreach (var i in _punkty)
            {
                Dzialka.punktyGranicy.Add(i.Link);
            }
            foreach (var i in _klasouzytki)
            {
                Dzialka.klasouzytek.Add(i.klasouzytek);
            }
            foreach (var i in _dokumentyWlasnosci)
            {
                Dzialka.dokumentyWlasnosci.Add(i);
            }
            foreach (var i in _numeryKW)
            {
                Dzialka.numerKW.Add(i);
            }
            foreach (var i in this.adresy)
            {
                Dzialka.adresy.Add(i.Link);
            }
        }
        /// <summary>
        /// There is no null handling here. The getter wraps whatever link the model holds, and the
        /// setter reads value.Link, so assigning null throws.
        /// </summary>
        [System.Xml.Serialization.XmlElement("JRG2", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML JRG2
        {
            get { return new Link_GML(Dzialka.JRG2); }
            set { Dzialka.JRG2 = value.Link; }
        }
        /// <summary>
        /// Because XmlElement is placed on a list, each buffered link becomes its own
        /// punktGranicyDzialki element with no surrounding wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("punktGranicyDzialki", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public List<Link_GML> punkty
        {
            get { return _punkty; }
        }
        [System.Xml.Serialization.XmlElement("lokalizacjaDzialki", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML lokalizacjaDzialki
        {
            get { return new Link_GML(Dzialka.lokalizacjaDzialki); }
            // As with JRG2, the setter reads value.Link without a null check.
            set { Dzialka.lokalizacjaDzialki = value.Link; }
        }
        [System.Xml.Serialization.XmlElement("adresy", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public List<Link_GML> adresy
        {
            get { return _adresy; }
        }
        #endregion
    }
}
