/*
 * Ties a project configuration to a local Workspace and to a CRM organization, and drives the sync
 * of web resources between them. Static helpers create, load and save ProjectConfiguration as
 * UTF-8 data-contract text. The constructor builds the mapper list and the Workspace, passing
 * localFileChanged as the change handler. Connect must run before any CRM request: it creates the
 * service, the request dispatcher and CrmOrganization, then loads solutions and web resources into
 * the workspace map. Update and publish requests are queued on the dispatcher, and their callbacks
 * move each mapping's SyncStatus along.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Crm2011.Framework.Core;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;

namespace SolreVex
{
    public sealed class Project : IDisposable
    {
        private CrmOrganization _crmOrganization;

        private IOrganizationService _orgService;
        private CrmRequestDispatcher _crmRequestDispatcher;

        private readonly Workspace _workspace;
        private readonly string _projectDirectory;
        private readonly string _staticMappingFilePath;
        private bool _disposed;

        /// <summary>
        /// The template is looked up relative to the current working directory; without it a
        /// default is built whose BaseDirectory keeps the {ProjectName} placeholder until
        /// SaveToFile(filename, data) replaces it.
        /// </summary>
        public static ProjectConfiguration NewProject()
        {
            ProjectConfiguration configuration;
            if (File.Exists("SolreVex.DefaultTemplate.seproj"))
            {
                string text = File.ReadAllText("SolreVex.DefaultTemplate.seproj", Encoding.UTF8);
                configuration = SerializationHelper.DeserializeDc<ProjectConfiguration>(text);
            }
            else
            {
                configuration = new ProjectConfiguration
                {
                    AutoUpdate = true,
                    AutoPublish = false,
                    BaseDirectory = @".\{ProjectName}_scripts",
                    MappingFileReaderContractName = "Default"
                };
            }
            // Each new configuration gets a fresh id, even one read from the template.
            configuration.ConnectionId = Guid.NewGuid();
            return configuration;
        }

        public static ProjectConfiguration LoadFromFile(string projectConfigurationFile)
        {
            Trace.Default.Info("Loading Project from {0}..", projectConfigurationFile);
            // FilePath is not a data member, so it is set from the path that was read.
            string xml = File.ReadAllText(projectConfigurationFile, Encoding.UTF8);
            ProjectConfiguration configuration = SerializationHelper.DeserializeDc<ProjectConfiguration>(xml);
            configuration.FilePath = projectConfigurationFile;
            if (configuration.ConnectionId == Guid.Empty)
                // Older version. Or not connected.
                configuration.ConnectionId = Guid.NewGuid();
            return configuration;
        }

        /// <summary>
        /// Replaces the placeholder once, using the file name. Example: "C:\p\Demo.seproj" with
        /// ".\{ProjectName}_scripts" stores the result of ".\Demo_scripts" passed through the
        /// BaseDirectory setter, and later saves keep that concrete name.
        /// </summary>
        public static void SaveToFile(string filename, ProjectConfiguration data)
        {
            if (!string.IsNullOrEmpty(data.BaseDirectory) && data.BaseDirectory.Contains("{ProjectName}"))
                data.BaseDirectory = data.BaseDirectory.Replace("{ProjectName}", Path.GetFileNameWithoutExtension(filename));
            data.FilePath = filename;
            SaveToFile(data);
        }

        /// <summary>
        /// Writes to data.FilePath, which must already be set, by LoadFromFile or the overload
        /// above.
        /// </summary>
        public static void SaveToFile(ProjectConfiguration data)
        {
            File.WriteAllText(data.FilePath, SerializationHelper.SerializeDc(data), Encoding.UTF8);
        }

        /// <summary>
        /// Data.FilePath must be set, because the project directory and every relative path are
        /// derived from it.
        /// </summary>
        public Project(ProjectConfiguration data)
        {
            Data = data;

            _projectDirectory = Path.GetDirectoryName(Data.FilePath);
            Trace.Default.Info("Opening project from directory='{0}'", _projectDirectory);

            // initialize the mappers
            var mappers = new List<IWorkspaceMapper>();
            // The static map is added before DirectMap, so its answer wins: createMap uses the
            // first mapper that returns a path.
            if (!String.IsNullOrWhiteSpace(Data.MappingFileName))
            {
                Trace.Default.Info("Considering mapping file='{0}'", Data.MappingFileName);

                // A relative mapping file name is resolved against the project directory.
                _staticMappingFilePath = Workspace.GetFullPath(Data.MappingFileName, _projectDirectory);
                mappers.Add(new StaticMap(_staticMappingFilePath, _projectDirectory));
            }
            // For example, RemovePublisherPrefixes "new_;abc_" gives DirectMap the prefixes "new_"
            // and "abc_".
            mappers.Add(new DirectMap(getPublisherPrefixes()));

            // create the workspace
            _workspace = new Workspace(_projectDirectory, data.BaseDirectory, localFileChanged, mappers, data.ReadonlyManaged);
        }


        /// <summary>
        /// ConnectionString is assigned only after every step succeeds, so if a call throws part
        /// way it keeps its earlier value.
        /// </summary>
        public void Connect(CrmConnectionString connectionString)
        {
            Trace.Default.Info("Connecting to CRM-Server {0}", connectionString.Server);
            _orgService = ServiceFactory.GetOrganizationService(connectionString);
            _crmOrganization = new CrmOrganization(_orgService);
            _crmRequestDispatcher = new CrmRequestDispatcher(_orgService);

            Trace.Default.Debug("Getting Solutions from CRM..");
            Solutions = _crmOrganization.GetSolutions();

            Trace.Default.Debug("Getting Web-Resources from CRM..");
            List<WebResource> webResources = _crmOrganization.GetWebResources(Data.IncludeManaged, Data.IncludeSystem).ToList();

            Trace.Default.Debug("Initializing Web-Resource mapping..");
            _workspace.InitializeMap(webResources);

            ConnectionString = connectionString;
        }

        /// <summary>
        /// Clears the workspace mappings and drops every CRM object, so update and publish requests
        /// need a new Connect.
        /// </summary>
        public void Disconnect()
        {
            _workspace.CloseMap();
            ConnectionString = null;
            Solutions = null;
            _crmRequestDispatcher = null;
            _crmOrganization = null;
            _orgService = null;
        }

        private void disposeManaged()
        {
            Disconnect();
        }

        public ProjectConfiguration Data { get; private set; }

        public string ProjectDirectory { get { return _projectDirectory; } }
        public string StaticMappingFilePath { get { return _staticMappingFilePath; } }

        public string ProjectName { get { return Path.GetFileNameWithoutExtension(Data.FilePath); } }

        public CrmConnectionString ConnectionString { get; private set; }

        public IEnumerable<Solution> Solutions { get; private set; }

        public MappingList GetMappings()
        {
            return _workspace.Mappings;
        }

        #region change handling

        /// <summary>
        /// Runs as the Workspace's second subscriber. Workspace.fileChanged runs first and cancels
        /// events for unknown files, unchanged files and self-written files, so when this runs the
        /// change is a real edit of a mapped file.
        /// </summary>
        private void localFileChanged(object sender, FileChangedEventArgs e)
        {
            MappingModel mapping = _workspace.Mappings.GetMapping(e.FileInfo.FullName);
            mapping.SyncStatus = FileSyncStatus.PendingUpdate;

            // Automatic upload needs both the mapping's AutoUpdate, which FilterBySolution
            // adjusts, and the project-wide AutoUpdate.
            if (mapping.AutoUpdate && Data.AutoUpdate)
            {
                UpdateWebResource(mapping);
            }
        }

        /// <summary>
        /// Does nothing when there are no solutions, as before Connect or after Disconnect, or when
        /// no solution's unique name matches, ignoring case.
        /// </summary>
        public void FilterBySolution(string solutionUniqueName)
        {
            if (this.Solutions == null) return;
            var solution = this.Solutions.FirstOrDefault((s) => string.Equals(s.UniqueName, solutionUniqueName, StringComparison.InvariantCultureIgnoreCase));
            if (solution == null) return;
            var component_WebResources = _crmOrganization.GetSolutionWebResourceComponents(solution.Id);
            _workspace.Filter(component_WebResources);
        }

        /// <summary>
        /// Names that no longer exist on the server are logged and skipped. The resolver cr decides
        /// what happens when the local file differs.
        /// </summary>
        public void UpdateLocal(IEnumerable<string> webResourceNames, ConflictResolver.ResolutionHandler cr)
        {
            foreach (string wrName in webResourceNames)
            {
                var webResource = _crmOrganization.GetWebResource(wrName);
                if (webResource == null)
                    Trace.Default.Warn("WebResource {0} does not exist (anymore) and cannot be downloaded!", wrName);
                else
                    _workspace.UpdateLocalFile(webResource, cr);
            }
        }
        #endregion change handling

        #region crm requests

        /// <summary>
        /// Sends the current file contents. GetFile returns null when the file is missing.
        /// </summary>
        public void UpdateWebResource(MappingModel mapping)
        {
            Trace.Default.Info("Start update {0}", mapping.WebResourceName);
            var webResource = new WebResource { Id = mapping.WebResourceId, Content = _workspace.GetFile(mapping), EntityState = EntityState.Changed };
            _crmRequestDispatcher.AddRequest(new UpdateRequest { Target = webResource }, onUpdateRequestCompleted, mapping);
            mapping.SyncStatus = FileSyncStatus.Updating;
        }

        public void PublishWebResource(MappingModel mapping)
        {
            Trace.Default.Info("Start publish {0}", mapping.WebResourceName);
            _crmRequestDispatcher.AddRequest(new Microsoft.Crm.Sdk.Messages.PublishXmlRequest { ParameterXml = getPublishXmlRequest(mapping.WebResourceId) }, onPublishRequestCompleted, mapping);
            mapping.SyncStatus = FileSyncStatus.Publishing;
        }

        /// <summary>
        /// A failure sets the mapping back to PendingUpdate so it can be sent again. Success sets
        /// PendingPublish and, when AutoPublish is on, queues the publish at once.
        /// </summary>
        private void onUpdateRequestCompleted(OrganizationResponse response, object addData, Exception result)
        {
            var mapping = (MappingModel)addData;
            if (result != null)
            {
                Trace.Default.Error(result);
                mapping.SyncStatus = FileSyncStatus.PendingUpdate;
            }
            else
            {
                mapping.SyncStatus = FileSyncStatus.PendingPublish;
                if (Data.AutoPublish)
                    PublishWebResource(mapping);
            }
        }

        /// <summary>
        /// A successful publish deletes the merge file left by an earlier conflict, because the
        /// server now holds the local version.
        /// </summary>
        private void onPublishRequestCompleted(OrganizationResponse response, object addData, Exception result)
        {
            var mapping = (MappingModel)addData;
            if (result != null)
            {
                Trace.Default.Error(result);
                mapping.SyncStatus = FileSyncStatus.PendingPublish;
            }
            else
            {
                var fullPathToMyChanges = Workspace.GetFullPathExists(mapping.FileRelativePath, _workspace.WebResourcesBasePath);
                var mergeFileName = ConflictResolver.GetMergeFileName(fullPathToMyChanges);
                if (File.Exists(mergeFileName)) File.Delete(mergeFileName);

                mapping.SyncStatus = FileSyncStatus.Published;
            }
        }


        /// <summary>
        /// Builds publish parameter XML that names a single web resource by its Guid, which is
        /// written in the default hyphenated form.
        /// </summary>
        private static string getPublishXmlRequest(Guid id)
        {
            return string.Format("<importexportxml><webresources><webresource>{0}</webresource></webresources></importexportxml>", id);
        }

        #endregion CRM requests

        private IEnumerable<string> getPublisherPrefixes()
        {
            // An empty or null setting gives no prefixes; "a;b" gives "a" and "b".
            return string.IsNullOrEmpty(Data.RemovePublisherPrefixes)
                 ? new string[0]
                 : Data.RemovePublisherPrefixes.Split(';');
        }

        #region dispose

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
        #endregion

        public bool IsKnownConnection(CrmConnectionString connectionString)
        {
            // A null list counts every organization as known. Otherwise the URL must match an
            // entry, ignoring case.
            return Data.KnownOrganizations == null || Data.KnownOrganizations.Any((orgUrl) => connectionString.OrganizationUrl.Equals(orgUrl, StringComparison.InvariantCultureIgnoreCase));
        }

        public void SetKnownConnection(CrmConnectionString connectionString)
        {
            // Add known organization if missing
            if (Data.KnownOrganizations == null)
                Data.KnownOrganizations = new List<string>();
            // The list was created above, so this check no longer answers true by default. The URL
            // is added, and the file saved, only when it is new.
            if (!IsKnownConnection(connectionString))
            {
                Data.KnownOrganizations.Add(connectionString.OrganizationUrl);
                SaveToFile(Data);
            }
        }
    }
}
