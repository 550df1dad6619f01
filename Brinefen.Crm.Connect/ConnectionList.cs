/*
 * Keeps a most-recent-first list of connection profiles, loaded once from a file under the AppData
 * path and rewritten in full after each change. Add puts a profile at the front, replacing any
 * entry with the same id and dropping the last entry when sixteen are held; Delete removes by id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brinefen.Core;

namespace Brinefen.Crm.Connect
{
    public class ConnectionList
    {

        public static readonly ConnectionList Current = new ConnectionList("CrmConnectionProfiles.xml");

        private List<ConnectionProfile> _list;
        private readonly string _fileName;
        private const int MaxItemCount = 16;

        private ConnectionList(string listName)
        {
            _fileName = PublicFunc.GetFullFilePath("%AppData%\\Northwind Software\\" + listName, null, false);
            _list = File.Exists(_fileName) ?
                SerializationHelper.Deserialize<List<ConnectionProfile>>(File.ReadAllText(_fileName)) :
                new List<ConnectionProfile>();
        }

        public IEnumerable<ConnectionProfile> Items
        {
            get { return _list; }
            internal set
            {
                // The incoming sequence is materialized into a new list and written to disk
                // straight away.
                _list = value.ToList();
                saveToDisc();
            }
        }

        public bool Add(ConnectionProfile connectionProfile)
        {
            var storedItem = _list.FirstOrDefault(i => i.ConnectionId == connectionProfile.ConnectionId);
            if (storedItem != null)
            {
                _list.Remove(storedItem);
            }

            // With 16 entries left after any same-id removal, the last, oldest entry is dropped,
            // so the insert below keeps the count at 16.
            if (_list.Count == MaxItemCount)
            {
                _list.Remove(_list[MaxItemCount - 1]);
            }

            _list.Insert(0, connectionProfile);
            saveToDisc();
            // A known id returns false but still moves to the front, replaced by the new object.
            return storedItem == null;
        }

        public bool Delete(Guid profileId)
        {
            var storedItem = _list.FirstOrDefault(i => i.ConnectionId == profileId);
            if (storedItem != null)
            {
                _list.Remove(storedItem);
                saveToDisc();
            }
            return storedItem != null;
        }

        private void saveToDisc()
        {
            var directory = Path.GetDirectoryName(_fileName);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            File.WriteAllText(_fileName, SerializationHelper.Serialize(_list));
        }
    }
}
