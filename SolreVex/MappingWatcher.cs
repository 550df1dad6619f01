/*
 * Connects a FileObserver to mapping-level callbacks. Initialize registers each mapping's file
 * with the mapping attached. Start and Stop subscribe and unsubscribe. Each change notification is
 * cast back to its mapping and forwarded to the handler unless the mapping is disabled. Initialize
 * must come before Start or Stop, which otherwise throw.
 */
using System;
using System.IO;

namespace SolreVex
{
	internal class FileObservationRegistration
	{
		/// <summary>
		/// Pairs a file name with any payload, which the observer hands back when that file
		/// changes.
		/// </summary>
		public FileObservationRegistration(string fileName, object addInfo)
		{
			FileName = fileName;
			AddInfo = addInfo;
		}

		public string FileName { get; private set; }

		public object AddInfo { get; private set; }
	}

	internal class MappingWatcher : IDisposable
	{
		internal delegate void FileChangedHandler(FileInfo fileInfo, WebResourceFileMapping webResourceFileMapping);

		private readonly FileChangedHandler _fileChanged;
		private FileObserver _fileObserver;
		private bool _disposed;

		internal MappingWatcher(FileChangedHandler fileChanged)
		{
			_fileChanged = fileChanged;
		}

		public void Initialize(string basePath, System.Collections.Generic.IEnumerable<WebResourceFileMapping> mappings)
		{
			_fileObserver = new FileObserver(basePath);

			foreach (var mapping in mappings)
			{
				// The mapping itself is the payload, so fileChanged can recover it by a cast.
				_fileObserver.RegisterFile(new FileObservationRegistration(mapping.FileName, mapping));
			}
			Trace.Default.Info("{0} mapped files registered for observation", _fileObserver.RegisterFilesCount);
		}

		public void Start()
		{
			if (_fileObserver == null)
				throw new ApplicationException("Initialize not called!");	

			// Subscribe and UnSubscribe get the same method group. Delegates of the same target
			// and method compare equal, so Stop can find the handler that Start added.
			_fileObserver.Subscribe(fileChanged);
		}

		public void Stop()
		{
			if (_fileObserver == null)
				throw new ApplicationException("Initialize not called!");

			_fileObserver.UnSubscribe(fileChanged);
		}

		private void disposeManaged()
		{
			// If Initialize never ran there is nothing to release; otherwise the handler is
			// unsubscribed before the observer is disposed.
			if (_fileObserver == null) return;

			Stop();
			_fileObserver.Dispose();
		}

		private void fileChanged(FileInfo file, object addInfo)
		{
			// The cast relies on every registration made in Initialize carrying a
			// WebResourceFileMapping.
			var mapping = (WebResourceFileMapping)addInfo;

			Trace.Default.Info("EVENT: {0} --> {1}", file.Name, mapping.WebResourceName);

			// Enabled is read when each event arrives, so disabling a mapping takes effect without
			// registering it again.
			if (!mapping.Enabled)
			{
				Trace.Default.Info("WebResource '{0}' update disabled", mapping.WebResourceName);
				return;
			}

			_fileChanged(file, mapping);
		}

		public void Dispose()
		{
			dispose(true);
			GC.SuppressFinalize(this);
		}

		private void dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
					disposeManaged();
			}
			_disposed = true;
		}
	}
}
