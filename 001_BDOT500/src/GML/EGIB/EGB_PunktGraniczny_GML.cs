/*
 * XML-serializable view over an EGB_PunktGraniczny held as Original by the base class; every
 * property reads from and writes straight into that model object, so there is no second copy to
 * keep in step. Enum-typed model fields are exposed as strings holding the numeric value on output
 * and parsed back with Enum.TryParse on input. The parameterless constructor, which XmlSerializer
 * uses, wraps a fresh model object that the setters then fill.
 */
using System;
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.Geometry;
namespace BDOT500.GML.EGIB
{
    public class EGB_PunktGraniczny_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_PunktGraniczny_GML() : this(new EGB_PunktGraniczny())
        {

        }
        public EGB_PunktGraniczny_GML(EGB_PunktGraniczny pg) : base(pg)
        {

        }

        [XmlIgnore]
        public EGB_PunktGraniczny Punkt
        {
            get { return Original as EGB_PunktGraniczny; }
        }
       #region artefakt
        
        [XmlElement("geometria", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public Geometry_Container_GML geometria
        {
            // Each read builds a new container over the model geometry, so edits to a returned
            // container reach the model only if assigned back through the setter.
            get
            {
                return new Geometry_Container_GML((Punkt.geometria));
            }
            set
            {
             // Stores the container's Original; a null value throws NullReferenceException here.
             Punkt.geometria =value.Original ;
            }
        }
       #endregion

        [XmlElement("idPunktu", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public string idPunktu
        {
            get { return Punkt.idPunktu; }
            set { Punkt.idPunktu = value; }
        }
        [XmlElement("sposobPozyskania", Namespace  = EGIB_Namespaces.EGIB_NSPACE)]        
        public string sposobPozyskania
        {
            // Written as the enum's numeric value, not its name; reading sposobPozyskania.Value
            // throws when the nullable is empty, so ShouldSerializesposobPozyskania leaves it out then.
            get { return ((int)Punkt.sposobPozyskania.Value).ToString(); }
            set
            {
                EGB_SposobPozyskania spPoz;
                // TryParse with ignoreCase accepts a member name or a numeric string such as "2",
                // so the numeric text the getter writes reads back to the same member; unparsable
                // text leaves the previous value in place.
                if (Enum.TryParse<EGB_SposobPozyskania>(value, true, out spPoz))
                    Punkt.sposobPozyskania = spPoz;
            }
        }
        public bool ShouldSerializesposobPozyskania() { return Punkt.sposobPozyskania.HasValue; }
        [XmlElement("spelnienieWarunkowDokl", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
        
        public string spelnienieWarunkowDokl
        {
            // This class defines no ShouldSerialize method for this element, so it is written on
            // each serialization.
            get { return ((int)(Punkt.spelnienieWarunkowDokladnosciowych)).ToString(); }
            set
            {
                EGB_SpelnienieWarunkowDokladnosciowych sp;
                if (Enum.TryParse(value,true,out sp))
                    Punkt.spelnienieWarunkowDokladnosciowych = sp;
            }
        }
        [XmlElement("rodzajStabilizacji", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
        
        public string rodzajStabilizacji
        {
            get { return ((int)Punkt.rodzajStabilizacji).ToString(); }
            set
            {
                EGB_KodStabilizacji ks;
                // Same rule as the other enum setters: numeric or name text is accepted, anything
                // else is ignored.
                if (Enum.TryParse<EGB_KodStabilizacji>(value, true, out ks))
                    Punkt.rodzajStabilizacji = ks;
            }
        }
        [XmlElement("oznWMaterialeZrodlowym", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
       
        public string oznWMaterialeZrodlowym
        {
            get { return Punkt.oznWMaterialeZrodlowym; }
            set { Punkt.oznWMaterialeZrodlowym = value; }
        }
        [XmlElement("numerOperatuTechnicznego", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
        
        public string numerOperatuTechnicznego
        {
            get { return Punkt.numerOperatuTechnicznego; }
            set { Punkt.numerOperatuTechnicznego = value; }
        }
        [XmlElement("dodatkoweInformacje", Namespace = EGIB_Namespaces.EGIB_NSPACE)]
      
        public string dodatkoweInformacje
        {
            get { return Punkt.dodatkoweInformacje; }
            set { Punkt.dodatkoweInformacje = value; }
        }
    }
}
