/*
 * Serves as the base for GESUT object wrappers, holding the data-model object as Original and
 * exposing its shared life-cycle fields as GML elements. Each property reads or writes the model
 * directly. Dates go out as strings built by GML_DateFormat and come back through DateTime.Parse,
 * which uses the current culture and throws on null or on text it cannot read. koniecObiekt
 * instead stays a DateTime? and is written by the serializer itself. Optional fields are left out
 * through ShouldSerialize methods or by returning null.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.GML.Geometry;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    public abstract class GES_OgolnyObiekt_GML : FeatureBase_GML
    {
        [XmlIgnore]
        public DataModel.GESUT.GES_OgolnyObiekt Original { get; set; }

        public GES_OgolnyObiekt_GML(GES_OgolnyObiekt obiekt)
        {
            this.Original = obiekt;
        }

        /// <summary>
        /// A new GES_idIIP_GML is built on each read, so only assigning back through the setter
        /// changes the model identifier.
        /// </summary>
        [XmlElement("idIIP", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public GES_idIIP_GML LocalID
        {
            get
            {
                return new GES_idIIP_GML(Original.idIIP);
            }
            set
            {
                this.Original.idIIP = value.Original;
            }
        }

        [XmlElement("startObiekt", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public string startObiekt
        {
            get
            {
                return GML_DateFormat.Format(this.Original.startObiekt);
            }
            set
            {
                this.Original.startObiekt = DateTime.Parse(value);
            }
        }

        [XmlElement("startWersjaObiekt", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public string startWersjaObiekt
        {
            get
            {
                return GML_DateFormat.Format(this.Original.startWersjaObiekt);
            }
            set
            {
                this.Original.startWersjaObiekt = DateTime.Parse(value);
            }
        }

        [XmlElement("koniecWersjaObiekt", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public string koniecWersjaObiekt
        {
            get
            {
                // Checks Original for null but still reads koniecWersjaObiekt.Value, which throws
                // when no end date is set. ShouldSerializekoniecWersjaObiekt keeps the serializer
                // from reading the property in that case.
                if (this.Original != null)
                    return GML_DateFormat.Format(this.Original.koniecWersjaObiekt.Value);
                else
                    return null;

            }
            set
            {
                this.Original.koniecWersjaObiekt = DateTime.Parse(value);
            }
        }
        public bool ShouldSerializekoniecWersjaObiekt()
        {
            return this.Original.koniecWersjaObiekt.HasValue;
        }

        [XmlElement("koniecObiekt", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public DateTime? koniecObiekt
        {
            get
            {
                return this.Original.koniecObiekt;
            }
            set
            {
                this.Original.koniecObiekt = value;
            }
        }
        /// <summary>
        /// Goes through the property rather than Original, so an end time is written only when one
        /// is set.
        /// </summary>
        public bool ShouldSerializekoniecObiekt()
        {
            return this.koniecObiekt != null;
        }

        [XmlElement("zrodlo", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public string zrodlo
        {
            get
            {
                // Written as the text code of the source enum; the setter maps the code back with
                // ZZnaku.
                return this.Original.zrodlo.NaZnak();
            }
            set
            {
                this.Original.zrodlo = GES_ZrodloExtensions.ZZnaku(value);
            }
        }

        [XmlElement("dataPrzyjeciaDoZasobu", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public string dataPrzyjeciaDoZasobu
        {
            get
            {
                // Returns null when Original is missing or holds no date. XmlSerializer writes no
                // element for a null string, so no ShouldSerialize method is needed.
                if (this.Original?.dataPrzyjeciaDoZasobu.HasValue != true)
                    return null;
                else
                    return GML_DateFormat.FormatDate(this.Original.dataPrzyjeciaDoZasobu.Value);
            }
            set
            {
                this.Original.dataPrzyjeciaDoZasobu = DateTime.Parse(value);
            }
        }

        [XmlElement("numerOperatu", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public string numerOperatu
        {
            get
            {
                return this.Original.numerOperatu;
            }
            set
            {
                this.Original.numerOperatu = value;
            }
        }
    }
}
