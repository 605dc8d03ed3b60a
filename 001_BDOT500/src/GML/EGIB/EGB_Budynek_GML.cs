/*
 * Exposes an EGB_Budynek model object to XmlSerializer. Scalar properties pass straight through
 * Budynek to the model, but the multi-valued fields are handled in two steps. The constructor
 * copies the dzialkaZabudowana and adresyBudynku links and the numerKW and dokumentWlasnosci
 * strings into private lists, and the XML is both written from those lists and filled into them.
 * Rebuild then copies the lists back into the model. Between deserialization and Rebuild, the
 * model's lists and this wrapper's lists differ. Areas travel as Area_GML wrappers and are left
 * out when null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
	public class EGB_Budynek_GML : EGB_OgolnyObiekt_GML
	{
		public EGB_Budynek_GML()
			: this(new EGB_Budynek())
		{
		}
		
		[XmlIgnore]
		private List<Link_GML> _dzialki = new List<Link_GML>();
		
		[XmlIgnore]
		private List<Link_GML> _adresy = new List<Link_GML>();
		
		public EGB_Budynek_GML(EGB_Budynek bu)
			: base(bu)
		{		
			// Field initializers run before this body, so all four lists already exist here,
			// including _numeryKW and _dokumentyWlasnosci, which are declared further down. Items
			// are copied only once, so later changes to the model's lists never reach the output.
			bu.dzialkaZabudowana.ForEach(dz => _dzialki.Add(new Link_GML(dz)));
			bu.adresyBudynku.ForEach(ad => _adresy.Add(new Link_GML(ad)));
			bu.numerKW.ForEach(kw => _numeryKW.Add(kw));
			bu.dokumentWlasnosci.ForEach(kw => _dokumentyWlasnosci.Add(kw));
	
		}
		
		[XmlIgnore]
		public EGB_Budynek Budynek => Original as EGB_Budynek;

		[XmlElement("idBudynku", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String idBudynku {
			get {
				return Budynek.idBudynku;
				
			}
			set {
				Budynek.idBudynku = value;
			}
		}
		
		[XmlElement("geometria", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public Geometry_Container_GML geometria {
			get {
				return new Geometry_Container_GML(Budynek.geometria);
				
			}
			set {
				Budynek.geometria = value.Original;
			}
		}	

		[XmlElement("rodzajWgKST", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String rodzajWgKST {
			get {
				return Budynek.rodzajWgKST.NaZnak();
				
			}
			set {
				Budynek.rodzajWgKST = RodzajWgKSTExtensions.ZZnaku(value);
			}
		}

		[XmlElement("liczbaKondygnacjiNadziemnych", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public int liczbaKondygnacjiNadziemnych {
			get {
				return Budynek.liczbaKondygnacjiNadziemnych;
				
			}
			set {
				Budynek.liczbaKondygnacjiNadziemnych = value;
			}
		}
	
		[XmlElement("liczbaKondygnacjiPodziemnych", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public int liczbaKondygnacjiPodziemnych {
			get {
				return Budynek.liczbaKondygnacjiPodziemnych;
				
			}
			set {
				Budynek.liczbaKondygnacjiPodziemnych = value;
			}
		}

		[XmlElement("powZabudowy", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public Area_GML powZabudowy {
			get {
				return new Area_GML(Budynek.powZabudowy);
				
			}
			set {
				// Only the area value inside the wrapper is kept; when the model area is null,
				// ShouldSerializepowZabudowy omits the element.
				Budynek.powZabudowy = value.area;
			}
		}
		public bool ShouldSerializepowZabudowy() {
			return 	Budynek.powZabudowy != null;
		}

		[XmlElement("lacznaPowUzytkowaLokaliWyodrebnionych", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public Area_GML lacznaPowUzytkowaLokaliWyodrebnionych {
			get {
				return new Area_GML(Budynek.lacznaPowUzytkowaLokaliWyodrebnionych);
				
			}
			set {
				Budynek.lacznaPowUzytkowaLokaliWyodrebnionych = value.area;
			}
		}
		public bool ShouldSerializelacznaPowUzytkowaLokaliWyodrebnionych() {
			return 	Budynek.lacznaPowUzytkowaLokaliWyodrebnionych != null;
		}

		[XmlElement("lacznaPowUzytkowaLokaliNiewyodrebnionych", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public Area_GML lacznaPowUzytkowaLokaliNiewyodrebnionych {
			get {
				return new Area_GML(Budynek.lacznaPowUzytkowaLokaliNiewyodrebnionych);
				
			}
			set {
				Budynek.lacznaPowUzytkowaLokaliNiewyodrebnionych = value.area;
			}
		}
		public bool ShouldSerializelacznaPowUzytkowaLokaliNiewyodrebnionych() {
			return 	Budynek.lacznaPowUzytkowaLokaliNiewyodrebnionych != null;
		}	

		[XmlElement("lacznaPowUzytkowaPomieszczenPrzynaleznych", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public Area_GML lacznaPowUzytkowaPomieszczenPrzynaleznych {
			get {
				return new Area_GML(Budynek.lacznaPowUzytkowaPomieszczenPrzynaleznych);
				
			}
			set {
				Budynek.lacznaPowUzytkowaPomieszczenPrzynaleznych = value.area;
			}
		}
		public bool ShouldSerializelacznaPowUzytkowaPomieszczenPrzynaleznych() {
			return 	Budynek.lacznaPowUzytkowaPomieszczenPrzynaleznych != null;
		}	

		[XmlElement("dodatkoweInformacje", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String dodatkoweInformacje {
			get {
				return Budynek.dodatkoweInformacje;
				
			}
			set {
				Budynek.dodatkoweInformacje = value;
			}
		}
		public bool ShouldSerializedodatkoweInformacje() {
			return 	!String.IsNullOrEmpty(Budynek.dodatkoweInformacje);
		}		

		/// <summary>
		/// Must run after deserialization: XmlSerializer fills the private lists, and only this
		/// method copies them into the model. It appends with Add and never clears, so calling it
		/// twice, or on a wrapper built from an already populated model, puts every entry in twice.
		/// </summary>
		public override void Rebuild() {
			_dzialki.ForEach(x => Budynek.dzialkaZabudowana.Add(x.Link));
			_adresy.ForEach(x => Budynek.adresyBudynku.Add(x.Link));
			_numeryKW.ForEach(x => Budynek.numerKW.Add(x));
			_dokumentyWlasnosci.ForEach(x => Budynek.dokumentWlasnosci.Add(x));
		}
		
		/// <summary>
		/// Getter only: XmlSerializer adds each dzialkaZabudowana element to the list returned
		/// here, which is how deserialized links reach _dzialki.
		/// </summary>
		[XmlElement("dzialkaZabudowana", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public List<Link_GML> dzialkaZabudowana {
			get {
				return _dzialki;
			}
		}	
		
		[XmlElement("adresBudynku", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public List<Link_GML> adresBudynku {
			get {
				return _adresy;
			}
		}	
		
		[XmlIgnore]
		List<String> _numeryKW = new List<String>();
		
		[XmlElement("numerKW", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public List<String> numerKW{
			get{
			return _numeryKW;
			}
		}
		
		[XmlIgnore]
		List<String> _dokumentyWlasnosci = new List<String>();
		
		[XmlElement("dokumentWlasnosci", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public List<String> dokumentWlasnosci{
			get{
				return _dokumentyWlasnosci;
			}
		}
		
		/// <summary>
		/// Tests the model's list for null, while the dokumentWlasnosci elements actually written
		/// come from _dokumentyWlasnosci; an empty list writes no elements.
		/// </summary>
		public bool ShouldSerializedokumentWlasnosci() {
			return 	Budynek.dokumentWlasnosci != null;
		}
	}
}
