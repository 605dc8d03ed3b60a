/*
 * Shows a street or square in a property grid. Name, town and TERYT are editable and are pushed
 * back through Update, while the object type has only a getter and stays read-only.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BDOT500.DataModel;
using BDOT500.DataModel.PRG;
using BDOT500.GUI.Views;

namespace BDOT500.GUI.PRG
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PRG_UlicaPlacWrapper : PRG_WrapperBase
	{
		private PRG_UlicaPlac ulica => Feature as PRG_UlicaPlac;

		public PRG_UlicaPlacWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

		[Category("Ulica/Plac")]
		[DisplayName("Typ")]
		public PRG_TypUlicyPlacu Typ => ulica.typObiektu;

		[Category("Ulica/Plac")]
		[DisplayName("Nazwa")]
		public string Nazwa { get => ulica.nazwaUlicy; set { ulica.nazwaUlicy = value; Update(ulica); } }

		[Category("Ulica/Plac")]
		[DisplayName("Miejscowość")]
		public string Miejscowosc { get => ulica.nazwaMiejscowosci; set { ulica.nazwaMiejscowosci = value; Update(ulica); } }

		/// <summary>
		/// TERYT here reads and writes the town identifier idMiejscowosci.
		/// </summary>
		[Category("Ulica/Plac")]
		[DisplayName("TERYT")]
		public string Teryt { get => ulica.idMiejscowosci; set { ulica.idMiejscowosci = value; Update(ulica); } }

		public override string GetDisplayName()
		{
			// An empty or null town gives the street name alone, e.g. Lipowa; otherwise it gives
			// Lipowa, Wola.
			return string.IsNullOrEmpty(ulica.nazwaMiejscowosci) ? ulica.nazwaUlicy : $"{ulica.nazwaUlicy}, {ulica.nazwaMiejscowosci}";
		}

		public override string GetDescription()
		{
			// Adds idNazwyUlicy, which no property here lets the user edit.
			return $"Ulica/Plac: {ulica.nazwaUlicy} ({ulica.idNazwyUlicy})";
		}

		public override string ToString()
		{
			return GetDisplayName();
		}

		[Browsable(false)]
		public override string Category => "Krajowa Integracja Numeracji Adresowej";
	}
}
