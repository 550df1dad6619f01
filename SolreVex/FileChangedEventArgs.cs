using System;
using System.IO;

namespace SolreVex
{
    /// <summary>
    ///   EventArgs for handling file change events; Allows to cancel the onward processing of this file change
    /// </summary>
    public class FileChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Cancel starts as false, so processing goes on unless a handler sets it.
        /// </summary>
        public FileChangedEventArgs(FileInfo fileInfo)
        {
            FileInfo = fileInfo;
            Cancel = false;
        }

        public bool Cancel { get; set; }

        public FileInfo FileInfo { get; private set; }
    }
}
