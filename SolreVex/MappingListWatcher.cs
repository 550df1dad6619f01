/*
 * Connects a MappingList to a FileObserver so that changes to mapped files raise
 * MappedFileChanged. Through the list's CollectionChanged event, adding and removing mappings
 * registers and unregisters their relative paths with the observer. Start and Stop attach and
 * detach the callback that turns observer notifications into events. A notification is forwarded
 * only when its path has a mapping and the file's length or last write time differs from the
 * mapping's stored FileInfo. Dispose stops watching and disposes the observer.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using Crm2011.Framework.Core.helper;

namespace SolreVex
{
    internal delegate void MappedFileChangedEventHandler(object sender, MappingFileChangedEventHandlerArgs e);

    internal sealed class MappingListWatcher : IDisposable
    {
        private readonly FileObserver _fileObserver;
        private readonly MappingList _mappings;
      

        public MappingListWatcher(string basePath, MappingList mappings)
        {
            // Paths are registered only through CollectionChanged, so mappings present before the
            // handler is attached would never be observed; the list must therefore start empty.
            if (mappings.Count != 0)
            {
                throw new ApplicationException("No Mapping allowed yet");
            }
         
            _mappings = mappings;
            _mappings.CollectionChanged += mappingsCollectionChanged;

            _fileObserver = new FileObserver(basePath);
        }

      

        /// <summary>
        /// Both helpers check IsUnderObservation first, so repeated adds or removes of the same
        /// path have no further effect.
        /// </summary>
        private void disableFileChangeNotifications(string relativePath)
        {
            if (!_fileObserver.IsUnderObservation(relativePath)) return;
            Trace.Default.Debug("Disable file notification {0}", relativePath);
            _fileObserver.UnRegisterFile(relativePath);
        }

        private void enableFileChangeNotifications(string relativePath)
        {
            if (_fileObserver.IsUnderObservation(relativePath))
                return;
            Trace.Default.Debug("Enable file notification {0}", relativePath);
            _fileObserver.RegisterFile(relativePath);
        }

        private void mappingsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                        foreach (MappingModel mapping in e.NewItems.Cast<MappingModel>())
                        {
                            enableFileChangeNotifications(mapping.FileRelativePath);
                        }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                        foreach (MappingModel mapping in e.OldItems.Cast<MappingModel>())
                        {
                            disableFileChangeNotifications(mapping.FileRelativePath);
                        }
                    break;
                // Reset clears every observed path at once, matching a list that was cleared.
                case NotifyCollectionChangedAction.Reset:
                    _fileObserver.Clear();
                    break;
                // Replace and Move are not handled here and throw.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public event MappedFileChangedEventHandler MappedFileChanged;

        public void Start()
        {
            if (_fileObserver == null)
            {
                throw new ApplicationException("Initialize not called!");
            }

            _fileObserver.Subscribe(fileChanged);
        }

        public void Stop()
        {
            if (_fileObserver == null)
            {
                throw new ApplicationException("Initialize not called!");
            }

            _fileObserver.UnSubscribe(fileChanged);
        }

        #region IDisposable members
        /// <summary>
        /// Set after the first dispose, so later calls do nothing.
        /// </summary>
        private bool _disposed;  // to detect redundant calls

        private void disposeManaged()
        {
            if (_fileObserver == null) return;
            // Detaches the callback before the observer is disposed.
            Stop();
            _fileObserver.Dispose();
        }

        private void fileChanged(string relativePath, System.IO.FileInfo fileInfo)
        {
            MappingModel mapping = _mappings.GetMapping(relativePath);

            if (mapping == null) return;

            Trace.Default.Info("EVENT: {0} --> {1}", relativePath, mapping.WebResourceName);
            // The same length and last write time as recorded means nothing relevant changed,
            // which filters duplicate notifications for one write; a mapping without FileInfo
            // always passes through.
            if (mapping.FileInfo != null && fileInfo.Length == mapping.FileInfo.Length && fileInfo.LastWriteTimeUtc == mapping.FileInfo.LastWriteTimeUtc)
            {
                Trace.Default.Debug("Received file changed event for file {0} but no required property changed!??", fileInfo.Name);
                return;
            }

            onMappingFileChanged(new MappingFileChangedEventHandlerArgs(fileInfo, mapping));
        }

        private void onMappingFileChanged(MappingFileChangedEventHandlerArgs e)
        {
            // Copied to a local so an unsubscription between the null check and the call cannot
            // leave a null handler.
            MappedFileChangedEventHandler handler = MappedFileChanged;
            if (handler != null) handler(this, e);
        }


        public void Dispose()
        {
            dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        private void dispose(bool disposing)
        {
            if (_disposed) return;
            if (disposing)
            {
                // Free managed objects.
                disposeManaged();
            }
            // No unmanaged resources...
            _disposed = true;
        }
        #endregion
    }
}
