/*
 * Keeps the list of web resource to file mappings in step with the server's web resources and the
 * local folder. Initialize must supply the list before UpdateMappings, GetMapping or observation
 * are used. Status changes go through SetMappingStatus, which raises
 * MappedWebResourceStatusChanged only when the status really changes. UpdateMappings drops
 * mappings whose resource is gone and adds new ones named by the file name provider.
 * StartLocalFileObservation hands the current mappings to a MappingWatcher, which reports file
 * changes to the caller's handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolreVex.Extensions;

namespace SolreVex
{
	internal delegate void MappingStatusChangedHandler(object sender, MappingStatusChangedEventArgs e);

	internal class MappingStatusChangedEventArgs : EventArgs
	{
		public MappingStatusChangedEventArgs(WebResourceFileMapping mapping)
		{
			Mapping = mapping;
		}

		public WebResourceFileMapping Mapping { get; private set; }
	}

	internal class MappingDataManager
	{
		private List<WebResourceFileMapping> _mappings;
		private readonly DirectoryManager _directoryManager;
		private MappingWatcher _mappingWatcher;
		private readonly IFileNameProvider _fileNameProvider;

		internal MappingDataManager(DirectoryManager directoryManager, IEnumerable<string> removePublisherPrefixes)
		{
			_directoryManager = directoryManager;
			// The Factory picks the provider from the directory manager, and the publisher
			// prefixes are passed to it straight away so it is ready before any GetFileName call.
			_fileNameProvider = Factory.GetFileNameProvider(directoryManager);
			_fileNameProvider.Initialize(removePublisherPrefixes);
		}

		public void Initialize(List<WebResourceFileMapping> mappings)
		{
			// A null list is treated as empty. The given list instance is kept, not copied, so the
			// caller and this manager share it.
			_mappings = mappings ?? new List<WebResourceFileMapping>();

			foreach (var mapping in _mappings)
			{
				// localFileExists may rewrite mapping.FileName when the file is found somewhere
				// other than its expected path.
				var existsLocally = localFileExists(mapping);

				SetMappingStatus(mapping, existsLocally ? FileSyncStatus.MappingInitialized : FileSyncStatus.FileNotFound);
			}
		}

		public void SetMappingStatus(WebResourceFileMapping mapping, FileSyncStatus newStatus)
		{
			// Setting the status a mapping already has raises no event.
			if (mapping.SyncStatus != newStatus)
			{
				mapping.SyncStatus = newStatus;
				onSynchronizationStatusChanged(mapping);
			}
		}

		public event MappingStatusChangedHandler MappedWebResourceStatusChanged;

		private void onSynchronizationStatusChanged(WebResourceFileMapping mapping)
		{
			// Handlers receive only the mapping and read its new SyncStatus from it.
			if (MappedWebResourceStatusChanged != null)
				MappedWebResourceStatusChanged(this, new MappingStatusChangedEventArgs(mapping));
		}

		public void UpdateMappings(List<WebResource> webResources)
		{
			Trace.Default.Debug("Removing orphaned mappings (w/o WebResources)");
			foreach (var mapping in _mappings.ToArray()) //use array for removing while iterating
			{
				// A mapping is kept only if some resource matches both its exact, case-sensitive
				// name and its type. Otherwise it is removed and its file is marked as excluded in
				// the directory.
				if (!webResources.Any(wr => wr.Name == mapping.WebResourceName && wr.WebResourceType.Value == mapping.WebResourceType))
				{
					Trace.Default.Warn("Removing mapping {0}, excluding file", mapping.WebResourceName);
					_mappings.Remove(mapping);
					_directoryManager.MarkLocalFileAsExcluded(mapping.FileName);
				}
			}

			//now add new or update existing unmapped WebResources
			Trace.Default.Debug("Checking for new WebResource w/o mapping");
			foreach (var webResource in webResources)
			{
				// The lookup here matches by name ignoring case and does not check type. A found
				// mapping only gets its managed flag refreshed.
				var mapping = GetMapping(webResource);
				if (mapping != null)
				{
					mapping.WebResourceIsManaged = webResource.IsManaged.GetValueOrDefault();
					continue;
				}

				// New mappings start as FileNotFound, and a missing IsManaged value counts as
				// false.
				var newMapping = new WebResourceFileMapping(webResource, _fileNameProvider.GetFileName(webResource), FileSyncStatus.FileNotFound, webResource.IsManaged.GetValueOrDefault());
				_mappings.Add(newMapping);
			}

			Trace.Default.Info("{0} WebResources to file mappings", _mappings.Count);
		}

		public void StartLocalFileObservation(MappingWatcher.FileChangedHandler fileChangedHandler)
		{
			// Only one watcher can run at a time; call StopLocalFileObservation before starting
			// again.
			if (_mappingWatcher != null)
				throw new InvalidOperationException("not supported!");

			// The watcher registers the mappings present at this moment. Mappings added later are
			// not observed until observation is restarted.
			_mappingWatcher = new MappingWatcher(fileChangedHandler.Invoke);
			_mappingWatcher.Initialize(_directoryManager.BasePath, _mappings);
			_mappingWatcher.Start();
		}

		public bool LocalFileObservationIsActive { get { return _mappingWatcher != null; } }

		public void StopLocalFileObservation()
		{
			if (_mappingWatcher != null)
			{
				_mappingWatcher.Stop();
				_mappingWatcher = null;
			}
		}

		public WebResourceFileMapping GetMapping(WebResource webResource)
		{
			// Returns the first mapping whose name matches ignoring case, or null.
			return _mappings.FirstOrDefault(m => 0 == String.Compare(m.WebResourceName, webResource.Name, StringComparison.InvariantCultureIgnoreCase));
		}

		public WebResourceFileMapping GetMapping(string mappingFileName)
		{
			return _mappings.FirstOrDefault(m => 0 == String.Compare(m.FileName, mappingFileName, StringComparison.InvariantCultureIgnoreCase));
		}

		public SynchronizationObject GetSyncObject(WebResource webResource)
		{
			var syncObj = new SynchronizationObject {WebResource = webResource, Mapping = GetMapping(webResource)};
			// Requires an existing mapping for the resource: if GetMapping returns null, reading
			// its FileName throws.
			syncObj.File = new FileInfo(_directoryManager.GetFullPath(syncObj.Mapping.FileName));
			return syncObj;
		}

		private bool localFileExists(WebResourceFileMapping mapping) // not thread-safe!
		{
			var filename = mapping.FileName;
			// First tries the expected relative path. Failing that, it searches the directory and,
			// on a hit, stores the found file's relative path in the mapping, e.g. for a file
			// moved to another subfolder.
			var file = _directoryManager.GetFile(filename);
			if (file != null) //found with same expected path inside directory
				return true;

			file = _directoryManager.FindFile(filename);
			if (file == null)
				return false;

			mapping.FileName = _directoryManager.GetRelativePath(file);
			return true;
		}
	}
}
