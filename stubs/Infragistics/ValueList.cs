// Stands in for the Infragistics WinForms controls (Infragistics.Win): the value list behind a
// combo box, items of data value and display text.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
	/// <summary>
	/// Holds items of data value and display text and raises Changed on each add or sort-style
	/// change. ShownItems returns a sorted copy, by display text ignoring case or by data value,
	/// with equal items kept in their added order and nulls first when sorting by value.
	/// </summary>
	public enum ValueListSortStyle { None, Ascending, Descending, AscendingByValue, DescendingByValue }

	public class ValueList
	{
		ValueListSortStyle _sortStyle;

		public ValueList()
		{
			ValueListItems = new ValueListItemsCollection(this);
		}

		public ValueList(int key) : this()
		{
		}

		internal event EventHandler Changed;

		internal void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		public ValueListItemsCollection ValueListItems { get; private set; }

		public ValueListSortStyle SortStyle { get { return _sortStyle; } set { _sortStyle = value; OnChanged(); } }

		/// <summary>The items in the order the list shows them.</summary>
		internal List<ValueListItem> ShownItems()
		{
			List<ValueListItem> items = new List<ValueListItem>(ValueListItems);
			Comparison<ValueListItem> byText = (a, b) => string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCultureIgnoreCase);
			Comparison<ValueListItem> byValue = (a, b) => compareValues(a.DataValue, b.DataValue);
			switch (_sortStyle)
			{
				case ValueListSortStyle.Ascending: stableSort(items, byText); break;
				case ValueListSortStyle.Descending: stableSort(items, (a, b) => byText(b, a)); break;
				case ValueListSortStyle.AscendingByValue: stableSort(items, byValue); break;
				case ValueListSortStyle.DescendingByValue: stableSort(items, (a, b) => byValue(b, a)); break;
			}
			return items;
		}

		static void stableSort(List<ValueListItem> items, Comparison<ValueListItem> comparison)
		{
			List<ValueListItem> copy = new List<ValueListItem>(items);
			items.Sort((a, b) =>
			{
				int result = comparison(a, b);
				return result != 0 ? result : copy.IndexOf(a).CompareTo(copy.IndexOf(b));
			});
		}

		static int compareValues(object a, object b)
		{
			if (a == null || b == null) return (a == null ? 0 : 1) - (b == null ? 0 : 1);
			if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
			return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
		}
	}

	public class ValueListItem
	{
		public ValueListItem(object dataValue, string displayText)
		{
			DataValue = dataValue;
			DisplayText = displayText;
		}

		public object DataValue { get; private set; }

		public string DisplayText { get; private set; }

		public override string ToString()
		{
			return DisplayText ?? (DataValue == null ? "" : DataValue.ToString());
		}
	}

	public class ValueListItemsCollection : IEnumerable<ValueListItem>
	{
		readonly ValueList _owner;
		readonly List<ValueListItem> _items = new List<ValueListItem>();

		internal ValueListItemsCollection(ValueList owner)
		{
			_owner = owner;
		}

		public int Count { get { return _items.Count; } }

		public ValueListItem this[int index] { get { return _items[index]; } }

		public ValueListItem Add(object dataValue, string displayText)
		{
			ValueListItem item = new ValueListItem(dataValue, displayText);
			_items.Add(item);
			_owner.OnChanged();
			return item;
		}

		public IEnumerator<ValueListItem> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
