/*
 * Maps web resources onto files under a base directory: it resolves and creates that directory,
 * converts between relative and full paths, writes decoded web resource content to disk, and
 * renames files to exclude them. Paths that are already rooted pass through unchanged. When a
 * mapped file is missing and guessing is allowed, lookup goes to a DefaultFileFinder, which calls
 * back into GetExistingFilePath and BasePath, so the constructor initializes the finder with this
 * instance.
 */
using System;
using Crm2011.Framework.Core.helper;
using SolreVex.Extensions;
using System.IO;
using System.Text;

namespace SolreVex
{
    internal class DirectoryManager
    {
        #region Private Fields

        private string _basePath;
        private readonly IFileFinder _fileFinder;
        private bool _allowFileNameGuessing;

        #endregion

        #region Constructor

        /// <summary>
        /// A relative base directory is resolved against the folder holding the project data file,
        /// then environment variables are expanded; a missing directory is created rather than
        /// rejected.
        /// </summary>
        public DirectoryManager(string baseDirectory, string projectDataFilePath, bool allowFileNameGuessing)
        {
            _allowFileNameGuessing = allowFileNameGuessing;

            if (string.IsNullOrWhiteSpace(baseDirectory))
            {
                throw new ArgumentNullException("baseDirectory", "The base directory must not be null!");
            }

            _fileFinder = new DefaultFileFinder();
            _fileFinder.Initialize(this);

            //If the baseDirectory is relative, resolve it relatively to the project file path!
            if (!Path.IsPathRooted(baseDirectory))
            {
                var projectFileDirectory = Path.GetDirectoryName(projectDataFilePath);
                baseDirectory = Path.GetFullPath(Path.Combine(projectFileDirectory, baseDirectory));
            }

            //Resolve environment variables!
            string expandedPath = Environment.ExpandEnvironmentVariables(baseDirectory);
            //Resolve absolute stuff!
            BasePath = Path.GetFullPath(expandedPath);

            if (!Directory.Exists(BasePath))
            {
                Trace.Default.Warn("Directory {0} does not exist --> creating...", BasePath);
                Directory.CreateDirectory(BasePath);
            }
        }

        #endregion

        /// <summary>
        /// Returns the full path only when the file exists, otherwise null; rooted input is checked
        /// as given.
        /// </summary>
        public string GetExistingFilePath(string relativePath)
        {
            string fullFilePath = buildFullPath(relativePath);
            return !File.Exists(fullFilePath) ? null : fullFilePath;
        }

        private string buildFullPath(string relativePath)
        {
            return Path.IsPathRooted(relativePath) ? relativePath : Path.GetFullPath(Path.Combine(BasePath, relativePath));
        }

        /// <summary>
        /// The setter appends a separator when neither kind ends the path, so GetRelativePath can
        /// strip the prefix without leaving a leading separator, and StartsWith cannot match a
        /// sibling such as C:\base2 for base C:\base.
        /// </summary>
        public string BasePath
        {
            get { return _basePath; }
            private set
            {
                _basePath = value;
                //Guarantee trailing sepchar
                if (!_basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !_basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                {
                    _basePath += Path.DirectorySeparatorChar;
                }
            }
        }

        public void MarkLocalFileAsExcluded(string filename)
        {
            string existingPath = GetExistingFilePath(filename);

            if (existingPath == null) return;

            string excludeFilename = existingPath + ".exclude";
            try
            {
                // File.Move fails when the target exists, so an older .exclude file is deleted
                // first and then replaced.
                if (File.Exists(excludeFilename))
                {
                    File.Delete(excludeFilename);
                }

                File.Move(existingPath, existingPath + ".exclude");
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the caller is not told whether the rename happened.
                Trace.Default.Warn(ex);
                // Don't do any damage!
            }
        }

        public string GetRelativePath(string filePath)
        {
            // A rooted path outside BasePath is kept as it is.
            if (!Path.IsPathRooted(filePath) || !filePath.StartsWith(BasePath, StringComparison.OrdinalIgnoreCase)) return filePath;
            // Example: BasePath C:\proj\ and file c:\PROJ\js\a.js give js\a.js, because the prefix
            // match ignores case.
            return filePath.Remove(0, BasePath.Length);
        }

        public string SaveWebResource(MappingModel mapping, WebResource webResource)
        {
            string fullPath = null;
            try
            {
                fullPath = buildFullPath(mapping.FileRelativePath);

                string directory = Path.GetDirectoryName(fullPath);

                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // Null content writes an empty file; otherwise the base64 content is decoded and
                // written as UTF-8, the same encoding FileComparer reads with.
                File.WriteAllText(fullPath, webResource.Content != null ? FileEncoding.DecodeFrom64(webResource.Content) : string.Empty, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Trace.Default.Error("Cannot save WebResource {0}! {1}", webResource.Name, ex.Message);
            }

            // Returned even when writing failed, and null if building the path itself threw.
            return fullPath;
        }

        public bool LocateLocalFile(MappingModel mapping)
        {
            string fullFilePath = GetExistingFilePath(mapping.FileRelativePath);

            // Try guessing, since the file does not exist
            if (fullFilePath == null && _allowFileNameGuessing)
            {
                // The finder repeats the existence check and can throw when several files share
                // the name.
                fullFilePath = _fileFinder.Find(mapping.FileRelativePath, _allowFileNameGuessing);
            }

            // Only continue if the file could be found
            if (fullFilePath == null) return false;
            
            // The mapping is rewritten to the path found, made relative to BasePath when it lies
            // under it, so a guessed file updates the stored location.
            mapping.FileRelativePath = GetRelativePath(fullFilePath);
            mapping.FileInfo = new FileInfo(fullFilePath);

            return true;
        }
    }
}
