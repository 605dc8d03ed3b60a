/*
 * Lets a property grid show a Link as one line of text and still expand it into its members.
 * Conversion to string is handled here, and every other case falls back to
 * ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using BDOT500.DataModel;

namespace BDOT500.GUI {
	public class LinkConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is Link link)
			{
				var parts = new System.Collections.Generic.List<string>();
				if (!string.IsNullOrEmpty(link.href))
					parts.Add("href: " + link.href);
				if (!string.IsNullOrEmpty(link.type))
					parts.Add("type: " + link.type);
				string ownsText = "owns:";
				if (link.owns)
					ownsText += "true";
				else
					ownsText += "false";
				parts.Add(ownsText);

				// The text returned is href alone, which is null or empty when the link has none.
				return link.href;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
