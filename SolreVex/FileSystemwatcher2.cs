/*
 * Turns bursts of change notifications for a single file into one delayed event. The watcher's
 * Changed handler only stamps an entry in a path-keyed queue. A repeating timer then raises
 * FileChangedDelayed for each entry that has stayed quiet longer than the delay and removes it.
 * Both sides share one lock around the queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;

namespace SolreVex
{
    /// <summary>
    ///   Overwrite a few methods from System.IO.FileSystemWatcher to not raise events several times, because of an open issue
    ///   in .NET 4.0: https://connect.microsoft.com/VisualStudio/feedback/details/634747/filesystemwatcher-events-duplicated
    /// </summary>
    internal class FileSystemwatcher2 : IDisposable
    {
        /// <summary>
        /// Static, so all instances serialize on the same lock.
        /// </summary>
        private static readonly object _queueLock = new object();
        private readonly int _delay;
        private readonly Dictionary<string, QueueItem> _eventQueue;
        private readonly FileSystemWatcher _fileSystemWatcher;
        private readonly System.Timers.Timer _queueTimer;
        private bool _disposed;

        public FileSystemwatcher2(string fullPath)
        {
            // Keys ignore case, so paths differing only in case share one entry.
            _eventQueue = new Dictionary<string, QueueItem>(StringComparer.OrdinalIgnoreCase);
            // Quiet period in milliseconds an entry must exceed before its event is raised.
            _delay = 500;
            // The directory becomes the watch root and the file name part becomes the filter.
            var dir = Path.GetDirectoryName(fullPath);
            var filter = Path.GetFileName(fullPath);
            _fileSystemWatcher = new FileSystemWatcher(dir, filter);
            _fileSystemWatcher.Changed += fileChanged;
            _fileSystemWatcher.EnableRaisingEvents = true;
            _fileSystemWatcher.NotifyFilter = NotifyFilters.CreationTime | NotifyFilters.LastWrite | NotifyFilters.FileName;
            _queueTimer = new System.Timers.Timer();
            _queueTimer.Elapsed += queueTimerElapsed;
            // The queue is polled every 125 ms, so an event fires between about 500 and 625 ms
            // after the last change.
            _queueTimer.Interval = 125;
            _queueTimer.AutoReset = true;
            _queueTimer.Start();
        }

        public event FileSystemEventHandler FileChangedDelayed;

        private void fileChanged(object sender, FileSystemEventArgs e)
        {
            lock (_queueLock)
            {
                var now = DateTime.Now;
                Trace.Default.Debug("NewItem/Update queue item {0}; Time={1}", e.Name, now);
                // Overwriting the entry restarts its quiet period. For changes at 0, 200 and 300
                // ms, the entry holds 300, and the first tick after 800 ms raises one event.
                _eventQueue[e.FullPath] = new QueueItem(now, e);
            }
        }

        private void queueTimerElapsed(object sender, ElapsedEventArgs e)
        {
            QueueItem[] readyItems;
            lock (_queueLock)
            {
                DateTime reference = DateTime.Now;
                // Snapshot with ToArray, so entries can be removed from the dictionary while
                // looping.
                readyItems = _eventQueue.Values.Where(qi => reference.Subtract(qi.Fired).TotalMilliseconds > _delay).ToArray();
                foreach (var item in readyItems)
                {
                    onChangeDelayed(item);
                    // Removal happens even when nothing is subscribed, so the queue never holds
                    // stale entries.
                    _eventQueue.Remove(item.EventArgs.FullPath);
                    Trace.Default.Debug("QueueItem {0}", _eventQueue.Count());
                }
            }
        }

        private void onChangeDelayed(QueueItem queueItem)
        {
            if (FileChangedDelayed == null)
                return;
            Trace.Default.Debug("Raise change delay event {0}", queueItem.EventArgs.Name);
            // BeginInvoke runs the handler asynchronously, so a slow subscriber does not hold the
            // queue lock or delay the timer.
            FileChangedDelayed.BeginInvoke(this, queueItem.EventArgs, null, null);
        }

        #region Dispose

        /// <summary>
        /// Stops the timer before disposing it, then detaches the handler so the watcher no longer
        /// feeds the queue.
        /// </summary>
        private void disposeManaged()
        {
            if (_queueTimer != null)
            {
                _queueTimer.Stop();
                _queueTimer.Dispose();
            }
            if (_fileSystemWatcher != null)
            {
                _fileSystemWatcher.Changed -= fileChanged;
                _fileSystemWatcher.Dispose();
            }
        }

        public void Dispose()
        {
            dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls do nothing after the first.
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

        #region Nested type: QueueItem

        private class QueueItem
        {
            public QueueItem(DateTime fired, FileSystemEventArgs eventArgs)
            {
                Fired = fired;
                EventArgs = eventArgs;
            }

            public DateTime Fired { get; private set; }

            public FileSystemEventArgs EventArgs { get; private set; }
        }

        #endregion
    }
}
