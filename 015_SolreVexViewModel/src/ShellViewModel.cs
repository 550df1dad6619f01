using System;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using SolreVex.Shell.Events;
using System.Windows.Forms;
using Crm2011.Framework.Core;

namespace SolreVex.Shell
{
    /// <summary>
    /// Exported to MEF. EventAggregator is filled by import, so it must be set before Initialize or
    /// any status change.
    /// </summary>
    [Export(typeof(ShellModel))]
    public class ShellModel : NotificationObject
    {
        /// <summary>
        /// MRU file name shared by Initialize and initializeProject.
        /// </summary>
        public const string MruListName = @"SolreVex.Projects.MRU.xml";
        // ReSharper disable FieldCanBeMadeReadOnly.Local
        ProjectStatus _projectLoadStatus;
        // ReSharper restore FieldCanBeMadeReadOnly.Local
        private ShellView _view;

        [Import]
        public IEventAggregator EventAggregator { get; set; }

        public Project Project { get; private set; }

        public ProjectStatus ProjectLoadStatus
        {
            get { return _projectLoadStatus; }
            // Publishes on every assignment, even when the value is unchanged, and carries the
            // current Project. Project must therefore be set before the status that describes it.
            private set
            {
                _projectLoadStatus = value;
                var projectStatusChangedEvent = EventAggregator.GetEvent<ProjectStatusChangedEvent>();
                projectStatusChangedEvent.Publish(new ProjectStatusChangedEventArgs(value, Project));
            }
        }

        public void Initialize(ShellView view)
        {
            _view = view;
            // Closed is published first so listeners start from a known state before any MRU
            // project is opened.
            ProjectLoadStatus = ProjectStatus.Closed;
            // UIThread delivery lets these handlers touch the view.
            EventAggregator.GetEvent<ConnectionChangedEvent>().Subscribe(connectionChanged, ThreadOption.UIThread);
            EventAggregator.GetEvent<MappingInformationChanged>().Subscribe(mappingInformationChanged, ThreadOption.UIThread);

            var mruList = new MruList(MruListName); 
            if (mruList.MostRecent != null)
            {
                OpenProject(mruList.MostRecent);
            }
        }

        /// <summary>
        /// Errors while loading or connecting are logged and swallowed. Once initializeProject has
        /// run, the previous project is already closed.
        /// </summary>
        public void OpenProject(string projectFileName)
        {
            try
            {
                var dataContract = Project.LoadFromFile(projectFileName);
                initializeProject(dataContract);

                // An empty clear-text connection string means none is stored, so the user is asked
                // for one. Otherwise the connect runs through ConnectionChangedEvent, the same
                // path as a user-entered string.
                var cnsObj = new CrmConnectionString(dataContract.ConnectionString);
                string cns = cnsObj.GetConnectionStringClearText();
                if (string.IsNullOrEmpty(cns))
                {
                    var crmConnectCommand = new Commands.CrmConnectCommand(this);
                    crmConnectCommand.Execute(_view);
                    // ask for connection information and then connect
                }
                else
                {
                    var connectionChangedEvent = EventAggregator.GetEvent<ConnectionChangedEvent>();
                    connectionChangedEvent.Publish(new ConnectionChangedEventArgs(cns));
                }
            }
            catch (Exception ex)
            {
                Trace.LogException(Trace.Default, ex);
            }
        }

        private void initializeProject(ProjectConfiguration projectConfiguration)
        {
            // Closing first detaches the old project's handler and disconnects it before the field
            // is replaced.
            CloseProject();
            Project = new Project(projectConfiguration);
            Project.SynchronizationStatusChanged += projectFileSyncStatusChanged;
            // Set after Project so the published event carries the new project.
            ProjectLoadStatus = ProjectStatus.LoadedDisconnected;
            var mruList = new MruList(MruListName);  
            mruList.Add(Project.Data.FilePath);
        }

        public void CloseProject()
        {
            if (Project == null)
            {
                return;
            }
            Project.SynchronizationStatusChanged -= projectFileSyncStatusChanged;
            Project.Disconnect();
            // Project is nulled before Closed is published, so that event carries null.
            Project = null;
            ProjectLoadStatus = ProjectStatus.Closed;
        }

        private void projectFileSyncStatusChanged(object sender, FileSyncStatusChangedEventArgs e)
        {
            // e.FileInfo is dereferenced here, so the event must always supply it.
            Trace.Default.Debug("FileSync status changed {0}--> {1}", e.WebResourceName,
                                  e.FileInfo.LastWriteTime);
            var controlledItemStatusChanged = EventAggregator.GetEvent<ControlledItemChangedEvent>();
            controlledItemStatusChanged.Publish(new ControlledItemChangedEventArgs(
                e.WebResourceName, e.Enabled, e.FileName, 
                e.Status, e.FileInfo, e.DirectoryName, e.WebResourceType));
        }

        private void connectionChanged(ConnectionChangedEventArgs args)
        {
            try
            {
                var cnsObj = new CrmConnectionString(args.ConnectionStringClearText);
                // Only the secure form is kept in the project data, and it is saved before
                // connecting.
                Project.Data.ConnectionString = cnsObj.GetConnectionStringSecure();
                Project.SaveToFile(Project.Data);
                ProjectLoadStatus = ProjectStatus.Connecting;
                // An exception from Connect lands in the catch and leaves the status
                // LoadedDisconnected.
                Project.Connect();
                projectConnectionStatusChanged(null, Project);
            }
            catch (Exception ex)
            {
                projectConnectionStatusChanged(ex, Project);
            }
        }

        private void mappingInformationChanged(ControlledItemChangedEventArgs obj)
        {
            // Assumes a project is open. Project is null after CloseProject.
            Project.EnableMapping(obj.WebResourceName, obj.Enabled);
        }

        private void projectConnectionStatusChanged(Exception result, Project connectedProject)
        {
            // Re-enters itself on the UI thread, since ProjectLoadStatus publishes to UI
            // listeners.
            if (_view.InvokeRequired)
            {
                _view.Invoke(new MethodInvoker(
                                 () => projectConnectionStatusChanged(result, connectedProject)));
                return;
            }
            if (result == null)
            {
                ProjectLoadStatus = ProjectStatus.Connected;
                // Saved again after a successful connect.
                Project.SaveToFile(connectedProject.Data);
                return;
            }
            ProjectLoadStatus = ProjectStatus.LoadedDisconnected;
            Trace.LogException(Trace.Default, result);
        }

        public void CloseApp()
        {
            CloseProject();
            _view.Close();
        }
   }
}
