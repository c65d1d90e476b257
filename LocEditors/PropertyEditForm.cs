using System;
using System.Reflection;
using System.Windows.Forms;

namespace Localize.Net.LocEditors
{
	/// <summary>
	/// Shows one value in a PropertyGrid, held as the Value property of a ValueHolder of the
	/// value's own type, so that the grid picks the editor of that type.
	/// </summary>
	internal partial class PropertyEditForm : Form
	{
		private object holder;
		private PropertyInfo valueProperty;

		public PropertyEditForm()
		{
			InitializeComponent();
		}

		public object Value
		{
			get
			{
				return valueProperty.GetValue(holder, null);
			}
			set
			{
				holder = Activator.CreateInstance(typeof(ValueHolder<>).MakeGenericType(value.GetType()));
				valueProperty = holder.GetType().GetProperty("Value");
				valueProperty.SetValue(holder, value, null);
				propertyGrid.SelectedObject = holder;
			}
		}
	}

	/// <summary>
	/// The object the grid edits: one property of the edited value's type.
	/// </summary>
	internal class ValueHolder<T>
	{
		private T value;

		public T Value
		{
			get { return value; }
			set { this.value = value; }
		}
	}
}
