using System;
using System.Reflection;

namespace Localize.Net.Editors
{
	/// <summary>
	/// Asks the opened resource for the value of a property, to be set on obj through propInfo.
	/// </summary>
	public delegate void EventGetProperties(string propertyName, PropertyInfo propInfo, object obj);

	/// <summary>
	/// Edits resource values of the types it knows.
	/// </summary>
	public interface IPropertyEditor
	{
		event EventGetProperties GetProperties;

		/// <summary>
		/// True when the editor can edit values of the type.
		/// </summary>
		bool KnownType(Type objectType);

		/// <summary>
		/// Lets the user edit the value named valueName; returns the edited value, or dataValue
		/// when the edit is cancelled.
		/// </summary>
		object EditValue(string valueName, object dataValue);
	}
}
