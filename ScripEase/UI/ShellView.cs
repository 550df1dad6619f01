/*
 * The main window maps ribbon tool keys to command objects and keeps the status bar and ribbon
 * tabs in step with project status events. Initialize must run after construction: it stores the
 * model, subscribes to ProjectStatusChangedEvent through the service locator, fills the
 * key-to-command map and starts the timer. A tool click looks up its command by tool key and runs
 * it if CanExecute allows. Every timer tick asks each registered command CanExecute and enables or
 * disables the matching tool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using System.Diagnostics.Contracts;

using Crm2011.Framework.Core;

using Microsoft.Practices.Prism.Events;

using ScripEase.UI.Properties;
using SolreVex.UI.Common;
using System.Windows.Input;

namespace ScripEase.UI
{
    public partial class ShellView : Form
    {
        /// <summary>
        /// Keys must match the tool keys set in the designer, because clicks and timer ticks index
        /// by them; Add throws on a duplicate key, so a second Initialize call would fail.
        /// </summary>
        private readonly Dictionary<string, ICommand> _commands =
            new Dictionary<string, ICommand>(); 
        ShellModel _model;

        public ShellView()
        {
            InitializeComponent();
        }

        public void Initialize(ShellModel model)
        {
            _model = model;
            var aggregator = ServiceLocator.GetInstance<IEventAggregator>();
            aggregator.GetEvent<ProjectStatusChangedEvent>().Subscribe(projectStatusChanged);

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
            _commands.Add("toolDonate", new DonateCommand(model, webResourceStatusList1));

            // The designer already enables timer1 at 250 ms; before this point each tick loops
            // over an empty map and does nothing.
            timer1.Start();
        }

        private Infragistics.Win.UltraWinToolbars.RibbonTab RibbonTabScript
        {
            get { return ultraToolbarsManager1.Ribbon.Tabs["ribbonTabScript"]; }
        }

        private Infragistics.Win.UltraWinToolbars.RibbonTab RibbonTabProject
        {
            get { return ultraToolbarsManager1.Ribbon.Tabs["ribbonTabProject"]; }
        }

        private void projectStatusChanged(ProjectStatusChangedEventArgs args)
        {
            // Events may be raised off the UI thread; Invoke blocks while the UI thread repeats
            // this call with the same args, and the return keeps the worker thread from touching
            // the controls.
            if (ultraStatusBar1.InvokeRequired)
            {
                ultraStatusBar1.Invoke((MethodInvoker)(() =>
                    projectStatusChanged(args)));
                return;
            }

            // Panel order follows the designer's AddRange: 0 shows the status name, 1 the server
            // URL, 2 the project name. Status values without a case below only update panel 0.
            ultraStatusBar1.Panels[0].Text = args.Status.ToString();

            switch (args.Status)
            {
                case ProjectStatus.None:
                    ultraStatusBar1.Panels[1].Text = "---";
                    ultraStatusBar1.Panels[2].Text = "---";
                    ultraToolbarsManager1.Ribbon.SelectedTab = RibbonTabProject;
                    RibbonTabScript.Visible = false;
                    break;

                case ProjectStatus.Loaded:
                    ultraStatusBar1.Panels[2].Text = args.Project.ProjectName;
                    ultraToolbarsManager1.Ribbon.SelectedTab = RibbonTabProject;
                    RibbonTabScript.Visible = false;

                    // The state buttons are re-initialized only when they differ from the saved
                    // project settings, read from _model.Project rather than from args.
                    var autoUpdate = 
                        (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["toolAutoUpdate"];
                    if (autoUpdate.Checked != _model.Project.Data.AutoUpdate)
                    {
                        autoUpdate.InitializeChecked(_model.Project.Data.AutoUpdate);
                    }
                    
                    var autoPublish =
                        (Infragistics.Win.UltraWinToolbars.StateButtonTool)ultraToolbarsManager1.Tools["toolAutoPublish"];
                    if (autoPublish.Checked != _model.Project.Data.AutoPublish)
                    {
                        autoPublish.InitializeChecked(_model.Project.Data.AutoPublish);
                    }
                    break;

                case ProjectStatus.Connected:
                    // The server URL shown in panel 1 is parsed out of the project's stored
                    // connection string.
                    var connectionString = new Crm2011.Connect.CrmConnectionString(args.Project.Data.ConnectionString);
                    ultraStatusBar1.Panels[1].Text = connectionString.Url;
                    RibbonTabScript.Visible = true;
                    ultraToolbarsManager1.Ribbon.SelectedTab = RibbonTabScript;
                    break;
            }

            ultraStatusBar1.Refresh();
        }

        private void ultraToolbarsManager1ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The dictionary indexer throws KeyNotFoundException for a tool with no registered
            // command, as with any click before Initialize. CanExecute gets null, while Execute
            // receives this form.
            var command = _commands[e.Tool.Key];
            if (command.CanExecute(null))
                command.Execute(this);
        }

        private void timer1Tick(object sender, EventArgs e)
        {
            // Enablement is polled on each tick, not driven by command events. Setting SharedProps
            // changes every instance of the tool, so the ribbon and the application menu copies
            // stay in step.
            foreach (var command in _commands)
            {
                var canExecute = command.Value.CanExecute(null);

                var tool = ultraToolbarsManager1.Tools[command.Key];
                tool.SharedProps.Enabled = canExecute;
            }
        }
    }
}
