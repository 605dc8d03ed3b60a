/*
 * Lets a property grid view and edit an address point. Each setter writes to the wrapped
 * PRG_AdresNieruchomosci and then calls Update with it. The label built by GetDisplayName also
 * serves as ToString and is used inside GetDescription.
 */
using BDOT500.DataModel;
using System.Collections.Generic;
using System.ComponentModel;
using BDOT500.DataModel.PRG;
using BDOT500.GUI.Views;
using BDOT500.DataModel.Geometry;

namespace BDOT500.GUI.PRG
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PRG_AdresNieruchomosciWrapper : PRG_WrapperBase
	{
		private PRG_AdresNieruchomosci adres => Feature as PRG_AdresNieruchomosci;

		public PRG_AdresNieruchomosciWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

		[Category("Adres")]
		[DisplayName("Miejscowość")]
		public string Miejscowosc { get => adres.nazwaMiejscowosci; set { adres.nazwaMiejscowosci = value; Update(adres); } }

		[Category("Adres")]
		[DisplayName("Ulica")]
		public string Ulica { get => adres.nazwaUlicy; set { adres.nazwaUlicy = value; Update(adres); } }

		[Category("Adres")]
		[DisplayName("Numer")]
		public string Numer { get => adres.numerPorzadkowy; set { adres.numerPorzadkowy = value; Update(adres); } }

		[Category("Adres")]
		[DisplayName("Kod pocztowy")]
		public string KodPocztowy { get => adres.kodPocztowy; set { adres.kodPocztowy = value; Update(adres); } }

		[Category("Adres")]
		[DisplayName("TERYT")]
		public string Teryt { get => adres.teryt; set { adres.teryt = value; Update(adres); } }

		/// <summary>
		/// Without a street, the label is the town then the number, e.g. Wola and 5 give Wola 5.
		/// With street Lipowa it becomes Lipowa 5, Wola. Null parts print as empty text.
		/// </summary>
		public override string GetDisplayName()
		{
			return string.IsNullOrEmpty(adres.nazwaUlicy) ? $"{adres.nazwaMiejscowosci} {adres.numerPorzadkowy}" :
				$"{adres.nazwaUlicy} {adres.numerPorzadkowy}, {adres.nazwaMiejscowosci}";
		}

		public override string GetDescription()
		{
			// Prefixes the same label, e.g. Adres: Lipowa 5, Wola.
			return $"Adres: {GetDisplayName()}";
		}

		public override string ToString()
		{
			return GetDisplayName();
		}

		[Browsable(false)]
		public override string Category => "Krajowa Integracja Numeracji Adresowej";
	}
}
