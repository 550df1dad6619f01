/*
 * Keeps one delayed watcher per registered absolute file path and passes each Changed, Created or
 * Deleted notification from those watchers to a shared list of subscribers. RegisterFile creates a
 * FileSystemwatcher2 and hooks its FileChangedDelayed event to fileChangedDelayed; UnRegisterFile
 * unhooks and disposes it. Notifications arrive on the watchers' timer threads, so the path
 * dictionary and the subscriber list are each locked on themselves. Subscribers are called in
 * subscription order until one sets Cancel on the shared event args. Dispose drops all
 * subscribers, then all watchers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolreVex.Model.FileSystem {
    public class FileObserver : IDisposable {
        public delegate void FileChangedHandler( object sender, FileChangedEventArgs e );

        /// <summary>
        /// A handler subscribed twice is called twice per event, and UnSubscribe removes only its
        /// first entry.
        /// </summary>
        private readonly List<FileChangedHandler> _notificationSubscriptions;
        /// <summary>
        /// Keys compare case-insensitively, so 'C:\A.js' and 'c:\a.js' share one watcher and an
        /// event's FullPath matches whatever its casing.
        /// </summary>
        private readonly Dictionary<string, FileSystemwatcher2> _registeredFiles;
        private bool _disposed;

        public FileObserver() {
            _registeredFiles = new Dictionary<string, FileSystemwatcher2>( StringComparer.OrdinalIgnoreCase );
            _notificationSubscriptions = new List<FileChangedHandler>();
        }

        private void fileChangedDelayed( object sender, FileSystemEventArgs e ) {
            Trace.Default.Debug( "FileObserverNotification({1}_{0}) to {2} subscribers", e.ChangeType, e.Name, _notificationSubscriptions.Count );
            // Any other change type, such as Renamed, is dropped.
            if( e.ChangeType != WatcherChangeTypes.Changed && e.ChangeType != WatcherChangeTypes.Deleted && e.ChangeType != WatcherChangeTypes.Created ) {
                Trace.Default.Warn( "FileChange discarded!" );
                return;
            }
            bool registered;
            // Locked because timer threads read the dictionary here while registration may change
            // it on another thread.
            lock( _registeredFiles ) {
                registered = _registeredFiles.ContainsKey( e.FullPath );
            }
            if( !registered ) {
                Trace.Default.Warn( "FileChange for a file that is not registered!" );
                return;
            }
            var args = new FileChangedEventArgs( e );
            // Subscribers run in order, from a copy so that one may subscribe or unsubscribe meanwhile.
            // Once one sets Cancel, the later ones are skipped.
            FileChangedHandler[] subscriptions;
            lock( _notificationSubscriptions ) {
                subscriptions = _notificationSubscriptions.ToArray();
            }
            foreach( var subscription in subscriptions ) {
                subscription( this, args );
                if( args.Cancel ) {
                    break;
                }
            }
        }

        public void Subscribe( FileChangedHandler subscriber ) {
            lock( _notificationSubscriptions ) {
                _notificationSubscriptions.Add( subscriber );
            }
            Trace.Default.Debug( string.Format( "File observation subscription, count={0}", _notificationSubscriptions.Count ) );
        }

        public void UnSubscribe( FileChangedHandler subscriber ) {
            lock( _notificationSubscriptions ) {
                _notificationSubscriptions.Remove( subscriber );
            }
            Trace.Default.Debug( string.Format( "File observation unsubscription, count={0}", _notificationSubscriptions.Count ) );
        }

        public void UnSubscribeAll() {
            lock( _notificationSubscriptions ) {
                var fileChangedHandlers = _notificationSubscriptions.ToArray();
                foreach( var fileChangedHandler in fileChangedHandlers ) {
                    _notificationSubscriptions.Remove( fileChangedHandler );
                }
            }
        }

        /// <summary>
        /// Blank paths are ignored and relative paths throw. A path that is already registered, or
        /// whose directory does not exist, is skipped without error, so a file in a directory
        /// created later needs RegisterFile again. A root path has no directory name and reaches
        /// the watcher constructor, which throws.
        /// </summary>
        public void RegisterFile( string fullPath ) {
            if( string.IsNullOrWhiteSpace( fullPath ) ) {
                return;
            }
            if( !Path.IsPathRooted( fullPath ) ) {
                throw new ApplicationException( "Cannot register a relative path!" );
            }
            if( _registeredFiles.ContainsKey( fullPath ) ) {
                return;
            }
            var directory = Path.GetDirectoryName( fullPath );
            if( directory != null ) {
                if( !Directory.Exists( directory ) ) {
                    return;
                }
            }
            var watcher = new FileSystemwatcher2( fullPath );
            watcher.FileChangedDelayed += fileChangedDelayed;
            lock( _registeredFiles ) {
                _registeredFiles.Add( fullPath, watcher );
            }
            Trace.Default.Debug( string.Format( "Registered '{0}' for notification, count={1}", fullPath, _registeredFiles.Count ) );
        }

        /// <summary>
        /// Follows RegisterFile's argument rules, and unknown paths are ignored. The handler is
        /// detached before disposal, so a later raise of the watcher's event no longer reaches this
        /// observer.
        /// </summary>
        public void UnRegisterFile( string fullPath ) {
            if( string.IsNullOrWhiteSpace( fullPath ) ) {
                return;
            }
            if( !Path.IsPathRooted( fullPath ) ) {
                throw new ApplicationException( "Cannot unregister a relative path!" );
            }
            if( !_registeredFiles.ContainsKey( fullPath ) ) {
                return;
            }
            var watcher = _registeredFiles[fullPath];
            watcher.FileChangedDelayed -= fileChangedDelayed;
            watcher.Dispose();
            lock( _registeredFiles ) {
                _registeredFiles.Remove( fullPath );
            }
            Trace.Default.Debug( string.Format( "Unregistered '{0}' from notification, count={1}", fullPath, _registeredFiles.Count ) );
        }

        public void UnRegisterAll() {
            // Keys are copied first because UnRegisterFile removes entries, which would break
            // enumeration of the live key collection.
            var files = _registeredFiles.Keys.ToArray();
            foreach( var file in files ) {
                UnRegisterFile( file );
            }
        }

        /// <summary>
        /// Subscribers are dropped before watchers, so any notification still raised while watchers
        /// are torn down finds an empty list.
        /// </summary>
        private void disposeManaged() {
            UnSubscribeAll();
            UnRegisterAll();
        }

        public void Dispose() {
            dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// A second Dispose does nothing, because _disposed stays true after the first.
        /// </summary>
        private void dispose( bool disposing ) {
            if( !_disposed ) {
                if( disposing ) {
                    disposeManaged();
                }
            }
            _disposed = true;
        }
    }
}
