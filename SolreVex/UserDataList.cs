/*
 * Keeps a small most-recently-used list of per-connection settings, keyed by connection Guid and
 * stored in SolreVex.UserData.xml under the user's AppData folder. The shared Current instance
 * loads the file once, when it is created. Set and Delete change the in-memory list and rewrite
 * the whole file each time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Crm2011.Framework.Core;

namespace SolreVex
{
    public class UserDataList
    {
        private const int MaxItemCount = 16;
        public static readonly UserDataList Current = new UserDataList(@"SolreVex.UserData.xml");

        private readonly List<UserData> _list;
        private readonly string _fileName;

        private UserDataList(string listName)
        {
            _fileName = PublicFunc.GetFullFilePath(@"%AppData%\Example Software\" + listName, null, false);
            _list = File.Exists(_fileName)
                ? SerializationHelper.Deserialize<List<UserData>>(File.ReadAllText(_fileName))
                : new List<UserData>();
        }

        public UserData Get(Guid itemId)
        {
            // An unknown id yields a fresh UserData, which is not stored until it is passed to
            // Set.
            var result = _list.FirstOrDefault(ud => ud.ConnectionId == itemId);
            if (result == null)
                result = new UserData {ConnectionId = itemId};
            return result;
        }

        public bool Set(UserData item)
        {
            var existing = _list.FirstOrDefault(i => i.ConnectionId == item.ConnectionId);
            if (existing != null)
                _list.Remove(existing);
            // When the list holds 16 entries, the last one, which is the least recently set, is
            // evicted before the new item goes to the front. This keeps the list at 16 entries or
            // fewer.
            if (_list.Count == MaxItemCount)
                _list.Remove(_list[15]);
            _list.Insert(0, item);
            saveToDisc();
            // Returns true when the connection had no earlier entry.
            return existing == null;
        }

        public void Delete(Guid itemId)
        {
            var existing = _list.FirstOrDefault(i => i.ConnectionId == itemId);
            // Nothing is written when the id is absent.
            if (existing == null) return;
            _list.Remove(existing);
            saveToDisc();
        }

        private void saveToDisc()
        {
            var directoryPath = Path.GetDirectoryName(_fileName);
            if (!string.IsNullOrEmpty(directoryPath) && !Directory.Exists(directoryPath))
                Directory.CreateDirectory(directoryPath);
            File.WriteAllText(_fileName, SerializationHelper.Serialize(_list));
        }
    }

    [DataContract]
    public class UserData
    {
        [DataMember(IsRequired = true)] public Guid ConnectionId { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string CurrentSolutionUniqueName { get; set; }
    }
}
