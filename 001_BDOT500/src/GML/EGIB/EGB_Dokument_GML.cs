/*
 * Exposes an EGB_Dokument model object to XmlSerializer as a feature with a gml:id attribute and
 * elements in the ewidencjaGruntowIBudynkow:1.0 namespace. The model is held in Dokument, and each
 * property converts values on the way through: dates via GML_DateFormat.Format on write and
 * DateTime.Parse on read, the document kind via EGB_RodzajDokumentuExtender, and attachments
 * between model documents and links that carry only their idIIP. ShouldSerialize methods drop
 * optional elements that are null or empty. idIIP, startObiekt, startWersjaObiekt and
 * rodzajDokumentu have no such method and are always written.
 */
using BDOT500.DataModel.EGIB;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;


namespace BDOT500.GML.EGIB
{
	public class EGB_Dokument_GML :  FeatureBase_GML
	{
		public EGB_Dokument_GML(EGB_Dokument doc)
		
		 {
			// Unlike the address and building wrappers, this class does not pass the model to a
			// base constructor; it keeps it in Dokument, which every property below reads and
			// writes.
			Dokument = doc;
		}
		
		public EGB_Dokument_GML()
			: this(new EGB_Dokument())
		{
		}
		
		[XmlIgnore]
		public EGB_Dokument Dokument {get;set;}
		
