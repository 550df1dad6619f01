/*
 * Carries the sync status of one mapped web-resource file to LocalFileChangedHandler subscribers,
 * copying the mapping's values when the event is built.
 */
using System;
using System.IO;

namespace SolreVex
{
    public delegate void LocalFileChangedHandler(object sender, FileSyncStatusChangedEventArgs e);

    public class FileSyncStatusChangedEventArgs : EventArgs
    {
        public FileSyncStatusChangedEventArgs(WebResourceFileMapping mapping, FileSyncStatus syncStatus, FileInfo fileInfo)
        {
            Status = syncStatus;
            Enabled = mapping.Enabled;
            // For example, a mapping FileName of scripts\app.js gives FileName app.js and
            // DirectoryName scripts.
            FileName = Path.GetFileName(mapping.FileName);
            DirectoryName = Path.GetDirectoryName(mapping.FileName);
            WebResourceName = mapping.WebResourceName;
            WebResourceType = mapping.WebResourceType;
            FileInfo = fileInfo;
        }

        /// <summary>
        /// Status is the only property with a public setter, so a handler can change it after
        /// construction.
        /// </summary>
        public FileSyncStatus Status { get; set; }
        public FileInfo FileInfo { get; private set; }
        public bool Enabled { get; private set; }
        public string FileName { get; private set; }
        public string DirectoryName { get; private set; }
        public string WebResourceName { get; private set; }
        public int WebResourceType { get; private set; }
    }
}
