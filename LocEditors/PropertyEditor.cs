using System;
using Localize.Net.Editors;

namespace Localize.Net.LocEditors
{
	// PLACEHOLDER: completed by the property editor work.
	public class PropertyEditor : IPropertyEditor
	{
		public event EventGetProperties GetProperties;
		public bool KnownType(Type objectType) { return false; }
		public object EditValue(string valueName, object dataValue) { return dataValue; }
	}
}
