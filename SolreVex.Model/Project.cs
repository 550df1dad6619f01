/*
 * Connects a local project directory to the web resources of a CRM organization and moves each
 * workspace item through download, update and publish. Open loads the configuration into Data and
 * opens the workspace with an optional static mapper followed by the direct mapper. SelectSolution
 * downloads web resources, hands them to the workspace and marks those in the chosen solution
 * active. Item state changes come back from the workspace through workspaceItemSyncStateChanged,
 * which can start UpdateCrm; its completion callback sets PendingPublish and may call Publish,
 * whose callback sets Published. Open must have run and CrmOrganization must be set before the CRM
 * methods run, because they read Data and the organization directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SolreVex.Connector.Crm2011;
using SolreVex.Crm.ServiceContext;
using SolreVex.Crm.ServiceContext.OptionSet;
using WebResource = SolreVex.Crm.ServiceContext.WebResource;

namespace SolreVex.Model
{
    public sealed class Project : INotifyPropertyChanged, IDisposable
    {
        readonly Workspace _workspace;
        string _projectName;
        CrmOrganization _crmOrganization;
        bool _disposed;

        public Project(BindingList<WorkspaceItem> workspaceItems)
        {
            // The workspace is built once and given workspaceItemSyncStateChanged, so it can hand
            // this class the item state changes it reports.
            _workspace = new Workspace(workspaceItems, workspaceItemSyncStateChanged);
        }

        #region IDisposable Pattern

        /// <summary>
        ///   Dispose managed state of all object members
        /// </summary>
        void disposeManaged()
        {
            // Close runs before the workspace is disposed, so the workspace is closed and the
            // directory and name are cleared first.
            Close();
            _workspace?.Dispose();
        }

        public void Dispose()
        {
            dispose(true);
        }

        void dispose(bool disposing)
        {
            // Only the first call does work; later calls find _disposed set and skip Close and the
            // workspace dispose.
            if (!_disposed)
            {
                if (disposing)
                    disposeManaged();
            }
            // note disposing has been done.
            _disposed = true;
        }

        #endregion

        #region Configuration

        public void Open(string projectDirectory, IProjectConfigurationProvider configurationProvider)
        {
            Trace.Default.Info($"Project.Open({projectDirectory})");

            Data = configurationProvider.GetConfiguration();
            ProjectDirectory = projectDirectory;
            // The name is the configuration file name without its extension: a Data.FilePath of
            // "C:\p\MyProj.cfg" gives "MyProj".
            ProjectName = Path.GetFileNameWithoutExtension(Data.FilePath);

            // An empty or whitespace base directory falls back to the project directory; otherwise
            // FileNDirectory.GetFullPath resolves the configured value with the project directory.
            var baseDirectory = string.IsNullOrWhiteSpace(Data.BaseDirectory)
                ? ProjectDirectory
                : FileNDirectory.GetFullPath(Data.BaseDirectory, ProjectDirectory);

            var mappers = new List<IWorkspaceMapper>();

            // When configured, the static mapper goes into the list ahead of the direct mapper.
            // Without a mapping file, StaticMappingFilePath keeps its previous value.
            if (!string.IsNullOrWhiteSpace(Data.MappingFileName))
            {
                Trace.Default.Info($"Considering mapping file='{Data.MappingFileName}'");
                StaticMappingFilePath = FileNDirectory.GetFullPath(Data.MappingFileName, ProjectDirectory);
                mappers.Add(new StaticMap(StaticMappingFilePath, baseDirectory));
            }

            // Prefixes are separated by semicolons, so "new_;abc_" gives two entries; a null or
            // empty setting gives an empty array.
            var removePublisherPrefixesProperty = string.IsNullOrEmpty(Data.RemovePublisherPrefixes)
                ? new string[0]
                : Data.RemovePublisherPrefixes.Split(';');

            mappers.Add(new DirectMap(removePublisherPrefixesProperty, baseDirectory,
                Data.UseDefaultWebRessourceFileExtension));

            _workspace.Open(baseDirectory, mappers);
        }

        /// <summary>
        /// Only the directory and the name are cleared here; Data, StaticMappingFilePath and
        /// CrmOrganization keep their values.
        /// </summary>
        public void Close()
        {
            Trace.Default.Info("Project.Close()");
            _workspace?.Close();
            ProjectDirectory = null;
            ProjectName = null;
        }

        #endregion

        #region Properties

        public ProjectConfiguration Data { get; private set; }
        public string ProjectDirectory { get; private set; }
        public string StaticMappingFilePath { get; private set; }

        public string ProjectName
        {
            get { return _projectName; }
            private set
            {
                if (_projectName == value)
                    return;
                _projectName = value;
                onPropertyChanged(nameof(ProjectName));
            }
        }

        /// <summary>
        /// Compared by reference, so assigning the same instance again raises no notification.
        /// </summary>
        public CrmOrganization CrmOrganization
        {
            get { return _crmOrganization; }
            set
            {
                if (ReferenceEquals(_crmOrganization, value))
                {
                    return;
                }
                _crmOrganization = value;
                onPropertyChanged(nameof(CrmOrganization));
            }
        }

        #endregion

        #region Crm Sync

        public void SelectSolution(CrmSolution solution)
        {
            try
            {
                if (solution == null)
                {
                    Trace.Default.Info("Project.SelectSolution(null)");
                    // A null solution clears the selection in the workspace, and no CRM request is
                    // made.
                    _workspace.Unselect();
                }
                else
                {
                    Trace.Default.Info($"Project.SelectSolution({solution.FriendlyName})");

                    // Only the solution's web resource components are fetched here. The download
                    // below gets every web resource allowed by IncludeManaged and
                    // IncludeNonCustomizable, and the workspace receives all of them, not just the
                    // solution's.
                    var solutionComponents = _crmOrganization.GetSolutionComponents(solution.Id,
                        componenttype.WebResource);
                    var webRessources = _crmOrganization.DownloadAllWebResources(Data.IncludeManaged,
                        Data.IncludeNonCustomizable);

                    _workspace.Select(webRessources.Values.ToList());

                    // set items inside the solution to active (if unmanaged and customizable, or managed and not read-only)
                    foreach (var workspaceItem in _workspace.Items)
                    {
                        // An item belongs to the solution when a component's ObjectId equals its
                        // WebResourceId. For example, a managed item in the solution becomes
                        // active only when ReadonlyManaged is false. The IsActive setter also
                        // ignores true for a non-customizable item.
                        var inSolution = solutionComponents.Any(sc => sc.ObjectId == workspaceItem.WebResourceId);
                        workspaceItem.IsActive = inSolution &&
                                                 (!workspaceItem.IsManaged && workspaceItem.IsCustomizable ||
                                                  (workspaceItem.IsManaged && !Data.ReadonlyManaged));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during selection is logged and not rethrown, so items keep whatever
                // state they had reached.
                Trace.LogException(Trace.Default, ex);
            }
        }


        public Task DownloadFromCrmAsync(IEnumerable<WorkspaceItem> workspaceItems, bool overwriteLocal)
        {
            // Runs on a separate task. An exception from one item ends the loop and faults the
            // returned task.
            return Task.Factory.StartNew(() => { downloadFromCrm(workspaceItems, overwriteLocal); });
        }

        void downloadFromCrm(IEnumerable<WorkspaceItem> workspaceItems, bool overwriteLocal)
        {
            foreach (var workspaceItem in workspaceItems)
            {
                var webResource = _crmOrganization.DownloadWebResource(workspaceItem.WebResourceId);
                // UpdateContent recomputes SyncState against the local file before any save.
                workspaceItem.UpdateContent(webResource);
                if (overwriteLocal)
                    _workspace.SaveToFile(workspaceItem, makeFileReadOnly(workspaceItem));
            }
        }

        /// <summary>
        /// For example, a customizable managed item stays writable when ReadonlyManaged is false,
        /// and any non-customizable item is always written read-only.
        /// </summary>
        bool makeFileReadOnly(WorkspaceItem workspaceItem)
        {
            return !workspaceItem.IsCustomizable || (workspaceItem.IsManaged && Data.ReadonlyManaged);
        }

        public void UpdateCrm(WorkspaceItem workspaceItem)
        {
            if (!workspaceItem.IsActive) return;

            if (!workspaceItem.IsCustomizable)
            {
                Trace.Default.Warn($"WebResource {workspaceItem.WebResourceName} is not customizable and will not be uploaded!");
                return;
            }
            // Updating is set before the request is issued, so a fast completion is not
            // overwritten. onUpdateRequestCompleted moves the state on from here.
            workspaceItem.SyncState = FileSyncState.Updating;
            // The upload sends the local file re-encoded as Base64; the item travels as the
            // callback's state object.
            _crmOrganization.ServerUpdateWebResource(workspaceItem.WebResourceId, workspaceItem.GetLocalFileContent64(),
                onUpdateRequestCompleted, workspaceItem);
        }

        public void Publish(WorkspaceItem workspaceItem)
        {
            if (!workspaceItem.IsActive) return;

            if (!workspaceItem.IsCustomizable)
            {
                Trace.Default.Warn($"WebResource {workspaceItem.WebResourceName} is not customizable and will not be published!");
                return;
            }
            Trace.Default.Info($"Start publish {workspaceItem.WebResourceName}");
            // As with Updating, the state is set before the request is sent.
            workspaceItem.SyncState = FileSyncState.Publishing;
            _crmOrganization.ServerPublishWebResource(workspaceItem.WebResourceId, onPublishRequestCompleted,
                workspaceItem);
        }

        #endregion
        #region File Sync

        /// <summary>
        /// Ignores inactive items. On a Conflict for an item whose file is read-only, the server
        /// content simply overwrites the local file. PendingUpdate triggers an upload only when
        /// AutoUpdate is on. Published removes the merge file. All other states are ignored here.
        /// </summary>
        void workspaceItemSyncStateChanged(WorkspaceItem workspaceItem)
        {
            if (!workspaceItem.IsActive) return;

            switch (workspaceItem.SyncState)
            {
                case FileSyncState.Conflict:
                    if ((workspaceItem.IsManaged && Data.ReadonlyManaged) || !workspaceItem.IsCustomizable)
                        // we dont need an merge if its readonly
                        _workspace.SaveToFile(workspaceItem, makeFileReadOnly(workspaceItem));
                    break;
                case FileSyncState.PendingUpdate:
                    if (Data.AutoUpdate)
                        UpdateCrm(workspaceItem);
                    break;
                case FileSyncState.Published:
                    _workspace.DeleteMergeFile(workspaceItem);
                    break;
            }
        }

        void onUpdateRequestCompleted(Microsoft.Xrm.Sdk.OrganizationResponse response, object addData, Exception result)
        {
            // addData is the item passed to ServerUpdateWebResource in UpdateCrm.
            var workspaceItem = (WorkspaceItem) addData;

            if (result != null)
            {
                Trace.Default.Error(result);
                // A failed upload returns the item to PendingUpdate.
                workspaceItem.SyncState = FileSyncState.PendingUpdate;
            }
            else
            {
                workspaceItem.SyncState = FileSyncState.PendingPublish;
                // A successful upload is followed by a publish only when AutoPublish is on.
                if (Data.AutoPublish)
                    Publish(workspaceItem);
            }
        }

        void onPublishRequestCompleted(Microsoft.Xrm.Sdk.OrganizationResponse response, object addData, Exception result)
        {
            var workspaceItem = (WorkspaceItem) addData;

            if (result != null)
            {
                Trace.Default.Error(result);
                // A failed publish returns the item to PendingPublish; success sets Published.
                workspaceItem.SyncState = FileSyncState.PendingPublish;
            }
            else
            {
                workspaceItem.SyncState = FileSyncState.Published;
            }
        }



        #endregion

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        void onPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion
    }
}
