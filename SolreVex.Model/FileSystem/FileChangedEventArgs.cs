/*
 * Wraps a file-system event as its change type plus a FileInfo for its full path, with a Cancel
 * flag that a handler sets to stop FileObserver calling later handlers.
 */
using System;
using System.IO;

namespace SolreVex.Model.FileSystem {
    public class FileChangedEventArgs : EventArgs {
        public FileChangedEventArgs( FileSystemEventArgs e ) {
            FileInfo = new FileInfo( e.FullPath );
            ChangeType = e.ChangeType;

            Cancel = false;
        }

        public WatcherChangeTypes ChangeType { get; private set; }
        public FileInfo FileInfo { get; private set; }
        public bool Cancel { get; set; }
    }
}