		/// <summary>
		/// The gml:id attribute comes from idIIP and its setter ignores the value, so it is written
		/// but not read back.
		/// </summary>
		[XmlAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.opengis.net/gml/3.2")]
		public string id {get { return this.Dokument.idIIP.ToString(); } set { } }
		
	
		
		[XmlElement("idIIP", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public EGB_idIIP_GML LocalID {
			get {
				return new EGB_idIIP_GML(Dokument.idIIP);
				
			}
			set {
				// Keeps only the identifier inside the wrapper's Original, cast with "as", so an
				// id of another type becomes null.
				Dokument.idIIP = value.Original.id as EGB_IdentyfikatorIIP;
			}
		}
		
		
		[XmlElement("startObiekt", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String startObiekt {
			get {
				return GML_DateFormat.Format(Dokument.startObiekt);
			}
			set {
				// DateTime.Parse uses the current culture and throws FormatException on text it
				// cannot read, including an empty element.
				Dokument.startObiekt = DateTime.Parse(value);
			}
		}
	
		[XmlElement("startWersjaObiekt", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String startWersjaObiekt {
			get {
				return GML_DateFormat.Format(Dokument.startWersjaObiekt);
			}
			set {
				Dokument.startWersjaObiekt = DateTime.Parse(value);
			}
		}
	
		[XmlElement("koniecObiekt", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String koniecObiekt {
			get {
				// Reads .Value, which throws when the date is null; when it is null,
				// ShouldSerializekoniecObiekt returns false, so the serializer does not write the
				// element.
				return GML_DateFormat.Format(Dokument.koniecObiekt.Value);
			}
			set {
				Dokument.koniecObiekt = DateTime.Parse(value);
			}
		}
		public bool ShouldSerializekoniecObiekt() {
			return Dokument.koniecObiekt != null ;
		}

		
		[XmlElement("tytul", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String tytul {
			get {
				return Dokument.tytul;
				
			}
			set {
				Dokument.tytul = value;
			}
		}
		public bool ShouldSerializetytul() {
			return 	!String.IsNullOrEmpty(Dokument.tytul);
		}
		
		[XmlElement("dataDokumentu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String dataDokumentu {
			get {
				return GML_DateFormat.Format(Dokument.dataDokumentu.Value);
				
			}
			set {
				// An empty or missing value clears the date instead of failing in DateTime.Parse,
				// so the element can be absent or empty on read.
				if(String.IsNullOrEmpty(value))
					Dokument.dataDokumentu = null;
				else
					Dokument.dataDokumentu = DateTime.Parse(value);
			}
		}
		public bool ShouldSerializedataDokumentu() {
			return 	Dokument.dataDokumentu != null ;
		}
		
		[XmlElement("nazwaTworcyDokumentu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String nazwaTworcyDokumentu {
			get {
				return Dokument.nazwaTworcyDokumentu;
				
			}
			set {
				// Stores "" for null, so this setter never makes the model field null; in both
				// cases ShouldSerialize leaves the element out.
				Dokument.nazwaTworcyDokumentu = String.IsNullOrEmpty(value) ? "" : value;
			}
		}
		public bool ShouldSerializenazwaTworcyDokumentu() {
			return 	!String.IsNullOrEmpty(Dokument.nazwaTworcyDokumentu);
		}

		[XmlElement("opisDokumentu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String opisDokumentu {
			get {
				return Dokument.opisDokumentu;
				
			}
			set {
				Dokument.opisDokumentu = value;
			}
		}
		public bool ShouldSerializeopisDokumentu() {
			return 	!String.IsNullOrEmpty(Dokument.opisDokumentu);
		}
		
		[XmlElement("rodzajDokumentu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String rodzajDokumentu {
			get {
				return EGB_RodzajDokumentuExtender.ToString(Dokument.rodzajDokumentu);
				
			}
			set {
				Dokument.rodzajDokumentu = EGB_RodzajDokumentuExtender.FromString(value);
			}
		}	
		
		[XmlElement("sygnaturaDokumentu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String sygnaturaDokumentu {
			get {
				return Dokument.sygnaturaDokumentu;
				
			}
			set {
				Dokument.sygnaturaDokumentu = value;
			}
		}
		public bool ShouldSerializesygnaturaDokumentu() {
			return 	!String.IsNullOrEmpty(Dokument.sygnaturaDokumentu);
		}	
		
		[XmlElement("oznKancelaryjneDokumentu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String oznKancelaryjneDokumentu {
			get {
				return Dokument.oznKancelaryjneDokumentu;
				
			}
			set {
				Dokument.oznKancelaryjneDokumentu = value;
			}
		}
		public bool ShouldSerializeoznKancelaryjneDokumentu() {
			return 	!String.IsNullOrEmpty(Dokument.oznKancelaryjneDokumentu);
		}
		[XmlElement("zasobSieciowy", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String zasobSieciowy {
			get {
				return Dokument.zasobSieciowy.resource;
				
			}
			set {
				// Writes into the existing zasobSieciowy object; nothing here creates one.
				Dokument.zasobSieciowy.resource = value;
			}
		}
		public bool ShouldSerializezasobSieciowy() {
			return 	Dokument.zasobSieciowy != null && !String.IsNullOrEmpty(Dokument.zasobSieciowy.resource);
		}
		
		[XmlElement("zalacznikDokumentu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public Link_GML[] zalaczniki
		{
			get
			{
				// Each attachment becomes a link built from its idIIP text with the type name
				// "EGB_Dokument"; null entries and entries without an idIIP are dropped, so three
				// attachments with one missing idIIP give two links.
				if(Dokument.zalaczniki == null)
					return new Link_GML[0];
				
				
				var list = new List<Link_GML>();				
				foreach (var zal in Dokument.zalaczniki)
				{
					if(zal == null || zal.idIIP == null)
						continue;
					
					list.Add(new Link_GML(new DataModel.Link(zal.idIIP.ToString(), "EGB_Dokument", false)));
				}
				
				return list.ToArray();
			}
			set
			{
				// Replaces the whole attachment collection: each non-empty link becomes a stub
				// EGB_Dokument that carries only an idIIP made from the link text, and a null
				// array leaves an empty collection.
				var docs = new EGB_Dokumenty();
				if(value != null)
				foreach(Link_GML z in value)
				{
					if(z == null)
						continue;
					if(String.IsNullOrEmpty(z.link))
						continue;
					
					var doc = new EGB_Dokument();
					doc.idIIP = new EGB_IdentyfikatorIIP(z.link);
				
					docs.Add(doc);
				}
				Dokument.zalaczniki = docs;
			}
		}
		public bool ShouldSerializezalaczniki() {
			// Omits the element both when the collection is null and when it is empty.
			return 	Dokument.zalaczniki != null && Dokument.zalaczniki.Count > 0;
		}
	}
}
