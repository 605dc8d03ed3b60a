/*
 * XML wrapper for EGB_UdzialWeWladaniu whose scalar properties write straight through to the
 * model, while its two lists are held as separate wrapper collections. The constructor copies the
 * model lists into wrappers for output; after XmlSerializer fills the wrapper lists through their
 * get-only properties, Rebuild must be called to copy the items back into the model.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GML.EGIB
{
    public class EGB_UdzialWeWladaniu_GML : EGB_OgolnyObiekt_GML
    {
        /// <summary>
        /// Wrapper lists are snapshots: items added to the model lists afterwards are not seen
        /// here.
        /// </summary>
        public EGB_UdzialWeWladaniu_GML(EGB_UdzialWeWladaniu udzial) : base (udzial)
        {
            udzial.przedmiotUdzialuWladania.ForEach(jr => _przedmiot.Add(new EGB_JednostkaRejestrowa_GML(jr)));
            udzial.podmiotUdzialuWeWladaniu.ForEach(p => _podmiot.Add(new EGB_Podmiot_GML(p)));
        }
        public EGB_UdzialWeWladaniu_GML() : this(new EGB_UdzialWeWladaniu()) { }

        [XmlIgnore]
        public EGB_UdzialWeWladaniu Udzial
        {
            get { return Original as EGB_UdzialWeWladaniu; }
        }

        [XmlElement("rodzajWladania", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
      
        public string rodzajWladania
        {
            // Both directions go through EGB_RodzajWladaniaExtender, so the XML text form is
            // defined there.
            get { return EGB_RodzajWladaniaExtender.ToString(Udzial.rodzajWladania); }
            set { Udzial.rodzajWladania = EGB_RodzajWladaniaExtender.FromString(value); }
        }
        [XmlElement("licznikUlamkaOkreslajacegoWartoscUdzialu", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public int licznikUlamkaOkreslajacegoWartoscUdzialu
        {
            get { return Udzial.licznikUlamkaOkreslajacegoWartoscUdzialu; }
            set { Udzial.licznikUlamkaOkreslajacegoWartoscUdzialu = value; }
        }
        [XmlElement("mianownikUlamkaOkreslajacegoWartoscUdzialu", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
      
        public int mianownikUlamkaOkreslajacegoWartoscUdzialu
        {
            get { return Udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu; }
            set { Udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu = value; }
        }
        [XmlIgnore]
        private List<EGB_JednostkaRejestrowa_GML> _przedmiot = new List<EGB_JednostkaRejestrowa_GML>();
        /// <summary>
        /// Get-only list: XmlSerializer adds deserialized items into this same instance rather than
        /// replacing it.
        /// </summary>
        [XmlElement("przedmiotUdzialuWladania", Namespace = EGIB_Namespaces.EGIB_NSPACE)]       
        public List<EGB_JednostkaRejestrowa_GML> przedmiotUdzialuWladania
        {
            get { return _przedmiot; }
        }
        [XmlIgnore]
        private List<EGB_Podmiot_GML> _podmiot = new List<EGB_Podmiot_GML>();
        [XmlElement("podmiotUdzialuWeWladaniu", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public List<EGB_Podmiot_GML> podmiotUdzialuWeWladaniu
        {
            get { return _podmiot; }
        }

        /// <summary>
        /// Appends to the model lists without clearing them, so a second call, or a call on a
        /// wrapper built from a populated model, duplicates entries.
        /// </summary>
        public override void Rebuild()
        {
            _przedmiot.ForEach(jr => Udzial.przedmiotUdzialuWladania.Add(jr.jr));
            _podmiot.ForEach(p => Udzial.podmiotUdzialuWeWladaniu.Add(p.podmiot));
        }
    }
}
