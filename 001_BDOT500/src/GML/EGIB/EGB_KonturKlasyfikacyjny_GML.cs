/*
 * Serializes an EGB_KonturKlasyfikacyjny model as GML: geometry, contour identifier, OZU and OZK
 * codes and a location link. Each property forwards to the model through the typed property below.
 * OZU goes through NaZnak and ZZnaku, while OZK goes through the enum name and a case-insensitive
 * Enum.TryParse. Unlike in EGB_Klasouzytek_GML, neither code has a ShouldSerialize method, so both
 * are always written.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.Geometry;
using System;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_KonturKlasyfikacyjny_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_KonturKlasyfikacyjny_GML() : this(new EGB_KonturKlasyfikacyjny()) { }
        public EGB_KonturKlasyfikacyjny_GML(EGB_KonturKlasyfikacyjny oe) : base(oe)
        { }

        /// <summary>
        /// Typed view of the base's Original as EGB_KonturKlasyfikacyjny. Every property below
        /// reads and writes through it, and all of them throw if the cast yields null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public EGB_KonturKlasyfikacyjny KonturUzytkuGruntowego
        {
            get { return this.Original as EGB_KonturKlasyfikacyjny; }
        }
        [System.Xml.Serialization.XmlElement("geometria", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Geometry_Container_GML geometria
        {
            get
            {
                return new Geometry_Container_GML(KonturUzytkuGruntowego.geometria);
            }
            set
            {
                KonturUzytkuGruntowego.geometria = value.Original;
            }
        }
        [System.Xml.Serialization.XmlElement("idKonturu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string idKonturu
        {
            get
            {
                return KonturUzytkuGruntowego.idKonturu;
            }
            set
            {
                KonturUzytkuGruntowego.idKonturu = value;
            }
        }
        [System.Xml.Serialization.XmlElement("OZU", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string OZU
        {
            get
            {
                return KonturUzytkuGruntowego.ozu.NaZnak();
            }
            set
            {
                KonturUzytkuGruntowego.ozu = EGB_OZUExtensions.ZZnaku(value);
            }
        }
        /// <summary>
        /// The value is written as the enum member name. Text that does not parse, including null
        /// or empty text, leaves the model's ozk unchanged, so reading XML cannot clear it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OZK", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string OZK
        {
            get
            {
                return KonturUzytkuGruntowego.ozk.ToString();
            }
            set
            {
                EGB_OZK ozk;
                if (Enum.TryParse(value, true, out ozk))
                    KonturUzytkuGruntowego.ozk = ozk;
            }
        }
        /// <summary>
        /// The setter reads value.Link without a null check.
        /// </summary>
        [System.Xml.Serialization.XmlElement("lokalizacjaKonturu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML lokalizacjaKonturu
        {
            get
            {
                return new Link_GML(KonturUzytkuGruntowego.lokalizacjaKonturu);
            }
            set
            {
                KonturUzytkuGruntowego.lokalizacjaKonturu = value.Link;
            }
        }
    }
}
