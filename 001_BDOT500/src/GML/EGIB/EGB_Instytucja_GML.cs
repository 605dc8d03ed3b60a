/*
 * Serializes an EGB_Instytucja model as GML elements, with each property forwarding to the model
 * reached through the base's Original. The optional elements (short name, regon, seat address) are
 * skipped by ShouldSerialize methods when the model has no value. Status is converted to and from
 * text by EGB_StatusPodmiotuEwidExtender. The czlonekZarzaduWspolnoty links go through the base's
 * ProjektujLinki on get and ZLinkow on set, which convert between the model's value and a Link_GML
 * array.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_Instytucja_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_Instytucja_GML(EGB_Instytucja o) : base(o)
        { }
        public EGB_Instytucja_GML() : this(new EGB_Instytucja())
        { }

        [System.Xml.Serialization.XmlIgnore]
        public EGB_Instytucja Instytucja
        {
            get { return this.Original as EGB_Instytucja; }
        }

        [System.Xml.Serialization.XmlElement("nazwaPelna", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string nazwaPelna
        {
            get
            {
                return Instytucja.nazwaPelna;
            }
            set
            {
                Instytucja.nazwaPelna = value;
            }
        }

        [System.Xml.Serialization.XmlElement("nazwaSkrocona", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string nazwaSkrocona
        {
            get
            {
                return Instytucja.nazwaSkrocona;
            }
            set
            {
                Instytucja.nazwaSkrocona = value;
            }
        }
        /// <summary>
        /// Returns false for both null and empty text, so an empty short name produces no element
        /// at all rather than an empty one.
        /// </summary>
        public bool ShouldSerializenazwaSkrocona()
        {
            return !String.IsNullOrEmpty(Instytucja.nazwaSkrocona);
        }

        [System.Xml.Serialization.XmlElement("regon", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string regon
        {
            get
            {
                return Instytucja.regon;
            }
            set
            {
                Instytucja.regon = value;
            }
        }
        /// <summary>
        /// Same rule for regon: null or empty text means the element is omitted.
        /// </summary>
        public bool ShouldSerializeregon()
        {
            return !String.IsNullOrEmpty(Instytucja.regon);
        }

        [System.Xml.Serialization.XmlElement("status", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string status
        {
            get
            {
                return EGB_StatusPodmiotuEwidExtender.ToString(Instytucja.status);
            }
            set
            {
                Instytucja.status = EGB_StatusPodmiotuEwidExtender.FromString(value);
            }
        }

        /// <summary>
        /// Because this property is an array, on read XmlSerializer gathers all
        /// czlonekZarzaduWspolnoty elements and assigns the finished array through the setter,
        /// rather than adding to a live list.
        /// </summary>
        [System.Xml.Serialization.XmlElement("czlonekZarzaduWspolnoty", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML[] czlonekZarzaduWspolnoty
        {
            get
            {
                return ProjektujLinki(Instytucja.czlonekZarzaduWspolnoty);
            }
            set
            {
                Instytucja.czlonekZarzaduWspolnoty = ZLinkow(value);
            }
        }
        /// <summary>
        /// Unlike most link properties here, both directions handle null. A missing model address
        /// reads as null, and a null value clears the model's address.
        /// </summary>
        [System.Xml.Serialization.XmlElement("adresSiedziby", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML adresSiedziby
        {
            get
            {
                if (Instytucja.adresSiedziby != null)
                    return new Link_GML(Instytucja.adresSiedziby);
                return null;
            }
            set
            {
                Instytucja.adresSiedziby = (value == null) ? null : value.Link;
            }
        }
        public bool ShouldSerializeadresSiedziby()
        {
            return Instytucja.adresSiedziby != null;
        }
    }
}
