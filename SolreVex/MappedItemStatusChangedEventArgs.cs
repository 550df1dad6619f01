/*
 * Event data that copies a mapping's status, enabled and managed flags, and web resource name and
 * type, together with the file's full path and the directory of its relative path.
 */
using System;
using System.IO;

namespace SolreVex
{
	public delegate void MappedItemStatusChangedHandler(object sender, MappedItemStatusChangedEventArgs e);

	public class MappedItemStatusChangedEventArgs : EventArgs
	{
		public MappedItemStatusChangedEventArgs(WebResourceFileMapping mapping, string fullPath, string relativePath)
		{
			// The values are copied at construction, so later changes to the mapping do not show
			// in this object.
			Status = mapping.SyncStatus;
			Enabled = mapping.Enabled;
			WebResourceName = mapping.WebResourceName;
			WebResourceType = mapping.WebResourceType;
			// Takes the directory of the relative path, e.g. "scripts\a.js" gives "scripts"; a
			// file at the base folder gives an empty string.
			DirectoryName = Path.GetDirectoryName(relativePath);
			FilePath = fullPath;
			IsManaged = mapping.WebResourceIsManaged;
		}

		public FileSyncStatus Status { get; private set; }
		public bool Enabled { get; private set; }
		public string WebResourceName { get; private set; }
		public int WebResourceType { get; private set; }
		public string FilePath { get; private set; }
		public string DirectoryName { get; private set; }
		public bool? IsManaged { get; private set; }
	}
}
