/*
 * Exposes one element of a List<Link> as a virtual, editable property chosen by index, so a
 * property grid can list links one by one under the category Powiązania. Reads and writes go
 * straight to the list given to the constructor, and the component argument the grid passes is
 * never used. An index outside the list reads as null and ignores writes, as does a value that is
 * not a Link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BDOT500.DataModel;

namespace BDOT500.GUI
{
	internal class LinkPropertyDescriptor : PropertyDescriptor
	{
		private List<Link> _lista;
		private int _index;

		public LinkPropertyDescriptor(List<Link> lista, int index)
			: base("Link_" + index, null) // nazwa fake-properties
		{
			_lista = lista;
			_index = index;
		}

		/// <summary>
		/// The index is zero-based but shown one-based, e.g. index 0 appears as Powiązanie [1].
		/// </summary>
		public override string DisplayName => $"Powiązanie [{_index + 1}]";

		public override string Description => $"Link do powiązanego obiektu {_index + 1}";

		public override Type ComponentType => typeof(List<Link>);

		public override bool IsReadOnly => false; // edytowalny

		public override Type PropertyType => typeof(Link);

		public override bool CanResetValue(object component) => false;

		public override object GetValue(object component)
		{
			if (_index >= 0 && _index < _lista.Count)
			{
				return _lista[_index];
			}

			return null;
		}
		public override void ResetValue(object component)
		{
			// nic nie robimy
		}
		public override void SetValue(object component, object value)
		{
			if (_index >= 0 && _index < _lista.Count && value is Link link)
			{
				_lista[_index] = link;
			}
		}
		public override bool ShouldSerializeValue(object component) => false;

		public override string Category => "Powiązania";

		public override TypeConverter Converter => new LinkConverter();
	}
}
