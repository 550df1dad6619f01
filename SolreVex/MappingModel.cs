/*
 * Holds the state of one mapped file/web resource pair for binding. It copies identity fields from
 * the web resource once at construction and derives the starting sync status from whether the
 * local file exists. The mutable properties raise change notifications only when the value really
 * changes.
 */
using System;
using System.IO;
using Microsoft.Practices.Prism.ViewModel;

namespace SolreVex
{
    /// <summary>
    ///   Containing one row of information from the mappings xml, each row represent one file/webresource couple
    /// </summary>
    public class MappingModel : NotificationObject
    {
        private string _fileRelativePath;

        private bool _autoUpdate;

        private FileSyncStatus _syncStatus = FileSyncStatus.Undefined;

        private FileInfo _fileInfo;

        internal MappingModel(WebResource webResource, string fullPath, string fileRelativePath)
        {
            // A fresh Guid on every construction, so Id tells rows apart and is separate from
            // WebResourceId.
            Id = Guid.NewGuid();
            WebResourceId = webResource.Id;
            WebResourceType = WebResourceHelper.GetTypeValue(webResource);
            WebResourceName = webResource.Name;
            FileRelativePath = fileRelativePath;
            AutoUpdate = false;
            // A web resource with no IsManaged value is treated as unmanaged.
            IsManaged = webResource.IsManaged.GetValueOrDefault();
            // An existing local file starts as FileNotInCrm with its FileInfo set; otherwise the
            // status is FileNotDownloaded and FileInfo is null.
            if (File.Exists(fullPath))
            {
                SyncStatus = FileSyncStatus.FileNotInCrm;
                FileInfo = new FileInfo(fullPath);
            }
            else
            {
                SyncStatus = FileSyncStatus.FileNotDownloaded;
                FileInfo = null;
            }
        }

        public Guid WebResourceId { get; private set; }

        public Guid Id { get; private set; }

        public string FileRelativePath
        {
            get { return _fileRelativePath; }
            set
            {
                // Equal values return early, so assignments that change nothing raise no
                // PropertyChanged.
                if (_fileRelativePath == value)
                    return;
                 _fileRelativePath = value;
                RaisePropertyChanged(() => FileRelativePath);
            }
        }

        public bool AutoUpdate
        {
            get { return _autoUpdate; }
            set
            {
                if (_autoUpdate == value)
                    return;
                 _autoUpdate = value;
                RaisePropertyChanged(() => AutoUpdate);
            }
        }

        public FileSyncStatus SyncStatus
        {
            get { return _syncStatus; }
            set
            {
                if (_syncStatus == value)
                    return;
                _syncStatus = value;
                RaisePropertyChanged(() => SyncStatus);
            }
        }

        public FileInfo FileInfo
        {
            get { return _fileInfo; }
            set
            {
                // FileInfo is compared by reference, so a new FileInfo for the same path still
                // notifies.
                if (_fileInfo == value)
                    return;
                _fileInfo = value;
                RaisePropertyChanged(() => FileInfo);
            }
        }

        public string WebResourceName { get; private set; }

        private int WebResourceType { get; set; }

        public bool IsManaged { get; private set; }

        public bool IsSystem { get; private set; }

        internal bool IgnoreNextFileChange { get; set; }
    }
}
