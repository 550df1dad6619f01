/*
 * Keeps a bindable list of workspace items in step with local files. Select turns web resources
 * into items, taking each path from the first mapper that returns one. A FileObserver watches
 * every item's file, and list changes register or unregister files with it. File events go back to
 * the matching item by full path, and SyncState changes are passed to the callback given at
 * construction. Open must run before Select so the base path and mappers are set; Close drops the
 * mappers and clears the items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SolreVex.Connector.Crm2011;
using SolreVex.Crm.ServiceContext;
using SolreVex.Model.FileSystem;

namespace SolreVex.Model
{
    /// <summary>
    /// Can select a set of WebResource items from an Org
    /// Can compute local WebResource file name
    /// Can handle the description change from a crm event and keep it as dirty in the workspaceitem
    /// </summary>
    internal class Workspace : IDisposable
    {
        private readonly FileObserver _fileObserver;
        /// <summary>
        /// Set by Open and cleared by Close. computeLocalFileName enumerates it, and foreach over
        /// null throws, so Select needs Open first.
        /// </summary>
        private IEnumerable<IWorkspaceMapper> _workspaceMappers;
        private readonly WorkspaceItemSyncStateChanged _workspaceItemSyncStateChanged;
        private string _basePath;
        private bool _disposed;

        public Workspace(BindingList<WorkspaceItem> workspaceItems, WorkspaceItemSyncStateChanged workspaceItemSyncStateChanged)
        {
            Trace.Default.Debug($"Workspace.New({workspaceItems.Count} items)");
            Items = workspaceItems;
            // Items added from now on get their files registered by this handler. Items already in
            // the passed list are not registered here.
            Items.ListChanged += workspaceItemsOnListChanged;
            _workspaceItemSyncStateChanged = workspaceItemSyncStateChanged;
            _fileObserver = new FileObserver();
            // Observer events go to fileChanged, which finds the matching item.
            _fileObserver.Subscribe(fileChanged);
        }

        private void disposeManaged()
        {
            Trace.Default.Debug("Workspace.Dispose()");
            if (_fileObserver != null)
            {
                _fileObserver.UnRegisterAll();
                _fileObserver.UnSubscribeAll();
                _fileObserver.Dispose();
            }
            if (Items != null)
            {
                Items.ListChanged -= workspaceItemsOnListChanged;
            }
        }

        public void Open(string basePath, IEnumerable<IWorkspaceMapper> workspaceMappers)
        {
            Trace.Default.Info($"Workspace.Open({basePath})");
            _basePath = basePath;
            if (!Directory.Exists(_basePath)) // not exists when creating first time project
            {
                Trace.Default.Warn($"Directory {_basePath} does not exist --> creating...");
                Directory.CreateDirectory(_basePath);
            }
            _workspaceMappers = workspaceMappers;
        }

        public void Close()
        {
            Trace.Default.Debug("Workspace.Close()");
            _workspaceMappers = null;
            Unselect();
        }

        public void Unselect()
        {
            // Clear raises a Reset, and the handler then unregisters every file. The Count check
            // skips this when the list is already empty.
            if (Items.Count > 0)
            {
                Items.Clear();
            }
        }

        public System.ComponentModel.BindingList<WorkspaceItem> Items { get; }

        /// <summary>
        /// Fill the Workspace with the web ressources
        /// </summary>
        /// <param name="webResources"></param>
        public void Select(List<WebResource> webResources)
        {
            Unselect();
            Trace.Default.Debug($"Workspace.Select(WebResources.Count={webResources.Count})");
            foreach (var webResource in webResources)
            {
                Trace.Default.Debug($"Create WorkspaceItem({webResource.Name})");
                var localFileName = computeLocalFileName(webResource);
                // Adding raises ItemAdded, so the handler registers the new file. The relative
                // path is computed against the base path set by Open.
                Items.Add(new WorkspaceItem(webResource, localFileName, FileNDirectory.GetRelativePath(localFileName, _basePath)));
            }
        }

        private string computeLocalFileName(WebResource webResource)
        {
            string localFileName = null;
            // Mappers are tried in order and the first non-null path wins. If every mapper returns
            // null the item gets a null path, which the list handler skips when registering.
            foreach (var mapper in _workspaceMappers)
            {
                localFileName = mapper.GetFilePath(webResource.Name, WebResourceHelper.GetDesc(webResource).DefaultFileExtenstions);
                if (localFileName != null)
                    break;
            }
            return localFileName;
        }

        private WorkspaceItem getWorkspaceItemByFullPath(string fullPath)
        {
            // The match ignores case, so an event for "APP.js" still finds the item for "app.js".
            // On duplicates the first item wins.
            return Items.FirstOrDefault(m => string.Equals(m.FilePath, fullPath, StringComparison.InvariantCultureIgnoreCase));
        }

        public void SaveToFile(WorkspaceItem workspaceItem, bool fileReadOnly)
        {
            Trace.Default.Info($"Saving WebResource content to '{workspaceItem.FileRelativePath}'.");
            createDirectory(workspaceItem.FilePath);

            // The file is registered with the observer before it is written.
            _fileObserver.RegisterFile(workspaceItem.FilePath);
            // A read-only file cannot be overwritten, so ReadOnly is cleared before writing.
            if (File.Exists(workspaceItem.FilePath))
                removeAttribute(workspaceItem.FilePath, FileAttributes.ReadOnly);
            // Null content gives an empty file.
            File.WriteAllText(workspaceItem.FilePath, workspaceItem.GetWebResourceContentUTF8() ?? string.Empty);
            if (fileReadOnly)
            {
                // SetAttributes replaces every attribute with ReadOnly alone. The else branch
                // clears only ReadOnly and keeps the other attributes.
                File.SetAttributes(workspaceItem.FilePath, FileAttributes.ReadOnly);
            }
            else
            {
                removeAttribute(workspaceItem.FilePath, FileAttributes.ReadOnly);
            }
        }

        private void removeAttribute(string path, FileAttributes attributesToRemove)
        {
            // Clears only the given flags, e.g. removing ReadOnly from ReadOnly|Archive leaves
            // Archive.
            File.SetAttributes(path, File.GetAttributes(path) & ~attributesToRemove);
        }

        private void createDirectory(string filePath)
        {
            var directory = Path.GetDirectoryName(filePath);
            // GetDirectoryName returns null for a root path, and then nothing is created.
            if (directory != null && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        public void DeleteMergeFile(WorkspaceItem workspaceItem)
        {
            // The merge file sits beside the item's file with ".CRM" before the extension, e.g.
            // "C:\ws\app.js" gives "C:\ws\app.CRM.js". If it does not exist nothing happens.
            var filePath = Helper.GetMergeFileName(workspaceItem.FilePath);
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        private void workspaceItemsOnListChanged(object sender, ListChangedEventArgs e)
        {
            var itemList = (BindingList<WorkspaceItem>)sender;
            switch (e.ListChangedType)
            {
                // A Reset comes from Clear, so no item is left to watch.
                case ListChangedType.Reset:
                    _fileObserver.UnRegisterAll();
                    break;
                case ListChangedType.ItemAdded:
                    var newItem = itemList[e.NewIndex];
                    Trace.Default.Debug($"Item added to workspace: {newItem.WebResourceName} --> {newItem.FileRelativePath}");
                    // Items whose mappers produced no path are not watched.
                    if (newItem.FilePath != null)
                        _fileObserver.RegisterFile(newItem.FilePath);
                    break;
                case ListChangedType.ItemDeleted:
                    // The removed item is no longer in the list, so the files of the items left are
                    // registered afresh.
                    Trace.Default.Debug($"Item removed from workspace at {e.NewIndex}");
                    _fileObserver.UnRegisterAll();
                    foreach (var item in itemList.Where(i => i.FilePath != null))
                        _fileObserver.RegisterFile(item.FilePath);
                    break;
                case ListChangedType.ItemChanged:
                    var itemchanged = itemList[e.NewIndex];
                    var propertyName = e.PropertyDescriptor.Name;
                    // A new FilePath is registered with the observer. Changes to properties other
                    // than FilePath and SyncState are ignored.
                    if (propertyName == "FilePath")
                    {
                        _fileObserver.RegisterFile(itemchanged.FilePath);
                    }
                    else if (propertyName == "SyncState" && _workspaceItemSyncStateChanged != null)
                    {
                        // The callback is optional, and a null one is skipped.
                        _workspaceItemSyncStateChanged(itemchanged);
                    }
                    break;
            }
        }

        private void fileChanged(object sender, FileChangedEventArgs e)
        {
            Trace.Default.Debug($"EVT: {e.FileInfo.Name}_{e.ChangeType})");
            var webResourceItem = getWorkspaceItemByFullPath(e.FileInfo.FullName);
            // Events for files that belong to no item are logged and dropped.
            if (webResourceItem == null)
            {
                Trace.Default.Warn($"There is no Workspace item for file {e.FileInfo.FullName}");
                return;
            }
            // The item itself decides how the change type affects its state.
            webResourceItem.LocalFileChanged(e.ChangeType);
        }

        public void Dispose()
        {
            dispose(true);
        }

        private void dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    disposeManaged();
                }
            }
            // _disposed is set on every call, so a second Dispose does nothing.
            _disposed = true;
        }
    }
}
