/*
 * XML wrapper for EGB_UdzialWeWlasnosci built like EGB_UdzialWeWladaniu_GML: scalar properties
 * delegate to the model, and the two lists are wrapper snapshots filled by the constructor and
 * copied back by Rebuild after deserialization. Here the two fraction fields and the link are
 * optional in the model, so ShouldSerialize methods keep them out of the XML when absent.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GML.EGIB
{
    public class EGB_UdzialWeWlasnosci_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_UdzialWeWlasnosci_GML(EGB_UdzialWeWlasnosci udzial) : base(udzial)
        {
            udzial.przedmiotUdzialuWlasnosci.ForEach(jr => _przedmiot.Add(new EGB_JednostkaRejestrowa_GML(jr)));
            udzial.podmiotUdzialuWlasnosci.ForEach(p => _podmiot.Add(new EGB_Podmiot_GML(p)));
        }
        public EGB_UdzialWeWlasnosci_GML() : this(new EGB_UdzialWeWlasnosci()) { }

        [XmlIgnore]
        public EGB_UdzialWeWlasnosci Udzial
        {
            get { return Original as EGB_UdzialWeWlasnosci; }
        }
      
        [XmlElement("rodzajPrawa", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
        public string rodzajPrawa
        {
            get { return EGB_RodzajPrawaExtender.ToString(Udzial.rodzajPrawa); }
            set { Udzial.rodzajPrawa = EGB_RodzajPrawaExtender.FromString(value); }
        }
        
        [XmlElement("licznikUlamkaOkreslajacegoWartoscUdzialu", Namespace = EGIB_Namespaces.EGIB_NSPACE)]        
        public int licznikUlamkaOkreslajacegoWartoscUdzialu
        {
            // Reading .Value throws when the model field is null; XmlSerializer checks
            // ShouldSerializelicznikUlamkaOkreslajacegoWartoscUdzialu first and skips the getter
            // then.
            get { return Udzial.licznikUlamkaOkreslajacegoWartoscUdzialu.Value; }
            set { Udzial.licznikUlamkaOkreslajacegoWartoscUdzialu = value; }
        }

        public bool ShouldSerializelicznikUlamkaOkreslajacegoWartoscUdzialu()
        {
            return Udzial.licznikUlamkaOkreslajacegoWartoscUdzialu.HasValue;
        }

        [XmlElement("mianownikUlamkaOkreslajacegoWartoscUdzialu", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
        public int mianownikUlamkaOkreslajacegoWartoscUdzialu
        {
            // Guarded the same way by ShouldSerializemianownikUlamkaOkreslajacegoWartoscUdzialu.
            get { return Udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu.Value; }
            set { Udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu = value; }
        }
        public bool ShouldSerializemianownikUlamkaOkreslajacegoWartoscUdzialu()
        {
            return Udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu.HasValue;
        }
        [XmlIgnore]
        private List<EGB_JednostkaRejestrowa_GML> _przedmiot = new List<EGB_JednostkaRejestrowa_GML>();
        /// <summary>
        /// Get-only list: the serializer appends into this instance, and the model sees the items
        /// only after Rebuild.
        /// </summary>
        [XmlElement("przedmiotUdzialuWlasnosci", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
        public List<EGB_JednostkaRejestrowa_GML> przedmiotUdzialuWlasnosci
        {
            get { return _przedmiot; }
        }
        [XmlIgnore]
        private List<EGB_Podmiot_GML> _podmiot = new List<EGB_Podmiot_GML>();
        [XmlElement("podmiotUdzialuWlasnosci", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public List<EGB_Podmiot_GML> podmiotUdzialuWlasnosci
        {
            get { return _podmiot; }
        }
        [XmlElement("udzialWNieruchomosciWspolnej", Namespace = EGIB_Namespaces.EGIB_NSPACE)]

        public Link_GML udzialWNieruchomosciWspolnej {
            get {
                // Each read builds a new Link_GML around the model link, or null when there is
                // none; ShouldSerializeudzialWNieruchomosciWspolnej keeps an empty element out.
                if (Udzial.udzialWNieruchomosciWspolnej != null)
                    return new Link_GML(Udzial.udzialWNieruchomosciWspolnej);
                else
                    return null;
            }
            // Reads value.Link, so a null value throws NullReferenceException.
            set { Udzial.udzialWNieruchomosciWspolnej = value.Link; }
        }
        public bool ShouldSerializeudzialWNieruchomosciWspolnej()
        {
            return Udzial.udzialWNieruchomosciWspolnej != null;
        }
        /// <summary>
        /// Appends without clearing the model lists; calling it twice duplicates every entry.
        /// </summary>
        public override void Rebuild()
        {
            _przedmiot.ForEach(jr => Udzial.przedmiotUdzialuWlasnosci.Add(jr.jr));
            _podmiot.ForEach(p => Udzial.podmiotUdzialuWlasnosci.Add(p.podmiot));
        }
    }
}
