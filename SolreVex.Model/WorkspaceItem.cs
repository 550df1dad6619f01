/*
 * Pairs one CRM web resource with its local file and tracks how they compare. UpdateContent caches
 * the server content as Base64, and compare checks the decoded text against the file read as
 * UTF-8. Both UpdateContent and LocalFileChanged turn that comparison into a SyncState. Every
 * property setter raises PropertyChanged only when the value changes, and listeners learn of new
 * sync states this way. IsActive cannot be switched on for a non-customizable item.
 */
using System;
using System.ComponentModel;
using System.IO;
using SolreVex.Connector.Crm2011;
using SolreVex.Crm.ServiceContext;

namespace SolreVex.Model
{
    public class WorkspaceItem : INotifyPropertyChanged
    {
        enum CompareResult
        {
            Equal,
            NoLocaFile,
            Mismatch,
        }

        #region Fields

        /// <summary>
        /// Server content as received, Base64 encoded; the getters map null to an empty string.
        /// </summary>
        string _webResourceContent64;

        private Guid _id;
        private Guid _webResourceId;
        private string _webResourceName;
        private string _filePath;
        private string _fileRelativePath;
        private bool _isActive;
        private FileSyncState _syncState;
        private bool _isManaged;
        private bool _isCustomizable;

        /// <summary>
        /// Only LocalFileChanged takes this lock.
        /// </summary>
        private readonly object _lockObject = new object();

        #endregion

        #region CTOR

        /// <summary>
        /// Id is a new Guid for each instance, separate from WebResourceId. A null IsManaged counts
        /// as false. The closing UpdateContent sets the initial state from the file on disk, so a
        /// new item starts as Published, FileNotDownloaded or Conflict.
        /// </summary>
        internal WorkspaceItem(WebResource webResource, string localFilePath, string relativePath)
        {
            Id = Guid.NewGuid();
            SyncState = FileSyncState.Unknown;
            IsActive = false;

            WebResourceId = webResource.Id;
            WebResourceName = webResource.Name;
            IsManaged = webResource.IsManaged.GetValueOrDefault();
            IsCustomizable = webResource.IsCustomizable.Value;

            FilePath = localFilePath;
            FileRelativePath = relativePath;

            UpdateContent(webResource);
        }

        #endregion

        /// <summary>
        /// Maps the comparison to a state: Equal gives Published, NoLocaFile gives
        /// FileNotDownloaded, and Mismatch gives Conflict.
        /// </summary>
        internal void UpdateContent(WebResource webResource)
        {
            Trace.Default.Debug($"WebResource content changed({WebResourceName})");
            // cache the content
            _webResourceContent64 = webResource.Content;
            // update File State
            switch (compare())
            {
                case CompareResult.Equal:
                    SyncState = FileSyncState.Published;
                    break;
                case CompareResult.NoLocaFile:
                    SyncState = FileSyncState.FileNotDownloaded;
                    break;
                case CompareResult.Mismatch:
                    SyncState = FileSyncState.Conflict;
                    break;
            }
        }

        /// <summary>
        /// Returns an empty string when no content is cached. When decoding fails, the error is
        /// logged and a message text is returned instead of throwing, so compare sees a mismatch
        /// unless the file holds that same text.
        /// </summary>
        public string GetWebResourceContentUTF8()
        {
            if (_webResourceContent64 == null)
                return string.Empty;

            try
            {                    
                return FileEncoding.UTF8DecodeFrom64(_webResourceContent64);
            }
            catch (Exception exception)
            {
                Trace.LogException(Trace.Default, exception);
                return $"Cannot decode web-resource '{WebResourceName}' content from Base64";
            }
        }

        public string GetWebResourceContent64()
        {
            return _webResourceContent64 ?? string.Empty;
        }

