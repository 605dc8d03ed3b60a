/*
 * Serializes a transport feature by forwarding its geometry, object kind, optional surface type,
 * position and direction polyline to the wrapped object. Enum values are written as code strings
 * via NaZnak and parsed with ZZnaku. The position is the exception and travels as its integer enum
 * value.
 */
using System;
using System.Xml.Serialization;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;

namespace BDOT500.GML
{
    public class OT_Komunikacja_GML : OT_ObiektBDOT500_GML
    {
        /// <summary>
        /// Deserialization starts from a placeholder of kind innyObiektKomunikacyjny with no
        /// geometry; the cast on null selects the constructor overload that takes a GeometryBase.
        /// </summary>
        public OT_Komunikacja_GML() : base(new OT_Komunikacja(OT_RodzajKomunikacja.innyObiektKomunikacyjny, (GeometryBase)null)) { }
        public OT_Komunikacja_GML(OT_Komunikacja original) : base(original) { }
        [XmlIgnore]
        public OT_Komunikacja komunikacja { get { return Original as OT_Komunikacja; } }

        [XmlElement("geometria", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public Geometry_Container_GML geometria { get { return new Geometry_Container_GML(komunikacja.geometria); } set { komunikacja.geometria = value.Original; } }
        [XmlElement("rodzajObiektu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string rodzajObiektu { get { return OT_RodzajKomunikacjaExtensions.NaZnak(komunikacja.rodzajObiektu); } set { komunikacja.rodzajObiektu = OT_RodzajKomunikacjaExtensions.ZZnaku(value); } }
        [XmlElement("rodzajNawierzchni", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public string rodzajNawierzchni { get { return OT_RodzajNawierzchniExtensions.NaZnak(komunikacja.rodzajNawierzchni); } set { komunikacja.rodzajNawierzchni = OT_RodzajNawierzchniExtensions.ZZnaku(value); } }
        public bool ShouldSerializerodzajNawierzchni(){ return komunikacja.rodzajNawierzchni.HasValue; }
        /// <summary>
        /// Reads 0 when no position is set, but the element is then suppressed. On write, an
        /// integer outside the enum, such as 99, clears the position, so it is dropped on the next
        /// serialization.
        /// </summary>
        [XmlElement("polozenie", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public int polozenie { get { if(!komunikacja.polozenie.HasValue) return 0; return (int)komunikacja.polozenie.Value; } set { if(Enum.IsDefined(typeof(OT_PolozenieCiaguKomunikacyjnego), value)) komunikacja.polozenie = (OT_PolozenieCiaguKomunikacyjnego)value; else komunikacja.polozenie = null; } }
        public bool ShouldSerializepolozenie(){ return komunikacja.polozenie.HasValue; }
        [XmlElement("poliliniaKierunkowa", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public Geometry_Container_GML poliliniaKierunkowa { get { return new Geometry_Container_GML(komunikacja.poliliniaKierunkowa); } set { komunikacja.poliliniaKierunkowa = value.Original; } }
        /// <summary>
        /// Written only when a direction polyline exists.
        /// </summary>
        public bool ShouldSerializepoliliniaKierunkowa(){ return komunikacja.poliliniaKierunkowa != null; }

    }
}
