/*
 * Finds a local file for a relative path. It first looks at the exact location under the
 * DirectoryManager's base path; if guessing is allowed, it then searches the whole tree for a
 * single file with the same name. Initialize must be called before Find.
 */
using System;
using System.IO;
using System.Linq;
using Crm2011.Framework.Core.helper;

namespace SolreVex.Extensions
{
    internal class DefaultFileFinder : IFileFinder
    {
        private DirectoryManager _directoryManager;

        public void Initialize(DirectoryManager directoryManager)
        {
            _directoryManager = directoryManager;
        }

        public string Find(string relativePath, bool allowGuessing)
        {
            string existingFile = _directoryManager.GetExistingFilePath(relativePath);

            if (existingFile != null)
            {
                return existingFile;
            }

            if (!allowGuessing) return null;

            string fileName = Path.GetFileName(relativePath);

            if (string.IsNullOrEmpty(fileName))
            {
                Trace.Default.Warn("Cannot get filename from relative path {0}", relativePath);
                return null;
            }

            // Searches all subdirectories for the bare file name, so the directory part of
            // relativePath plays no role in guessing.
            string[] filesWithMatchingName = Directory.GetFiles(_directoryManager.BasePath, fileName, SearchOption.AllDirectories);

            // Two or more matches make the guess ambiguous, so an exception is thrown instead of
            // picking one.
            if (filesWithMatchingName.Length > 1)
            {
                throw new ApplicationException(string.Format("SolreVex found {0} files named {1}. Guessing failed!", filesWithMatchingName.Length, fileName));
            }

            if (filesWithMatchingName.Length == 0) return null;

            Trace.Default.Warn("The expected file '{0}' does not exist! SolreVex is guessing '{1}' is the correct file!", relativePath, _directoryManager.GetRelativePath(filesWithMatchingName[0]));

            if (filesWithMatchingName.Length == 1)
            {
                return filesWithMatchingName[0];
            }
            return null;
        }
    }
}
