/*
 * Maps CRM web resources to local files below a base directory and tracks each mapping's
 * SyncStatus. The constructor resolves the base directory, creates it if missing, initializes the
 * mappers and creates a FileObserver. InitializeMap asks the mappers for a path for each resource
 * and compares contents: matches become Published, system or readonly-managed resources are
 * overwritten locally, and others get a merge file. Adding or removing mappings registers or
 * unregisters their files with the observer. fileChanged cancels events for unknown files, for
 * unchanged size and write time, and for the one change expected after the workspace wrote the
 * file itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Crm2011.Framework.Core;

namespace SolreVex
{
    public class Workspace : IDisposable
    {
        private readonly List<IWorkspaceMapper> _mappers;

        private readonly bool _readonlyManaged;
        private FileObserver _fileObserver;

        private bool _disposed;

        public Workspace(string projectDirectory, string webResourceBaseDirectory, FileObserver.FileChangedHandler mappedFileChanged, List<IWorkspaceMapper> mappers, bool readonlyManaged)
        {
            // An empty base directory means the project directory itself.
            if (String.IsNullOrWhiteSpace(webResourceBaseDirectory))
                webResourceBaseDirectory = ".";

            Trace.Default.Info("Initializing project workspace! Web-Resource base directory='{0}'", webResourceBaseDirectory);

            // Variables are expanded before rooting, so "%X%\scripts" with an absolute X is not put
            // under the project directory.
            webResourceBaseDirectory = Environment.ExpandEnvironmentVariables(webResourceBaseDirectory);
            // Example: project "C:\p" with ".\Demo_scripts" gives "C:\p\Demo_scripts".
            if (!Path.IsPathRooted(webResourceBaseDirectory))
                webResourceBaseDirectory = Path.GetFullPath(Path.Combine(projectDirectory, webResourceBaseDirectory));

            WebResourcesBasePath = Path.GetFullPath(webResourceBaseDirectory);
            Trace.Default.Debug("Web-Resource full path='{0}'", WebResourcesBasePath);
            if (!Directory.Exists(WebResourcesBasePath))
            {
                Trace.Default.Warn("Directory {0} does not exist --> creating...", WebResourcesBasePath);
                Directory.CreateDirectory(WebResourcesBasePath);
            }

            // initialize the file name guessers
            foreach (IWorkspaceMapper mapper in mappers)
                mapper.Initialize(this);

            _mappers = mappers;

            _readonlyManaged = readonlyManaged;

            // init the observer to track changed files on the local file system
            _fileObserver = new FileObserver();
            // Order matters: fileChanged runs first and can cancel the event before the caller's
            // handler sees it.
            _fileObserver.Subscribe(fileChanged);
            _fileObserver.Subscribe(mappedFileChanged);

            Mappings = new MappingList();
            // Lets mapping additions and removals register or unregister file watches.
            Mappings.CollectionChanged += mappingsCollectionChanged;
        }

        private void disposeManaged()
        {
            if (_fileObserver != null)
                _fileObserver.Dispose();
            _fileObserver = null;

            if (Mappings != null)
                Mappings.CollectionChanged -= mappingsCollectionChanged;
        }

        public MappingList Mappings { get; private set; }

        public string WebResourcesBasePath { get; private set; }

        #region get full paths

        /// <summary>Verify a file or directory exists relative to another path (full or relative).
        /// If it don't exists, return null. </summary><param name="fileOrDirectory">A file or directory.</param><param name="relativeRootPath">The base directory to use for relative file names.</param><returns>The full file- or directoryname.</returns>
        public static string GetFullPathExists(string fileOrDirectory, string relativeRootPath)
        {
           
            // Returns null for a null name or when no file exists at the resolved path.
            if (fileOrDirectory == null)
                return null;
            string fullPath = GetFullPath(fileOrDirectory, relativeRootPath);

            if (!File.Exists(fullPath))
                return null;
            return fullPath;
        }

        /// <summary>Get the full path to a given file or directory.</summary><param name="fileOrDirectory">A file or directory.</param><param name="relativeRootPath">The base directory to use for relative file names.</param><returns>The full file- or directoryname.</returns>
        public static string GetFullPath(string fileOrDirectory, string relativeRootPath)
        {
            if (fileOrDirectory == null)
                return null;
            // Only relative names are combined and normalized, e.g. "js\a.js" with "C:\w" gives
            // "C:\w\js\a.js". Rooted names are returned unchanged.
            if (!Path.IsPathRooted(fileOrDirectory))
                return Path.GetFullPath(Path.Combine(relativeRootPath, fileOrDirectory));
            return fileOrDirectory;
        }

        /// <summary>
        /// Removes the root plus one separator, e.g. "C:\w\js\a.js" with "C:\w" gives "js\a.js".
        /// Relative paths, and paths that do not start with the root (ignoring case), are returned
        /// as they are.
        /// </summary>
        private string getRelativePath(string fileOrDirectory, string relativeRootPath)
        {
            if (!Path.IsPathRooted(fileOrDirectory))
                return fileOrDirectory;
            if (!fileOrDirectory.StartsWith(relativeRootPath, StringComparison.InvariantCultureIgnoreCase))
                return fileOrDirectory;
            return fileOrDirectory.Remove(0, relativeRootPath.Length + 1);
        }

        #endregion


        public void InitializeMap(List<WebResource> webResources)
        {
            // The BeginUpdate/EndUpdate pair brackets both building the map and the status
            // changes.
            Mappings.BeginUpdate();
            createMap(webResources);

            // set the sync status of the mappings
            foreach (WebResource webResource in webResources)
            {
                // A resource that no mapper matched, or whose mapper threw, has no mapping.
                MappingModel mapping = Mappings.GetMapping(webResource);
                // A mapping without FileInfo has no local file to compare.
                if (mapping == null || mapping.FileInfo == null)
                    continue;

                if (compare(mapping.FileInfo.FullName, webResource))
                {
                    // the local file and the web resource are the same
                    Trace.Default.Debug("Web resource {0} content and local file match!", webResource.Name);
                    mapping.SyncStatus = FileSyncStatus.Published;
                }
                else
                {
                    // if the web resource is a system or readonly managed then we want to take the changes from the server
                    if ((mapping.IsManaged && _readonlyManaged) || mapping.IsSystem)
                    {
                        // OverrideLocal writes the server content over the local file.
                        UpdateLocalFile(webResource, ConflictResolver.OverrideLocal);
                    }
                    else
                    {
                        // otherwise we write the web resource contents in a merge file and use this.
                        mapping.SyncStatus = ConflictResolver.CreateMergeFile(mapping.FileInfo.FullName, webResource);
                    }
                }
            }
            Mappings.EndUpdate();
        }

        public void CloseMap()
        {
            Mappings.Clear();
        }

        private void mappingsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
				        // Only mappings with a local file are watched.
				        foreach (MappingModel mapping in e.NewItems.Cast<MappingModel>().Where(m => m.FileInfo != null))
                            _fileObserver.RegisterFile(mapping.FileInfo.FullName);
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
				        foreach (MappingModel mapping in e.OldItems.Cast<MappingModel>().Where(m => m.FileInfo != null))
                            _fileObserver.UnRegisterFile(mapping.FileInfo.FullName);
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    // A Reset unregisters every watched file. Move and Replace actions reach the
                    // default case and throw.
                    if (_fileObserver != null)
                        _fileObserver.UnRegisterAll();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void fileChanged(object sender, FileChangedEventArgs e)
        {
            MappingModel mapping = Mappings.GetMapping(e.FileInfo.FullName);
            if (mapping == null)
            {
                // we don't know the file, it's a file that is not associated with a web resource
                e.Cancel = true;
                return;
            }
            Trace.Default.Info("EVENT: {0} --> {1}", mapping.FileInfo.FullName, mapping.WebResourceName);
            // e.FileInfo was created for this event, while mapping.FileInfo is the snapshot kept
            // from the last accepted change, so equal size and write time mean nothing observable
            // changed.
            if (e.FileInfo.Length == mapping.FileInfo.Length && e.FileInfo.LastWriteTimeUtc == mapping.FileInfo.LastWriteTimeUtc)
            {
                Trace.Default.Debug("Received file changed event for file {0} but no observed property changed!??", e.FileInfo.Name);
                e.Cancel = true;
            }
            else
            {
                // the local file has changed, we need to update the file info
                mapping.FileInfo = e.FileInfo;
                Trace.Default.Debug("Mapped file changed {0}, ignore={1}", mapping.FileRelativePath, mapping.IgnoreNextFileChange);
                // UpdateLocalFile sets the flag before it writes a file, so the change event
                // caused by that write is not uploaded back. Clearing it limits this to one event.
                if (mapping.IgnoreNextFileChange)
                {
                    e.Cancel = true;
                    mapping.IgnoreNextFileChange = false;
                }
            }
        }

        /// <summary>
        /// AutoUpdate stays on only for resources in the solution that are unmanaged and
        /// non-system, or managed while ReadonlyManaged is off. Errors are logged, and EndUpdate
        /// runs in every case.
        /// </summary>
        public void Filter(List<SolutionComponent> webResourceComponents)
        {
            // filter mappings where the web-resource is not handled by the given solution
            try
            {
                Mappings.BeginUpdate();
                foreach (MappingModel mapping in Mappings)
                {
                    bool containsSolutionComponent = webResourceComponents.Any(sc => sc.ObjectId == mapping.WebResourceId);
                    mapping.AutoUpdate = containsSolutionComponent && ((!mapping.IsSystem && !mapping.IsManaged) || (mapping.IsManaged && !_readonlyManaged));
                }
            }
            catch (Exception exc)
            {
                Trace.LogException(Trace.Default, exc);
            }
            finally
            {
                Mappings.EndUpdate();
            }
        }

        public void UpdateLocalFile(WebResource webResource, ConflictResolver.ResolutionHandler cr)
        {
            MappingModel mapping = Mappings.GetMapping(webResource);
            string fullPath = GetFullPath(mapping.FileRelativePath, WebResourcesBasePath);
            // Without a local file, the server content is written regardless of cr. The path is
            // then watched directly, because the mapping was added while FileInfo was null and so
            // was not registered.
            if (mapping.FileInfo == null)
            {
                ConflictResolver.OverrideLocal(fullPath, webResource);
                mapping.FileInfo = new FileInfo(fullPath);
                mapping.FileRelativePath = getRelativePath(fullPath, WebResourcesBasePath);
                mapping.SyncStatus = FileSyncStatus.Published;
                _fileObserver.RegisterFile(fullPath);
            }
            else
                if (!compare(fullPath, webResource))
                {
                    // Set before the resolver writes, so the change event from that write is
                    // swallowed. It is reset when the resolver reports any status but Published.
                    mapping.IgnoreNextFileChange = true;
                    mapping.SyncStatus = cr(fullPath, webResource);
                    if (mapping.SyncStatus != FileSyncStatus.Published)
                        mapping.IgnoreNextFileChange = false;
                }
        }

        /// <summary>Return the file content of a given mapping.</summary><param name="mapping"></param><returns></returns>
        public string GetFile(MappingModel mapping)
        {
            string fullFilePath = GetFullPathExists(mapping.FileRelativePath, WebResourcesBasePath);
            return fullFilePath == null ? null : FileEncoding.GetEncodedFileContents(fullFilePath);
        }

        private bool compare(string filePath, WebResource webResource)
        {
            // Null content counts as empty. The file is read as UTF-8 and compared ordinally with
            // the decoded base64 content, and reading a missing file throws.
            string webResourceFileContent = webResource.Content == null ? String.Empty : FileEncoding.DecodeFrom64(webResource.Content);
            string content = File.ReadAllText(filePath, Encoding.UTF8);
            return webResourceFileContent == content;
        }

        private void createMap(IEnumerable<WebResource> webResources)
        {
            Trace.Default.Debug("Build the mapping list for the given web-resources.");
            foreach (WebResource webResource in webResources)
            {
                try
                {
                    // The first mapper that returns a non-null path wins, so each resource gets at
                    // most one mapping. A mapper that throws has its exception logged, and the
                    // resource is skipped.
                    foreach (IWorkspaceMapper mapper in _mappers)
                    {
                        string filePath = mapper.GetFilePath(webResource);
                        if (filePath != null)
                        {
                            Mappings.Add(new MappingModel(webResource, filePath, getRelativePath(filePath, WebResourcesBasePath)));
                            break;
                        }
                    }
                }
                catch (Exception exc)
                {
                    Trace.LogException(Trace.Default, exc);
                }
            }
            Trace.Default.Info("{0} WebResources to file mappings", Mappings.Count);
        }

        #region dispose
        public void Dispose()
        {
            dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call with disposing true disposes the observer and detaches the mapping
        /// handler.
        /// </summary>
        private void dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                    disposeManaged();
            }
            _disposed = true;
        }
        #endregion
    }
}
