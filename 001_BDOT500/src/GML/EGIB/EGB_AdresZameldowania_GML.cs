/*
 * Exposes an EGB_AdresZameldowania model object to XmlSerializer as six string elements in the
 * ewidencjaGruntowIBudynkow:1.0 namespace, with the same shape as EGB_AdresStalegoPobytu_GML but
 * without eDoreczenie. Each property passes through Adres to the model, and each has a
 * ShouldSerialize check that drops null or empty values from the output. The parameterless
 * constructor wraps a new, empty address for deserialization.
 */
using BDOT500.DataModel.EGIB;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
	public class EGB_AdresZameldowania_GML : EGB_OgolnyObiekt_GML
	{
		public EGB_AdresZameldowania_GML(EGB_AdresZameldowania a)
			: base(a)
		{
		}
		public EGB_AdresZameldowania_GML()
			: this(new EGB_AdresZameldowania())
		{
		}
		
		[XmlIgnore]
		public EGB_AdresZameldowania Adres => Original as EGB_AdresZameldowania;
		
		[XmlElement("kraj", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String kraj {
			get {
				return Adres.kraj;
				
			}
			set {
				Adres.kraj = value;
			}
		}
		/// <summary>
		/// Returns false for both null and "", so neither produces an element and a round trip
		/// cannot tell the two apart.
		/// </summary>
		public bool ShouldSerializekraj() {
			return !String.IsNullOrEmpty(Adres.kraj);
		}

		[XmlElement("miejscowosc", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String miejscowosc {
			get {
				return Adres.miejscowosc;
				
			}
			set {
				Adres.miejscowosc = value;
			}
		}
		public bool ShouldSerializemiejscowosc() {
			return !String.IsNullOrEmpty(Adres.miejscowosc);
		}
		[XmlElement("kodPocztowy", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String kodPocztowy {
			get {
				return Adres.kodPocztowy;
				
			}
			set {
				Adres.kodPocztowy = value;
			}
		}
		public bool ShouldSerializekodPocztowy() {
			return !String.IsNullOrEmpty(Adres.kodPocztowy);
		}
	
		[XmlElement("ulica", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String ulica {
			get {
				return Adres.ulica;
				
			}
			set {
				Adres.ulica = value;
			}
		}
		public bool ShouldSerializeulica() {
			return !String.IsNullOrEmpty(Adres.ulica);
		}
		[XmlElement("numerPorzadkowy", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String numerPorzadkowy {
			get {
				return Adres.numerPorzadkowy;
				
			}
			set {
				Adres.numerPorzadkowy = value;
			}
		}
		public bool ShouldSerializenumerPorzadkowy() {
			return !String.IsNullOrEmpty(Adres.numerPorzadkowy);
		}
		[XmlElement("numerLokalu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String numerLokalu {
			get {
				return Adres.numerLokalu;
				
			}
			set {
				Adres.numerLokalu = value;
			}
		}
		public bool ShouldSerializenumerLokalu() {
			return !String.IsNullOrEmpty(Adres.numerLokalu);
		}
		
	}
}
