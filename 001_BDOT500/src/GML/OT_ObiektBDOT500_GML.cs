/*
 * Base for topographic features serialized to GML: it holds the domain object in Original and
 * projects the shared lifecycle fields onto namespaced elements. Most dates are carried as
 * strings, formatted with GML_DateFormat on write and parsed with DateTime.Parse on read. The
 * exception is koniecObiekt, which XmlSerializer handles as a nullable DateTime. The gml:id
 * attribute is derived from the local identifier.
 */
using BDOT500.DataModel;
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BDOT500.GML
{
    public abstract class OT_ObiektBDOT500_GML : FeatureBase_GML
    {
        [XmlIgnore]
        public OT_ObiektBDOT500 Original { get; set; }

        public OT_ObiektBDOT500_GML() : base() { }
        /// <summary>
        /// Original stays null when the feature is not an OT_ObiektBDOT500, and every property here
        /// then throws on access.
        /// </summary>
        public OT_ObiektBDOT500_GML(FeatureBase feature) : base() { if (feature is OT_ObiektBDOT500) { Original = feature as OT_ObiektBDOT500; } }

        [XmlElement("idIIP", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public OT_idIIP_GML LocalID { get { return new OT_idIIP_GML(Original.LocalID); } set { Original.LocalID = value.Original; } }
        [XmlElement("startObiekt", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string startObiekt { get { return GML_DateFormat.Format(Original.startObiekt); } set { Original.startObiekt = DateTime.Parse(value); } }
        [XmlElement("startWersjaObiekt", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string startWersjaObiekt { get { return GML_DateFormat.Format(Original.startWersjaObiekt); } set { Original.startWersjaObiekt = DateTime.Parse(value); } }
        [XmlElement("koniecWersjaObiekt", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string koniecWersjaObiekt { get { if(Original != null) return GML_DateFormat.Format(Original.koniecWersjaObiekt.Value); return null; } set { Original.koniecWersjaObiekt = DateTime.Parse(value); } }
        public bool ShouldSerializekoniecWersjaObiekt(){ return Original.koniecWersjaObiekt.HasValue; }
        [XmlElement("koniecObiekt", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public DateTime? koniecObiekt { get { return Original.koniecObiekt; } set { Original.koniecObiekt = value; } }
        public bool ShouldSerializekoniecObiekt(){ return koniecObiekt.HasValue; }
        [XmlElement("zrodlo", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string zrodlo { get { return OT_ZrodloExtensions.NaZnak(Original.zrodlo); } set { Original.zrodlo = OT_ZrodloExtensions.ZZnaku(value); } }
        [XmlElement("dataPrzyjeciaDoZasobu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string dataPrzyjeciaDoZasobu { get { if (Original != null) return GML_DateFormat.Format(Original.dataPrzyjeciaDoZasobu.Value); return null; } set { Original.dataPrzyjeciaDoZasobu = DateTime.Parse(value); } }
        public bool ShouldSerializedataPrzyjeciaDoZasobu(){ return Original.dataPrzyjeciaDoZasobu.HasValue; }
        [XmlElement("informacjaDodatkowa", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string info { get { return Original.info; } set { Original.info = value; } }
        [XmlElement("numerOperatu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string numerOperatu { get { return Original.numerOperatu; } set { Original.numerOperatu = value; } }

        [XmlAttribute("id", Form = XmlSchemaForm.Qualified, Namespace = "http://www.opengis.net/gml/3.2")]
        public string id { get { return LocalID.Original.ToString(); } set { } }
    }
}
