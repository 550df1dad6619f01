using System;
using System.Collections.Generic;
using System.Linq;
using Crm2011.Framework.Core;

namespace ScripEase.UI
{
	public class MruList
	{
		//the Maximum number of items to store into the MRU List
		private const int MaxItemCount = 8;
		private readonly List<string> _mruList;
		private readonly string _listName;

		/// <summary>
		/// Initializes the MRU List and Reads the MRU File if present and populates the List else
		/// initialize the List
		/// </summary>
		public MruList(string listName)
		{
			_listName = listName;
			// Null when nothing has been stored under this name yet.
			_mruList = IsolatedStorage.ReadFromDisc<List<string>>(_listName);
			if (_mruList == null)
				_mruList = new List<string>();
		}

		/// <summary>
		/// Adds the given FileName to the MRU List.
		/// </summary>
		public void Add(string item)
		{
			//if the Item is already present in List the remove it
			var existingItem = _mruList.FirstOrDefault(i => (0 == string.Compare(i, item, StringComparison.InvariantCultureIgnoreCase)));
			// The match ignores case. A re-added path is moved to the front rather than
			// duplicated.
			if (existingItem != null )
			{
				_mruList.Remove(existingItem);
			}

			// With 8 entries, index 7 (the oldest) is dropped so the list stays at 8. If the path
			// was already present, the count is 7 here and nothing is dropped.
			if (_mruList.Count == MaxItemCount)
			{
				_mruList.Remove(_mruList[MaxItemCount - 1]);
			}

			_mruList.Insert(0, item);
			IsolatedStorage.SaveToDisc(_listName, _mruList);
		}

		/// <summary>
		/// Returns the most recent file path
		/// </summary>
		public string MostRecent
		{
			get
			{
				return _mruList.Count > 0 ? _mruList[0] : null;
			}
		}
	}
}
