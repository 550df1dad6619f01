/*
 * Keeps a most-recently-used list of at most 16 connection profiles, loaded once from a file under
 * the user's AppData folder. Each change rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Crm2011.Framework.Core;

namespace Crm2011.Framework.Connect
{
	public class ConnectionList
	{
		#region --- Static members ---

		/// <summary>
		/// Created at type initialization, so a malformed file fails on first use of the class.
		/// </summary>
		public static readonly ConnectionList Current = new ConnectionList("CrmConnectionProfiles.xml");

		#endregion



		#region --- Member variables ---

		private const int MaxItemCount = 16;

		private List<ConnectionProfile> _list;
		private readonly string _fileName;

		#endregion



		#region --- Constructors ---

		private ConnectionList(string listName)
		{
			_fileName = PublicFunc.GetFullFilePath(@"%AppData%\Fabrikam Solutions\" + listName);

			_list = File.Exists(_fileName)
					? SerializationHelper.Deserialize<List<ConnectionProfile>>(File.ReadAllText(_fileName))
					: new List<ConnectionProfile>();
		}

		#endregion



		#region --- Properties ---

		public IEnumerable<ConnectionProfile> Items
		{
			get { return _list; }

			internal set
			{
				// Copies the incoming sequence and saves it without applying the 16-item limit.
				_list = value.ToList();
				saveToDisc();
			}
		}

		#endregion



		#region --- Methods ---

		public bool Add(ConnectionProfile connectionProfile)
		{
			// Re-adding an existing id moves it to the front instead of duplicating it.
			var oldListItem = _list.FirstOrDefault(i => i.ConnectionId == connectionProfile.ConnectionId);
			if(oldListItem != null)
			{
				_list.Remove(oldListItem);
			}

			// With 16 entries and a new id, the entry at index 15 is dropped and the new one is
			// inserted at 0. A replaced entry brings the count down to 15 first, so nothing is
			// dropped.
			if(_list.Count == MaxItemCount)
			{
				_list.Remove(_list[MaxItemCount - 1]);
			}

			_list.Insert(0, connectionProfile);

			saveToDisc();

			// True only if the id was not already listed.
			return oldListItem == null;
		}

		public bool Delete(Guid profileId)
		{
			var listItem = _list.FirstOrDefault(i => i.ConnectionId == profileId);

			if(listItem != null)
			{
				_list.Remove(listItem);
				saveToDisc();
			}
			
			// False for an unknown id, and no file is written.
			return listItem != null;
		}

		private void saveToDisc()
		{
			var folder = Path.GetDirectoryName(_fileName);
			// Creates the folder on first save so the write does not fail.
			if(!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
			{
				Directory.CreateDirectory(folder);
			}

			File.WriteAllText(_fileName, SerializationHelper.Serialize(_list));
		}

		#endregion
	}
}
