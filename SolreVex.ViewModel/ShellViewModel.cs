/*
 * View model for the shell that opens and closes one project at a time and connects it to a CRM
 * organization. Opening a project first closes the previous one, loads the new one with the shared
 * workspace item list, and then connects with the stored profile when one matches. Connect fills
 * Solutions, and choosing CurrentSolution tells the project which solution to load. Every state
 * change goes through ProjectLoadStatus, which also writes the status name into Panel2Text.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Brinefen.Core.WinForm;
using Brinefen.Crm.Connect;
using SolreVex.Connector.Crm2011;
using SolreVex.Model;

namespace SolreVex.ViewModel
{
    /// <summary>
    /// Closed means no project is open. LoadedDisconnected means a project with no organization,
    /// Connecting lasts while Connect runs, and Connected follows a successful Connect.
    /// </summary>
    public enum ProjectStatus
    {
        Closed,
        LoadedDisconnected,
        Connecting,
        Connected
    }

    public class ShellViewModelContext : IViewModelContext
    {
        public SolreVexConfig ApplicationConfig { get; set; }
    }

    /// <summary>
    /// Holds the open project and its connection. The view binds Solutions before Initialize and
    /// hands in the workspace item list through BindWorkspaceItems.
    /// </summary>
    public class ShellViewModel : IViewModel
    {
        public enum Toolbars
        {
            Project,
            Script
        }

        /// <summary>
        /// Name the CRM client reports for this application.
        /// </summary>
        public const string ClientApp = "SolreVex";

        ProjectStatus _projectLoadStatus;
        /// <summary>
        /// This default list is used until BindWorkspaceItems replaces it. The Project built in
        /// OpenProjectFromFile gets whichever list is set at that time.
        /// </summary>
        BindingList<WorkspaceItem> _workspaceItems = new BindingList<WorkspaceItem>();
        CrmSolution _currentSolution;
        /// <summary>
        /// Null until a solution is first chosen; in that case Reconnect matches no solution and
        /// leaves CurrentSolution null.
        /// </summary>
        Guid? _lastSolutionId;
        /// <summary>
        /// Set by a successful Connect. Reconnect tries it before the project's stored
        /// ConnectionId.
        /// </summary>
        ConnectionProfile _connectionProfile;
        bool _autoUpdate;
        string _caption;
        string _panel1Text;
        string _panel2Text;
        string _panel3Text;
        Toolbars _activeToolbar;

        public ShellViewModel()
        {
            Solutions = new BindingList<CrmSolution>();
        }

        public IView View { get; private set; }

        public SolreVexConfig ApplicationConfig { get; private set; }

        public Project Project { get; private set; }

        public BindingList<CrmSolution> Solutions { get; }

        public void Initialize(IView view, IViewModelContext viewModelContext)
        {
            View = view;
            // The context must be a ShellViewModelContext, or the cast throws.
            ApplicationConfig = ((ShellViewModelContext)viewModelContext).ApplicationConfig;
            // Closed is set first so the view starts from a known state before any MRU project is
            // opened.
            ProjectLoadStatus = ProjectStatus.Closed;
            ActiveToolbar = Toolbars.Project;
        }

        public void BindWorkspaceItems(BindingList<WorkspaceItem> workspaceItems)
        {
            _workspaceItems = workspaceItems;
        }

        #region Project

        /// <summary>
        /// Errors while loading or connecting are logged and swallowed. The previous project is
        /// closed before the new one loads.
        /// </summary>
        public void OpenProjectFromFile(string projectFileName)
        {
            try
            {
                // A previous project is disconnected and disposed first.
                CloseProject();
                Project = new Project(_workspaceItems);
                // The project root is the directory of the project file's full path, so a relative
                // file name resolves against the current directory.
                Project.Open(Path.GetDirectoryName(Path.GetFullPath(projectFileName)),
                    new ProjectFileConfigurationProvider(projectFileName));
                // Reached only after Open succeeds, so a file that fails to load is not added to
                // the MRU list.
                MruList.Current.Add(projectFileName);
                Caption = $"SolreVex - {Project.ProjectName}";
                Panel1Text = Project.Data.FilePath;
                AutoUpdate = Project.Data.AutoUpdate;
                // The status becomes LoadedDisconnected before connecting. Connect catches its own
                // errors, so a failed connect keeps the project open in that state.
                ProjectLoadStatus = ProjectStatus.LoadedDisconnected;

                // The project remembers its profile by ConnectionId. Without a stored profile the
                // user connects through the Connect command.
                var profile = ConnectionList.Current.Items.FirstOrDefault(p => p.ConnectionId == Project.Data.ConnectionId);
                if (profile != null)
                {
                    Connect(profile);
                }
            }
            catch (Exception ex)
            {
                Trace.LogException(Trace.Default, ex);
                // Project is already assigned when Open or a later step throws, so this disposes
                // the half-opened project and resets the caption and status.
                CloseProject();
            }
        }

        public void CloseProject()
        {
            if (Project == null)
            {
                return;
            }
            // Disconnect runs before Dispose, so the organization is released and Solutions is
            // cleared while the project still exists.
            Disconnect();
            Project.Dispose();
            // Project is nulled before Closed is set, so listeners see no project.
            Project = null;
            Caption = "SolreVex";
            Panel1Text = string.Empty;
            ProjectLoadStatus = ProjectStatus.Closed;
        }

        #endregion

        #region Connection

        /// <summary>
        /// Connects the project with a connection profile, fills Solutions and remembers the
        /// profile and the organization in the project file. A failure is logged and shown in the
        /// connection panel.
        /// </summary>
        public void Connect(ConnectionProfile profile)
        {
            if (Project == null || profile == null) return;
            // Any existing connection is released first, so Solutions never holds the lists of two
            // organizations.
            Disconnect();
            // Declared outside the try block so the catch can dispose it; it stays null when the
            // constructor throws.
            CrmOrganization organization = null;
            try
            {
                ProjectLoadStatus = ProjectStatus.Connecting;
                Panel3Text = $"Connecting to {profile.ConnectionName}...";
                organization = new CrmOrganization(profile.ConnectionString, ClientApp);
                // ToList fetches every solution before anything is committed, so a failure while
                // reading them leaves the project, the profile and the project file unchanged.
                var solutions = organization.GetSolutions()
                    .Select(s => new CrmSolution(s.Id, s.FriendlyName, s.UniqueName)).ToList();

                Project.CrmOrganization = organization;
                _connectionProfile = profile;
                Project.Data.ConnectionId = profile.ConnectionId;
                Project.Data.SetKnownConnection(profile.GetOrganizationUrl());
                // Writes the connection id and the organization into the project file before
                // Solutions is filled.
                ProjectFileConfigurationProvider.Save(Project.Data);

                foreach (var solution in solutions)
                {
                    Solutions.Add(solution);
                }
                Panel3Text = $"{profile.ConnectionName} ({profile.GetOrganizationUrl()})";
                ProjectLoadStatus = ProjectStatus.Connected;
            }
            catch (Exception ex)
            {
                Trace.LogException(Trace.Default, ex);
                organization?.Dispose();
                // Clears an organization that was assigned before a later step, such as the save,
                // threw.
                Project.CrmOrganization = null;
                Panel3Text = $"Not connected: {ex.Message}";
                ProjectLoadStatus = ProjectStatus.LoadedDisconnected;
            }
        }

        public void Disconnect()
        {
            if (Project?.CrmOrganization == null) return;
            // If a solution is selected, clearing it while CrmOrganization is still set calls
            // Project.SelectSolution(null) and returns the toolbar to Project. _lastSolutionId
            // keeps its value.
            CurrentSolution = null;
            Solutions.Clear();
            var organization = Project.CrmOrganization;
            Project.CrmOrganization = null;
            organization.Dispose();
            Panel3Text = "Not connected";
            ProjectLoadStatus = ProjectStatus.LoadedDisconnected;
        }

        /// <summary>
        /// Connects again with the last profile and selects the solution that was selected last.
        /// </summary>
        public void Reconnect()
        {
            var profile = _connectionProfile ??
                          ConnectionList.Current.Items.FirstOrDefault(p => p.ConnectionId == Project?.Data.ConnectionId);
            // With a null profile or no open project, Connect returns without changing anything.
            Connect(profile);
            // If Connect failed, Solutions is empty and CurrentSolution becomes null. Otherwise
            // the reloaded list holds a new object with the remembered Id, and that object is
            // selected and loaded again.
            CurrentSolution = Solutions.FirstOrDefault(s => s.Id == _lastSolutionId);
        }

        public string GetOrganizationUrl()
        {
            // Any status other than Connected gives null.
            return ProjectLoadStatus == ProjectStatus.Connected
                ? Project.CrmOrganization.GetCrmConnectionInfo().ServerAddress
                : null;
        }

        #endregion

        #region Properties

        public ProjectStatus ProjectLoadStatus
        {
            get { return _projectLoadStatus; }
            private set
            {
                // Panel2Text always shows the status name, for example LoadedDisconnected. The
                // change is raised even when the value has not changed.
                _projectLoadStatus = value;
                Panel2Text = value.ToString();
                onPropertyChanged(nameof(ProjectLoadStatus));
            }
        }

        /// <summary>
        /// Set by the solution combo box; the project loads the solution's web resources.
        /// </summary>
        public CrmSolution CurrentSolution
        {
            get { return _currentSolution; }
            set
            {
                // Solutions are compared by reference, so a different CrmSolution object with the
                // same Id still counts as a change.
                if (ReferenceEquals(_currentSolution, value))
                    return;
                _currentSolution = value;
                // Kept over a disconnect, so Reconnect selects it again.
                if (value != null) _lastSolutionId = value.Id;
                // Without an organization, only the selection is stored and the project loads
                // nothing.
                if (Project?.CrmOrganization != null)
                {
                    Project.SelectSolution(value);
                }
                onPropertyChanged(nameof(CurrentSolution));
                ActiveToolbar = value == null ? Toolbars.Project : Toolbars.Script;
            }
        }

        public bool AutoUpdate
        {
            get { return _autoUpdate; }
            set
            {
                _autoUpdate = value;
                onPropertyChanged(nameof(AutoUpdate));
            }
        }

        public string Caption
        {
            get { return _caption; }
            private set
            {
                _caption = value;
                onPropertyChanged(nameof(Caption));
            }
        }

        public string Panel1Text
        {
            get { return _panel1Text; }
            private set
            {
                _panel1Text = value;
                onPropertyChanged(nameof(Panel1Text));
            }
        }

        public string Panel2Text
        {
            get { return _panel2Text; }
            private set
            {
                _panel2Text = value;
                onPropertyChanged(nameof(Panel2Text));
            }
        }

        public string Panel3Text
        {
            get { return _panel3Text; }
            private set
            {
                _panel3Text = value;
                onPropertyChanged(nameof(Panel3Text));
            }
        }

        public Toolbars ActiveToolbar
        {
            get { return _activeToolbar; }
            private set
            {
                _activeToolbar = value;
                onPropertyChanged(nameof(ActiveToolbar));
            }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