        /// <summary>
        /// A deletion sets FileNotDownloaded without comparing. When content differs, a newly
        /// created file becomes PendingUpdate (ready to upload), and any other change becomes
        /// PendingMerge. Matching content sets Published.
        /// </summary>
        public void LocalFileChanged(WatcherChangeTypes changeType)
        {
            lock (_lockObject)
            {
                Trace.Default.Debug($"Local file changed({WebResourceName}_{changeType})");
                if (changeType == WatcherChangeTypes.Deleted)
                {
                    SyncState = FileSyncState.FileNotDownloaded;
                    return;
                }
                switch (compare())
                {
                    case CompareResult.Equal:
                        SyncState = FileSyncState.Published;
                        break;
                    case CompareResult.Mismatch:
                        SyncState = changeType == WatcherChangeTypes.Created
                            ? FileSyncState.PendingUpdate
                            : FileSyncState.PendingMerge;
                        break;
                    case CompareResult.NoLocaFile:
                        // this cannot happen here, because a file has to exist if we receive a change notification
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        CompareResult compare()
        {
            // A missing file is reported before any read, so the local read below never runs on an
            // absent path.
            if (!File.Exists(FilePath))
                return CompareResult.NoLocaFile;

            // WebRsource.Content is UTF8 Content base64-encoded  
            // We don't compare the base64 encoded data because it includes a byte-order-mark. If
            // we dont remove the the BOM it will decode to a different string with different 
            // length.
            if (GetLocalFileContentUTF8() != GetWebResourceContentUTF8())
                return CompareResult.Mismatch;

            return CompareResult.Equal;
        }

        #region Properties

        public Guid Id
        {
            get { return _id; }
            private set
            {
                if (_id == value)
                    return;
                _id = value;
                onPropertyChanged(nameof(Id));
            }
        }

        public Guid WebResourceId
        {
            get { return _webResourceId; }
            private set
            {
                if (_webResourceId == value)
                    return;
                _webResourceId = value;
                onPropertyChanged(nameof(WebResourceId));
            }
        }

        public string WebResourceName
        {
            get { return _webResourceName; }
            private set
            {
                if (_webResourceName == value)
                    return;
                _webResourceName = value;
                onPropertyChanged(nameof(WebResourceName));
            }
        }

        public string FilePath
        {
            get { return _filePath; }
            private set
            {
                if (_filePath == value)
                    return;
                _filePath = value;
                onPropertyChanged(nameof(FilePath));
            }
        }

        public string FileRelativePath
        {
            get { return _fileRelativePath; }
            private set
            {
                if (_fileRelativePath == value)
                    return;
                _fileRelativePath = value;
                onPropertyChanged(nameof(FileRelativePath));
            }
        }

        /// <summary>
        /// File.ReadAllText throws when the file does not exist; compare checks for the file first,
        /// but GetLocalFileContent64 does not.
        /// </summary>
        public string GetLocalFileContentUTF8()
        {
            return File.ReadAllText(FilePath, System.Text.Encoding.UTF8);
        }

        public string GetLocalFileContent64()
        {
            var utf8Content = GetLocalFileContentUTF8();
            // encoding to base64 includes the BOM       
            return FileEncoding.UTF8EncodeTo64(utf8Content);
        }

        /// <summary>
        /// Setting true is ignored for a non-customizable item, while false is always accepted.
        /// Project.SelectSolution relies on this as a second guard.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (_isActive == value)
                    return;
                if (value && !IsCustomizable)
                    return;
                _isActive = value;
                onPropertyChanged(nameof(IsActive));
            }
        }

        /// <summary>
        /// Public setter: Project writes Updating, Publishing and the callback results here, and
        /// assigning the current value raises no event.
        /// </summary>
        public FileSyncState SyncState
        {
            get { return _syncState; }
            set
            {
                if (_syncState == value)
                    return;
                _syncState = value;
                onPropertyChanged(nameof(SyncState));
            }
        }

        public bool IsManaged
        {
            get { return _isManaged; }
            private set
            {
                if (_isManaged == value)
                    return;
                _isManaged = value;
                onPropertyChanged(nameof(IsManaged));
            }
        }

        public bool IsCustomizable
        {
            get { return _isCustomizable; }
            private set
            {
                if (_isCustomizable == value)
                    return;
                _isCustomizable = value;
                onPropertyChanged(nameof(IsCustomizable));
            }
        }

        #endregion

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
