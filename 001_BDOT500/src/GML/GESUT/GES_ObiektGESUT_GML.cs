/*
 * Base for GESUT feature wrappers: each property reads and writes straight through to the wrapped
 * GES_ObiektGESUT, so the model object holds all state and deserialization fills it through the
 * setters. Nullable value-type fields are paired with ShouldSerialize methods, which XmlSerializer
 * finds by name and uses to leave an element out while the model value is null.
 */
using BDOT500.DataModel.GESUT;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    public abstract class GES_ObiektGESUT_GML : GES_OgolnyObiekt_GML
    {
        /// <summary>
        /// Original cast with as; every property below dereferences it, so the object passed to the
        /// constructor must be a GES_ObiektGESUT even though the parameter type allows any
        /// GES_OgolnyObiekt.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public GES_ObiektGESUT Obiekt { get { return Original as GES_ObiektGESUT; } }

        #region constructor

        public GES_ObiektGESUT_GML(GES_OgolnyObiekt feature) : base(feature)
        {
        }

        #endregion

        #region elements

        /// <cardinality>1..1</cardinality>
        [System.Xml.Serialization.XmlElement("status", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_Status status
        {
            get
            {
                return Obiekt.status;
            }
            set
            {
                Obiekt.status = value;
            }
        }
        /// <summary>
        /// Matched by name to a serialized member called dataPrzyjeciaDoZasobu; that element is
        /// skipped while the model date is null.
        /// </summary>
        public bool ShouldSerializedataPrzyjeciaDoZasobu()
        {
            return Obiekt.dataPrzyjeciaDoZasobu != null;
        }


        /// <cardinality>0..1</cardinality>
        [System.Xml.Serialization.XmlElement("eksploatacja", Namespace = GESUTNamespaces.GES_NSPACE)]
        public GES_Eksploatacja? eksploatacja
        {
            get
            {
                return Obiekt.eksploatacja;
            }
            set
            {
                Obiekt.eksploatacja = value;
            }
        }
        public bool ShouldSerializeeksploatacja()
        {
            return Obiekt.eksploatacja != null;
        }


        /// <cardinality>0..1</cardinality>
        [System.Xml.Serialization.XmlElement("wladajacy", Namespace = GESUTNamespaces.GES_NSPACE)]
        public string wladajacy
        {
            // No ShouldSerialize is needed: XmlSerializer writes no element for a null string,
            // which gives the 0..1 cardinality.
            get
            {
                return Obiekt.wladajacy;
            }
            set
            {
                Obiekt.wladajacy = value;
            }
        }


        /// <cardinality>0..1</cardinality>
        [System.Xml.Serialization.XmlElement("idBranzowy", Namespace = GESUTNamespaces.GES_NSPACE)]
        public string idBranzowy
        {
            get
            {
                return Obiekt.idBranzowy;
            }
            set
            {
                Obiekt.idBranzowy = value;
            }
        }


        /// <cardinality>0..1</cardinality>
        [System.Xml.Serialization.XmlElement("informacjaDodatkowa", Namespace = GESUTNamespaces.GES_NSPACE)]
        public string info
        {
            // The C# name info differs from the element name; only the XmlElement name reaches the
            // XML.
            get
            {
                return Obiekt.informacjaDodatkowa;
            }
            set
            {
                Obiekt.informacjaDodatkowa = value;
            }
        }

        /// <cardinality>0..*</cardinality>
        [System.Xml.Serialization.XmlElement("rzednaObiektu", Namespace = GESUTNamespaces.GES_NSPACE)]
        public List<GES_Rzedna> rzednaObiektu
        {
            // Each item becomes its own rzednaObiektu element with no wrapper; on read the
            // serializer adds items to the list this getter returns, the model's own list, or sets
            // a new list if that is null.
            get
            {
                return Obiekt.rzednaObiektu;
            }
            set
            {
                Obiekt.rzednaObiektu = value;
            }
        }


        #endregion


    }
}
