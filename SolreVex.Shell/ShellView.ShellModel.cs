/*
 * Binds the shell window's ribbon tools to command objects and keeps the ribbon and status bar in
 * step with the project's state. Initialize must be called after construction: it stores the
 * model, subscribes to project status events, registers one command per tool key and starts the
 * timer. A tool click looks up its command by key and runs it if it can execute. Each timer tick
 * re-checks every command and enables or disables its tool. Status events set the status bar
 * panels and choose which ribbon tab is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Input;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Practices.Prism.Events;
using SolreVex.Shell.Commands;
using SolreVex.Shell.Events;
using SolreVex.Shell.Properties;
using Crm2011.Framework.Core;

namespace SolreVex.Shell
{
    /// <summary>
    /// This class defines the Shell GUI elements and view logic.
    /// </summary>
    public partial class ShellView : Form
    {
        /// <summary>
        /// Assigned in Initialize before the status subscription, so projectStatusChanged can read
        /// the loaded project's settings from it.
        /// </summary>
        private ShellModel _model;

        /// <summary>
        /// Keys must match tool keys in ultraToolbarsManager1, because both the click handler and
        /// the timer look tools up with these strings.
        /// </summary>
        readonly Dictionary<string, ICommand> _commands = new Dictionary<string, ICommand>();

        public ShellView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Place all initialze code in this method, so the model can call it after it has loaded.
        /// </summary>
        public void Initialize(ShellModel model)
        {
            _model = model;
            IEventAggregator ea = ServiceLocator.GetInstance<IEventAggregator>();
            ea.GetEvent<ProjectStatusChangedEvent>().Subscribe(projectStatusChanged);

            _commands.Add("toolProjectNew", new ProjectNewCommand(model));
            _commands.Add("toolConnect", new CrmConnectCommand(model));
            _commands.Add("toolRecentProjects", new ProjectMostRecentCommand(model));
            _commands.Add("toolProjectOpen", new ProjectOpenCommand(model));
            _commands.Add("toolProjectClose", new ProjectCloseCommand(model));
            _commands.Add("toolEditProjectXml", new EditProjectXmlCommand(model));
            _commands.Add("toolGetLatest", new GetLatestCommand(model, webResourceStatusList1));
            _commands.Add("toolAutoUpdate", new AutoUpdateCommand(model));
            _commands.Add("toolAutoPublish", new AutoPublishCommand(model));
            _commands.Add("toolUpdateSelected", new UpdateWebResourceCommand(model, webResourceStatusList1));
            _commands.Add("toolPublishSelected", new PublishWebResourceCommand(model, webResourceStatusList1));
            _commands.Add("toolMergeSelected", new MergeWebResourceCommand(model, webResourceStatusList1));
            _commands.Add("toolEditSelected", new EditWebResourceCommand(webResourceStatusList1));
            _commands.Add("toolExploreDirectory", new ExploreDirectoryCommand(model, webResourceStatusList1));
            _commands.Add("toolExitApplication", new ExitApplicationCommand(model, webResourceStatusList1));
            _commands.Add("toolDonate", new DonateCommand());

            // Started only after every command is registered, so the first tick sees the full set.
            timer1.Start();
        }

        private RibbonTab RibbonTabScript {
            get { return ultraToolbarsManager1.Ribbon.Tabs["ribbonTabScript"]; }
        }

        private RibbonTab RibbonTabProject {
            get { return ultraToolbarsManager1.Ribbon.Tabs["ribbonTabProject"]; }
        }

        private void projectStatusChanged(ProjectStatusChangedEventArgs args) {
            // The event may be raised off the UI thread, so Invoke runs this same method again on
            // the status bar's thread and waits for it to finish.
            if (ultraStatusBar1.InvokeRequired) {
                ultraStatusBar1.Invoke(new MethodInvoker(() => {
                    projectStatusChanged(args);
                }));
                return;
            }
            // Panel 0 holds the status name, panel 1 the server and panel 2 the project name.
            ultraStatusBar1.Panels[0].Text = args.Status.ToString();
            switch (args.Status) {
                case ProjectStatus.Closed:
                    ultraStatusBar1.Panels[1].Text = "---";
                    ultraStatusBar1.Panels[2].Text = "---";
                    ultraToolbarsManager1.Ribbon.SelectedTab = RibbonTabProject;
                    RibbonTabScript.Visible = false;
                    break;
                case ProjectStatus.LoadedDisconnected:
                    ultraStatusBar1.Panels[2].Text = args.Project.ProjectName;
                    ultraToolbarsManager1.Ribbon.SelectedTab = RibbonTabProject;
                    RibbonTabScript.Visible = false;
                    // The toggle buttons are set from the loaded project's AutoUpdate and
                    // AutoPublish values, and only when they differ from what is shown.
                    var autoUpdate = (StateButtonTool)ultraToolbarsManager1.Tools["toolAutoUpdate"];
                    if (autoUpdate.Checked != _model.Project.Data.AutoUpdate) {
                        autoUpdate.InitializeChecked(_model.Project.Data.AutoUpdate);
                    }

                    var autoPublish = (StateButtonTool)ultraToolbarsManager1.Tools["toolAutoPublish"];
                    if (autoPublish.Checked != _model.Project.Data.AutoPublish) {
                        autoPublish.InitializeChecked(_model.Project.Data.AutoPublish);
                    }
                    break;
                case ProjectStatus.Connected:
                    // Only the server part of the parsed connection string is shown.
                    var crmConnString = new CrmConnectionString(args.Project.Data.ConnectionString);
                    ultraStatusBar1.Panels[1].Text = crmConnString.Server;
                    RibbonTabScript.Visible = true;
                    ultraToolbarsManager1.Ribbon.SelectedTab = RibbonTabScript;
                    break;
            }
            ultraStatusBar1.Refresh();
        }

        private void ultraToolbarsManager1ToolClick(object sender, ToolClickEventArgs e) {
            // A clicked tool whose key has no registered command makes this lookup throw.
            ICommand command = _commands[e.Tool.Key];
            if (command.CanExecute(null)) {
                // The view itself is passed as the parameter, while CanExecute always receives
                // null.
                command.Execute(this);
            }
        }

        private void timer1Tick(object sender, EventArgs e) {
            // Polling each command on every tick keeps tool enablement in line with model changes
            // without any change notifications.
            foreach (KeyValuePair<string, ICommand> pair in _commands) {
                bool state = pair.Value.CanExecute(null);
                ultraToolbarsManager1.Tools[pair.Key].SharedProps.Enabled = state;
            }
       }
    }
}
