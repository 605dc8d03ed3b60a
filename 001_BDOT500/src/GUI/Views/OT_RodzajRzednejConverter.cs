/*
 * Shows the two OT_RodzajRzednej values as Polish labels in a property grid. Unlisted values fall
 * back to their member name, while Get throws for them. With no ConvertFrom override, text is
 * turned back into a value only by EnumConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using BDOT500.DataModel;

namespace BDOT500.GUI.Views {
	public class OT_RodzajRzednejConverter : EnumConverter {
		public OT_RodzajRzednejConverter(Type type) : base(type) { }

		internal static string Get(OT_RodzajRzednej rodzaj) {
			return descriptions[rodzaj];
		}
		private static Dictionary<OT_RodzajRzednej, string> descriptions = new Dictionary<OT_RodzajRzednej, string>() {
			{OT_RodzajRzednej.rzednaNaturalna, "Rzędna naturalna" },
			{OT_RodzajRzednej.rzednaSztuczna, "Rzędna sztuczna" }
		};

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if (destinationType == typeof(string))
				if (value is OT_RodzajRzednej rodzaj) {
					if (!descriptions.ContainsKey(rodzaj))
						return rodzaj.ToString();
					return descriptions[rodzaj];
				}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
