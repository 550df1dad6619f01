/*
 * Keeps one watcher per registered absolute file path and passes each reported change to an
 * ordered list of subscriber delegates. RegisterFile creates a FileSystemwatcher2 for the path and
 * hooks its FileChangedDelayed event to fileChangedDelayed. That handler drops every change type
 * but Changed, and any path no longer registered, then calls notifySubscribers. Subscribers run in
 * subscription order and share one FileChangedEventArgs, so a handler that sets Cancel stops the
 * ones after it. Disposing removes all subscribers, then detaches and disposes every watcher.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Crm2011.Framework.Core;

namespace SolreVex
{
    public class FileObserver : IDisposable
    {
        public delegate void FileChangedHandler(object sender, FileChangedEventArgs e);

        private readonly List<FileChangedHandler> _notificationSubscriptions;
        private readonly Dictionary<string, FileSystemwatcher2> _registeredFiles;

        private bool _disposed;

        public FileObserver()
        {
            // Keys compare case-insensitively, so "C:\A.js" and "c:\a.js" share one entry and one
            // watcher.
            _registeredFiles = new Dictionary<string, FileSystemwatcher2>(StringComparer.OrdinalIgnoreCase);
            _notificationSubscriptions = new List<FileChangedHandler>();
        }

        private void fileChangedDelayed(object sender, FileSystemEventArgs e)
        {
            Trace.Default.Debug("File {0}: {1}", e.ChangeType, e.Name);
            // Created, Deleted and Renamed notifications are ignored here.
            if (e.ChangeType != WatcherChangeTypes.Changed)
                return;

            // Drops late events from a watcher whose path was unregistered after the change was
            // reported.
            lock (_registeredFiles)
                if (!_registeredFiles.ContainsKey(e.FullPath))
                    return;

            notifySubscribers(e.FullPath);
        }

        #region consumer
        public void Subscribe(FileChangedHandler subscriber)
        {
            lock (_notificationSubscriptions)
                _notificationSubscriptions.Add(subscriber);
        }
        public void UnSubscribe(FileChangedHandler subscriber)
        {
            lock (_notificationSubscriptions)
                _notificationSubscriptions.Remove(subscriber);
        }
        public void UnSubscribeAll()
        {
            lock (_notificationSubscriptions)
            {
                var handlers = _notificationSubscriptions.ToArray();
                foreach (var handler in handlers)
                    _notificationSubscriptions.Remove(handler);
            }
        }
        #endregion consumer

        /// <summary>
        /// Throws ApplicationException for a relative path. Registering a path that is already
        /// present, in any letter case, does nothing, so each path has at most one watcher.
        /// </summary>
        public void RegisterFile(string fullPath)
        {
            if (!Path.IsPathRooted(fullPath))
                throw new ApplicationException("Cannot register a relative path!");
            if (_registeredFiles.ContainsKey(fullPath))
                return;
            Trace.Default.Debug("Register file notification {0}", fullPath);
            FileSystemwatcher2 fsWatcher = new FileSystemwatcher2(fullPath);
            fsWatcher.FileChangedDelayed += fileChangedDelayed;
            lock (_registeredFiles)
                _registeredFiles.Add(fullPath, fsWatcher);
        }

        /// <summary>
        /// Unknown paths are ignored. The handler is detached before the watcher is disposed, and
        /// the entry is removed last.
        /// </summary>
        public void UnRegisterFile(string fullPath)
        {
            if (!Path.IsPathRooted(fullPath))
                throw new ApplicationException("Cannot unregister a relative path!");
            if (!_registeredFiles.ContainsKey(fullPath)) return;
            Trace.Default.Debug("UnRegister file notification {0}", fullPath);
            FileSystemwatcher2 fileSystemwatcher = _registeredFiles[fullPath];
            fileSystemwatcher.FileChangedDelayed -= fileChangedDelayed;
            fileSystemwatcher.Dispose();
            lock (_registeredFiles)
                _registeredFiles.Remove(fullPath);
        }

        public void UnRegisterAll()
        {
            // The keys are copied first because UnRegisterFile removes entries from the dictionary
            // being enumerated.
            var allFiles = _registeredFiles.Keys.ToArray();
            foreach (var file in allFiles)
                UnRegisterFile(file);
        }

        /// <summary>
        /// Copies the subscriber list under the lock and invokes the handlers outside it, so a
        /// handler may subscribe or unsubscribe without touching the collection being enumerated.
        /// </summary>
        private void notifySubscribers(string fullPath)
        {
            FileChangedEventArgs eventArgs = new FileChangedEventArgs(new FileInfo(fullPath));
            FileChangedHandler[] subscribers;
            lock (_notificationSubscriptions)
                subscribers = _notificationSubscriptions.ToArray();
            foreach (FileChangedHandler subscriber in subscribers)
            {
                // delegate the change to the consumer
                subscriber(this, eventArgs);
                if (eventArgs.Cancel)
                    // any consumer canceled it, we no longer pass it to the next consumer
                    break;
            }
        }

        private void disposeManaged()
        {
            UnSubscribeAll();
            UnRegisterAll();
        }

        #region dispose
        public void Dispose()
        {
            dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call with disposing true releases the subscribers and watchers; later
        /// calls do nothing.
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
