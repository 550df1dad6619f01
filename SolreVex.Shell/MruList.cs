/*
 * Keeps a most-recent-first list of at most eight strings, loaded from isolated storage under the
 * list's name and saved back after each Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Crm2011.Framework.Core;

namespace SolreVex.Shell
{
	public class MruList
	{
		private const int MaxItemCount = 8;
		private readonly List<string> _mruList;
		private readonly string _listName;

		public MruList(string listName)
		{
			_listName = listName;
			_mruList = IsolatedStorage.ReadFromDisc<List<string>>(_listName) ?? new List<string>();
		}

		public void Add(string item)
		{
			// Matching ignores case, so adding "C:\A" when "c:\a" is stored moves the entry to the
			// front with the new spelling.
			var matchedItem = _mruList.FirstOrDefault(i => string.Compare(i, item, StringComparison.InvariantCultureIgnoreCase) == 0);

			if (matchedItem != null) _mruList.Remove(matchedItem);

			if (_mruList.Count == MaxItemCount) _mruList.Remove(_mruList[MaxItemCount - 1]);

			_mruList.Insert(0, item);
			IsolatedStorage.SaveToDisc(_listName, _mruList);
		}

		public string MostRecent
		{
			get { return _mruList.Count > 0 ? _mruList[0] : null; }
		}
	}
}
