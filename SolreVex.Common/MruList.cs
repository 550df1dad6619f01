/*
 * Keeps up to eight strings, newest first, in the shared Current instance. The list is loaded once
 * from isolated storage and written back after every Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreVex
{
    public class MruList
    {
        private const string MruItemsFileName = "SolreVex.Projects.MRU.xml";

        public static readonly MruList Current = new MruList(MruItemsFileName);

        private readonly List<string> _mruList;

        private readonly string _listName;

        private const int MaxItemCount = 8;

        private MruList(string listName)
        {
            _listName = listName;
            // A missing or unreadable file starts an empty list.
            _mruList = IsolatedStorage.ReadFromDisc<List<string>>(_listName) ?? new List<string>();
        }

        public void Add(string item)
        {
            // Duplicates are matched without regard to case; the old entry is dropped and the new
            // spelling moves to the front.
            var existing = _mruList.FirstOrDefault(i => string.Compare(i, item, StringComparison.InvariantCultureIgnoreCase) == 0);
            if (existing != null)
            {
                _mruList.Remove(existing);
            }

            // The duplicate is removed first, so re-adding an item to a full list of eight drops
            // the count to seven and evicts nothing.
            if (_mruList.Count == MaxItemCount)
            {
                _mruList.Remove(_mruList[_mruList.Count - 1]);
            }

            _mruList.Insert(0, item);

            IsolatedStorage.SaveToDisc(_listName, _mruList);
        }

        public string MostRecent
        {
            // Null when the list is empty.
            get { return _mruList.Count > 0 ? _mruList[0] : null; }
        }
    }
}
