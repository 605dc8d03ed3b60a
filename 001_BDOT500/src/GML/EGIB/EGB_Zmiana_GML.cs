/*
 * XML wrapper for an EGB_Zmiana record, keeping the model in the Zmiana property and exposing its
 * fields as strings, identifier wrappers and link arrays. The gml:id attribute is derived from
 * idIIP on output and discarded on input, so identity comes from the idIIP element. Dates are
 * formatted by GML_DateFormat when written and parsed with DateTime.Parse when read. The two link
 * arrays are rebuilt on each read and replace the model lists wholesale on each write.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_Zmiana_GML : FeatureBase_GML
    {
        /// <summary>
        /// Keeps the given model by reference; every setter below writes into it.
        /// </summary>
        public EGB_Zmiana_GML(EGB_Zmiana zm)
        {
            Zmiana = zm;
        }
        public EGB_Zmiana_GML() : this(new EGB_Zmiana())
        {

        }
        
       
        [XmlIgnore]
        public EGB_Zmiana Zmiana
        {
            get;private set;
        }
        [XmlAttribute("id", Form = XmlSchemaForm.Qualified, Namespace = EGIB_Namespaces.GML_NSPACE)]
       
        public string id
        {
            // The setter ignores its input, so the attribute always reflects Zmiana.idIIP, which
            // must be non-null before serializing.
            get { return Zmiana.idIIP.ToString(); }
            set { }
        }
        [XmlElement("idIIP", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
        
        public EGB_idIIP_GML LocalID
        {
            get { return new EGB_idIIP_GML(Zmiana.idIIP); }
            // Takes the identifier held by the wrapper; if it is not an EGB_IdentyfikatorIIP the
            // as cast yields null and idIIP is cleared.
            set { Zmiana.idIIP = value.Original.id as EGB_IdentyfikatorIIP; }
        }
        [XmlElement("startObiekt", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
        
        public string startObiekt
        {
            get { return GML_DateFormat.Format(Zmiana.startObiekt); }
            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // parse.
            set { Zmiana.startObiekt = DateTime.Parse(value); }
        }
        [XmlElement("koniecObiekt", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public string koniecObiekt
        {
            get { return GML_DateFormat.Format(Zmiana.koniecObiekt); }
            set { Zmiana.koniecObiekt = DateTime.Parse(value); }
        }
        [XmlElement("dataAkceptacjiZmiany", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public string dataAkceptacjiZmiany
        {
            get { return GML_DateFormat.Format(Zmiana.dataAkceptacjiZmiany); }
            set { Zmiana.dataAkceptacjiZmiany = DateTime.Parse(value); }
        }
        [XmlElement("dataPrzyjeciaZgloszeniaZmiany", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public string dataPrzyjeciaZgloszeniaZmiany
        {
            get { return GML_DateFormat.Format(Zmiana.dataPrzyjeciaZgloszeniaZmiany); }
            set { Zmiana.dataPrzyjeciaZgloszeniaZmiany = DateTime.Parse(value); }
        }
        [XmlElement("nrZmiany", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
     
        public string nrZmiany
        {
            get { return Zmiana.nrZmiany; }
            set { Zmiana.nrZmiany = value; }
        }
        [XmlElement("opisZmiany", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public string opisZmiany
        {
            get { return Zmiana.opisZmiany; }
            set { Zmiana.opisZmiany = value; }
        }
        [XmlElement("operatTechniczny1", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public Link_GML[] operatTechniczny1
        {
            get
            {
                // A null model list gives an empty array, so no operatTechniczny1 elements are
                // written; null entries are skipped.
                if (Zmiana.operat1 == null)
                    return new Link_GML[] { };
                else
                {
                    List<Link_GML> res = new List<Link_GML>();
                    foreach (var o in Zmiana.operat1)
                    {
                        if (o != null)
                            res.Add(new Link_GML(o));
                    }
                    return res.ToArray();
                }
            }
            set
            {
                // The model list is replaced even when value is null, leaving it empty; null
                // entries are dropped.
                List<Link> res = new List<Link>();
                if (value != null)
                {
                    foreach (var v in value)
                    {
                        if(v != null)
                        res.Add(v.Link);
                    }
                }
                Zmiana.operat1 = res;
            }
        }
        [XmlElement("dokument1", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
        public Link_GML[] dokument1 {
            get {
            if (Zmiana.dokument1 == null)
                    return new Link_GML[] { };
                else
                {
                List<Link_GML> res = new List<Link_GML>();
                    foreach (var o in Zmiana.dokument1)
                    {
                        // Only documents with an idIIP become links, each built from
                        // idIIP.ToString() with the fixed type name EGB_Dokument.
                        if (o!=null && o.idIIP != null)
                        res.Add(new Link_GML(new Link(o.idIIP.ToString(),"EGB_Dokument",false)));
                    }
                return res.ToArray();
                }
            }
            set {
                // Each non-empty link becomes a new EGB_Dokument carrying only an idIIP built from
                // the link text, so other document data is not restored; the model list is
                // replaced even when value is null.
                EGB_Dokumenty red = new EGB_Dokumenty();
                if (value != null)
                {
                    foreach (Link_GML l in value)
                    {
                        if (l != null && !string.IsNullOrEmpty(l.link))
                            red.Add(new EGB_Dokument { idIIP = new EGB_IdentyfikatorIIP(l.link) });
                    }
                }
                Zmiana.dokument1 = red;
            }
        }
    }
}
