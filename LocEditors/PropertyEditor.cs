using System;
using System.Drawing;
using System.Windows.Forms;
using Localize.Net.Editors;

namespace Localize.Net.LocEditors
{
	/// <summary>
	/// The program's own property editor: edits the values a localized form keeps in its resources
	/// in a PropertyGrid dialog, where the grid's own type editors (colour, font, image) apply.
	/// </summary>
	public class PropertyEditor : IPropertyEditor
	{
		/// <summary>
		/// Types known besides enums; a type derived from one of them (Bitmap from Image) is known too.
		/// </summary>
		private static readonly Type[] knownTypes = new Type[] {
			typeof(bool), typeof(int),
			typeof(Size), typeof(SizeF), typeof(Point), typeof(Rectangle), typeof(Padding),
			typeof(Color), typeof(Font), typeof(Image), typeof(Icon) };

		public event EventGetProperties GetProperties;

		public bool KnownType(Type objectType)
		{
			if (objectType.IsEnum)
				return true;
			foreach (Type type in knownTypes)
				if (type.IsAssignableFrom(objectType))
					return true;
			return false;
		}

		/// <summary>
		/// A value the grid leaves empty (a font whose text was cleared) counts as cancelled, since a
		/// resource keeps no empty value.
		/// </summary>
		public object EditValue(string valueName, object dataValue)
		{
			using (PropertyEditForm form = new PropertyEditForm())
			{
				form.Text = valueName;
				form.Value = dataValue;
				if (form.ShowDialog() == DialogResult.OK && form.Value != null)
					return form.Value;
			}
			return dataValue;
		}
	}
}
