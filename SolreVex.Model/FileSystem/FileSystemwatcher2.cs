/*
 * Watches one file through a FileSystemWatcher on its directory, filtered to its file name, and
 * debounces the raw Changed, Created and Deleted events before raising them again as
 * FileChangedDelayed. Raw events are queued with their arrival time. A timer ticking every 250 ms
 * releases queued items once they are at least 500 ms old, and it drops repeats of the same path
 * and change type within one tick. The queue lock is static, shared by every instance, and
 * subscribers run on the timer thread while that lock is held.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;

namespace SolreVex.Model.FileSystem {
    internal class FileSystemwatcher2 : IDisposable {
        /// <summary>
        /// Static, so raw events and timer ticks of all instances wait on this one lock, including
        /// the subscriber calls made inside queueTimerElapsed.
        /// </summary>
        private static readonly object _queueLock = new object();
        /// <summary>
        /// Minimum age in milliseconds that a queued event must reach before it is released.
        /// </summary>
        private readonly int _delay;
        private readonly Queue<QueueItem> _eventQueue;
        private readonly FileSystemWatcher _fileSystemWatcher;
        private readonly Timer _queueTimer;
        private bool _disposed;

        public FileSystemwatcher2( string fullPath ) {
            _delay = 500;
            _eventQueue = new Queue<QueueItem>();

            var directory = Path.GetDirectoryName( fullPath );
            var filter = Path.GetFileName( fullPath );
            if( directory == null ) {
                throw new ApplicationException( "Directoy must not be null!" );
            }
            _fileSystemWatcher = new FileSystemWatcher( directory, filter );
            _fileSystemWatcher.Changed += fileChanged;
            _fileSystemWatcher.Deleted += fileChanged;
            _fileSystemWatcher.Created += fileChanged;
            _fileSystemWatcher.EnableRaisingEvents = true;
            _fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.CreationTime;

            _queueTimer = new Timer();
            _queueTimer.Elapsed += queueTimerElapsed;
            _queueTimer.Interval = 250;
            _queueTimer.AutoReset = true;
            _queueTimer.Start();
        }

        public event FileSystemEventHandler FileChangedDelayed;

        private void fileChanged( object sender, FileSystemEventArgs e ) {
            lock( _queueLock ) {
                Trace.Default.Debug( string.Format( "{0}_{1} event .. queueing", e.Name, e.ChangeType ) );
                var now = DateTime.Now;
                _eventQueue.Enqueue( new QueueItem( now, e ) );
            }
        }

        private void queueTimerElapsed( object sender, ElapsedEventArgs e ) {
            lock( _queueLock ) {
                if( _eventQueue.Count == 0 ) {
                    return;
                }
                var readyItems = new List<QueueItem>();
                while( _eventQueue.Count > 0 ) {
                    var oldestItem = _eventQueue.Peek();
                    // Items leave strictly in arrival order: the first item still younger than
                    // _delay ends the whole pass, and it waits for a later tick along with every
                    // item behind it.
                    if( DateTime.Now.Subtract( oldestItem.Fired ).TotalMilliseconds < _delay ) {
                        return;
                    }
                    var readyItem = _eventQueue.Dequeue();
                    // Duplicates are only suppressed among items released in the same pass.
                    // Example: with Changed at 0 ms and again at 100 ms and a tick at 750 ms, both
                    // are old enough and only the first is raised. If the second arrived at 400 ms
                    // and a tick ran at 500 ms, the first is raised then while the second, only
                    // 100 ms old, waits, and a later tick raises it as well.
                    var found = readyItems.FindLast( item => item.EventArgs.FullPath == readyItem.EventArgs.FullPath && item.EventArgs.ChangeType == readyItem.EventArgs.ChangeType );
                    if( found == null ) {
                        Trace.Default.Debug( string.Format( "QueueItemEvent({0}_{1})", readyItem.EventArgs.Name, readyItem.EventArgs.ChangeType ) );
                        onChangeDelayed( readyItem );
                    }
                    readyItems.Add( readyItem );
                }
            }
        }

        private void onChangeDelayed( QueueItem queueItem ) {
            if( FileChangedDelayed != null ) {
                FileChangedDelayed( this, queueItem.EventArgs );
            }
        }

        private void disposeManaged() {
            if( _queueTimer != null ) {
                _queueTimer.Stop();
                _queueTimer.Dispose();
            }
            if( _fileSystemWatcher != null ) {
                _fileSystemWatcher.Changed -= fileChanged;
                _fileSystemWatcher.Dispose();
            }
        }

        public void Dispose() {
            dispose( true );
            GC.SuppressFinalize( this );
        }

        private void dispose( bool disposing ) {
            if( !_disposed ) {
                if( disposing ) {
                    disposeManaged();
                }
            }
            _disposed = true;
        }

        private class QueueItem {
            public QueueItem( DateTime fired, FileSystemEventArgs eventArgs ) {
                Fired = fired;
                EventArgs = eventArgs;
            }

            public DateTime Fired { get; private set; }
            public FileSystemEventArgs EventArgs { get; private set; }
        }
    }
}
