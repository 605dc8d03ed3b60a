/*
 * Exposes an EGB_AdresNieruchomosci model object to XmlSerializer as elements in the
 * ewidencjaGruntowIBudynkow:1.0 namespace. Every property passes straight through Adres to the
 * wrapped object, so serializing reads the model and deserializing writes into it, with no copy
 * held here. The paired ShouldSerialize methods tell XmlSerializer to leave an element out when
 * its string is null or empty, or when there is no geometry. The parameterless constructor wraps a
 * new, empty address so that deserialization has a target for the setters.
 */
using BDOT500.DataModel.EGIB;
using BDOT500.GML.Geometry;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
	public class EGB_AdresNieruchomosci_GML : EGB_OgolnyObiekt_GML
	{
		public EGB_AdresNieruchomosci_GML(EGB_AdresNieruchomosci a)
			: base(a)
		{
		}

		public EGB_AdresNieruchomosci_GML()
			: this(new EGB_AdresNieruchomosci())
		{
		}

		/// <summary>
		/// Casts the object handed to the base constructor; because the cast uses "as", an Original
		/// of another type yields null here instead of throwing at this point.
		/// </summary>
		[XmlIgnore]
		public EGB_AdresNieruchomosci Adres => Original as EGB_AdresNieruchomosci;

		[XmlElement("nazwaMiejscowosci", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String nazwaMiejscowosci {
			get {
				return Adres.nazwaMiejscowosci;
				
			}
			set {
				Adres.nazwaMiejscowosci = value;
			}
		}
		/// <summary>
		/// XmlSerializer calls ShouldSerialize plus the property name before writing that property,
		/// and both null and "" return false here, so an empty name produces no element at all.
		/// </summary>
		public bool ShouldSerializenazwaMiejscowosci() {
			return !String.IsNullOrEmpty(Adres.nazwaMiejscowosci);
		}
		[XmlElement("idMiejscowosci", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String idMiejscowosci {
			get {
				return Adres.idMiejscowosci;
				
			}
			set {
				Adres.idMiejscowosci = value;
			}
		}
		public bool ShouldSerializeidMiejscowosci() {
			return !String.IsNullOrEmpty(Adres.idMiejscowosci);
		}
		
		[XmlElement("nazwaUlicy", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String nazwaUlicy {
			get {
				return Adres.nazwaUlicy;
				
			}
			set {
				Adres.nazwaUlicy = value;
			}
		}
		public bool ShouldSerializenazwaUlicy() {
			return !String.IsNullOrEmpty(Adres.nazwaUlicy);
		}
		[XmlElement("idNazwyUlicy", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String idNazwyUlicy {
			get {
				return Adres.idNazwyUlicy;
				
			}
			set {
				Adres.idNazwyUlicy = value;
			}
		}
		public bool ShouldSerializeidNazwyUlicy() {
			return !String.IsNullOrEmpty(Adres.idNazwyUlicy);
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
		
		[XmlElement("geometria", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public Geometry_Container_GML geometria {
			get {
				return new Geometry_Container_GML(Adres.geometria);
				
			}
			set {
				// Only a point is kept: the as-cast turns any other geometry type into null, and
				// ShouldSerializegeometria then omits the element on the next write.
				Adres.geometria = value.Original as DataModel.Geometry.Point;
			}
		}
		public bool ShouldSerializegeometria() {
			return 	Adres.geometria != null;
		}
		
	}
}
