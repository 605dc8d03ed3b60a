/*
 * Shows OT_RodzajBudowli values in a property grid as Polish labels and turns those labels back
 * into values. One dictionary serves both directions. Values missing from it are displayed by
 * member name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using BDOT500.DataModel;

namespace BDOT500.GUI.Views {
	public class OT_RodzajBudowliConverter : EnumConverter {
		public OT_RodzajBudowliConverter(Type type) : base(type) { }

		/// <summary>
		/// Indexes the table directly, so a value with no entry throws KeyNotFoundException instead
		/// of falling back like ConvertTo.
		/// </summary>
		internal static string Get(OT_RodzajBudowli rodzaj) {
			return descriptions[rodzaj];
		}
        private static Dictionary<OT_RodzajBudowli, string> descriptions = new Dictionary<OT_RodzajBudowli, string>() {
			{ OT_RodzajBudowli.chlodniaKominowa , "Chłodnia/kominowa"},
			{ OT_RodzajBudowli.kominPrzemyslowy, "Komin przemysłowy"},
			{ OT_RodzajBudowli.wiezaCisnien , "Wieża ciśnień"},
			{ OT_RodzajBudowli.wiezaPrzeciwpozarowa, "Wieża przeciwpożarowa"},
			{ OT_RodzajBudowli.wiezaSzybuKopalnianego, "Wieża szybu kopalnianego"},
			{ OT_RodzajBudowli.wiezaWidokowa, "Wieża widokowa"},
			{ OT_RodzajBudowli.zbiornikSilos, "Zbiornik/silos"},
			{ OT_RodzajBudowli.wiata , "Wiata"},
			{ OT_RodzajBudowli.smietnik, "Śmietnik"},
			{ OT_RodzajBudowli.figuraKrzyz, "Figura/krzyż"},
			{ OT_RodzajBudowli.fontanna, "Fontanna"},
			{ OT_RodzajBudowli.pomnik , "Pomnik"},
			{ OT_RodzajBudowli.ruinaZabytkowa, "Ruina zabytkowa"},
			{ OT_RodzajBudowli.scianaOporowa, "Ściana oporowa"},
			{ OT_RodzajBudowli.podpora, "Podpora"},
			{ OT_RodzajBudowli.innaBudowla, "Inna budowla"},
		};

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if (destinationType == typeof(string))
				if (value is OT_RodzajBudowli rodzaj) {
					// For example, a member absent from the table, or a combination of members, is
					// shown by ToString.
					if (!descriptions.ContainsKey(rodzaj))
						return rodzaj.ToString();
					return descriptions[rodzaj];
				}
			// Conversion from strings is handled in ConvertFrom, which accepts these descriptions
			// as well as member names.
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			// The scan is linear and the comparison exact and case-sensitive: "Wiata" maps to
			// wiata, but "wiata " with a trailing space does not match.
			if (value is string text)
				foreach (KeyValuePair<OT_RodzajBudowli, string> pair in descriptions)
					if (pair.Value == text)
						return pair.Key;
			// Non-string input, and text that matches no label, goes to EnumConverter.
			return base.ConvertFrom(context, culture, value);
		}
	}
}
