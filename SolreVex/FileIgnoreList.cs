/*
 * Keeps a list of web resource names that should be skipped once, with every access guarded by a
 * lock.
 */
using System.Collections.Generic;

namespace SolreVex
{
    internal class FileIgnoreList
    {
        private readonly List<string> _ignoreFiles = new List<string>();
        /// <summary>
        /// Static, so all instances share one lock.
        /// </summary>
        private static readonly object _ignoreFilesLock = new object();

        public void Add(string webResourceName)
        {
            lock (_ignoreFilesLock)
            {
                _ignoreFiles.Add(webResourceName);
            }
        }

        public void Remove(string webResourceName)
        {
            lock (_ignoreFilesLock)
            {
                _ignoreFiles.Remove(webResourceName);
            }
        }

        /// <summary>
        /// The test and the removal happen under one lock. Each call consumes one occurrence, so a
        /// name added twice is skipped twice.
        /// </summary>
        public bool CheckAndRemove(string webResourceName)
        {
            lock (_ignoreFilesLock)
            {
                if (_ignoreFiles.IndexOf(webResourceName) < 0) return false;
                
                _ignoreFiles.Remove(webResourceName);
                return true;
            }
        }
    }
}
