using System.Collections.Generic;
using System.ComponentModel;

namespace Localize.Net.Utils
{
	/// <summary>
	/// A BindingList that a BindingSource or a grid can sort by a property.
	/// </summary>
	public class SortBindingList<T> : BindingList<T>
	{
		private bool sorted;
		private PropertyDescriptor sortProperty;
		private ListSortDirection sortDirection;

		protected override bool SupportsSortingCore
		{
			get { return true; }
		}

		protected override bool IsSortedCore
		{
			get { return sorted; }
		}

		protected override PropertyDescriptor SortPropertyCore
		{
			get { return sortProperty; }
		}

		protected override ListSortDirection SortDirectionCore
		{
			get { return sortDirection; }
		}

		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			List<T> items = (List<T>)Items;
			// A stable sort keeps equal items in their order.
			List<KeyValuePair<int, T>> keyed = new List<KeyValuePair<int, T>>();
			for (int i = 0; i < items.Count; i++) keyed.Add(new KeyValuePair<int, T>(i, items[i]));
			keyed.Sort(delegate(KeyValuePair<int, T> a, KeyValuePair<int, T> b)
			{
				int result = Compare(prop.GetValue(a.Value), prop.GetValue(b.Value));
				if (direction == ListSortDirection.Descending) result = -result;
				return result != 0 ? result : a.Key.CompareTo(b.Key);
			});
			for (int i = 0; i < keyed.Count; i++) items[i] = keyed[i].Value;
			sortProperty = prop;
			sortDirection = direction;
			sorted = true;
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>
		/// Values of one comparable type compare as such, any others by their text.
		/// </summary>
		private static int Compare(object x, object y)
		{
			if (x is System.IComparable && y != null && x.GetType() == y.GetType())
				return ((System.IComparable)x).CompareTo(y);
			return string.Compare(System.Convert.ToString(x), System.Convert.ToString(y));
		}

		protected override void RemoveSortCore()
		{
			sorted = false;
			sortProperty = null;
		}
	}
}
