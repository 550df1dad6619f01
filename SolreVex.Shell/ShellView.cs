/*
 * Main window logic that binds ribbon tools to command objects and reflects view-model state in
 * the ribbon and status bar. Initialize must run after construction: it stores the view model,
 * subscribes to its solution collection and property changes, and registers one ICommand per
 * ribbon tool key. A tool click looks up the command by the clicked tool's key, while the
 * designer's 250 ms timer re-checks CanExecute for each registered command and enables or disables
 * the tool with that key. ProjectLoadStatus changes rewrite the status bar panels and switch
 * ribbon tabs and groups, on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using SolreVex.Shell.Commands;

namespace SolreVex.Shell {
    public partial class ShellView : Form {
        /// <summary>
        /// Keyed by ribbon tool key. The same key finds the command on a click and the tool to
        /// enable on each timer tick. Dictionary.Add throws on a duplicate key, so calling
        /// Initialize a second time throws ArgumentException.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<string, ICommand> _commands =
            new System.Collections.Generic.Dictionary<string, ICommand>();

        /// <summary>
        /// Null until Initialize runs. The event handlers below dereference it.
        /// </summary>
        ShellViewModel _viewModel;

        public ShellView() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wires the form to its view model. Call it once, before the user can click tools.
        /// </summary>
        public void Initialize(ShellViewModel viewModel) {
            this._viewModel = viewModel;

            this.Text = this._viewModel.GetCaption();

            this._viewModel.CrmSolutions.CollectionChanged += this.crmSolutionsCollectionChanged;
            this._viewModel.PropertyChanged += this.viewModelPropertyChanged;

            this._commands.Add("toolProjectNew", new ProjectNewCommand(viewModel));
            this._commands.Add("toolConnect", new CrmConnectCommand(viewModel));
            this._commands.Add("toolCrmDisconnect", new CrmDisconnectCommand(viewModel));
            this._commands.Add("toolProjectOpen", new ProjectOpenCommand(viewModel));
            this._commands.Add("toolProjectEdit", new ProjectEditCommand(viewModel));
            this._commands.Add("toolProjectClose", new ProjectCloseCommand(viewModel));
            this._commands.Add("toolEditProjectXml", new EditProjectXmlCommand(viewModel));
            this._commands.Add("toolEditStaticMappingXml", new EditStaticMappingXmlCommand(viewModel));
            this._commands.Add("toolGetLatestMerge", new GetLatestMergeCommand(viewModel, this.webResourceStatusList1));
            this._commands.Add("toolGetLatestOverwrite",
                               new GetLatestOverwriteCommand(viewModel, this.webResourceStatusList1));
            this._commands.Add("toolAutoUpdate", new AutoUpdateCommand(viewModel));
            this._commands.Add("toolAutoPublish", new AutoPublishCommand(viewModel));
            this._commands.Add("toolUpdateSelected", new UpdateWebResourceCommand(viewModel, this.webResourceStatusList1));
            this._commands.Add("toolPublishSelected", new PublishWebResourceCommand(viewModel, this.webResourceStatusList1));
            this._commands.Add("toolMergeSelected", new MergeWebResourceCommand(viewModel, this.webResourceStatusList1));
            this._commands.Add("toolEditSelected", new EditWebResourceCommand(this.webResourceStatusList1));
            this._commands.Add("toolExploreDirectory", new ExploreDirectoryCommand(viewModel, this.webResourceStatusList1));
            this._commands.Add("toolExitApplication", new ExitApplicationCommand(viewModel, this.webResourceStatusList1));
            this._commands.Add("toolDonate", new DonateCommand());

            // Replaces the designer-assigned value list with an empty one, which
            // crmSolutionsCollectionChanged then fills.
            this.SolutionSelector.ValueList = new ValueList();
        }

        void shellViewLoaded(object sender, EventArgs e) {
            this.timer1.Start();
        }

        RibbonTab RibbonTabScript {
            get { return this.ultraToolbarsManager1.Ribbon.Tabs["ribbonTabScript"]; }
        }

        RibbonTab RibbonTabProject {
            get { return this.ultraToolbarsManager1.Ribbon.Tabs["ribbonTabProject"]; }
        }

        ComboBoxTool SolutionSelector {
            get { return (ComboBoxTool)this.ultraToolbarsManager1.Tools["toolSolutionSelector"]; }
        }

        /// <summary>
        /// The selector's Value holds a solution UniqueName, so it is matched back to a
        /// CrmSolutions entry. If nothing matches, SelectedSolution becomes null.
        /// </summary>
        void listToolValueChanged(object sender, ToolEventArgs e) {
            switch (e.Tool.Key) {
                case "toolSolutionSelector":
                    this._viewModel.SelectedSolution =
                        this._viewModel.CrmSolutions.FirstOrDefault(so => so.UniqueName == (string)this.SolutionSelector.Value);
                    break;
                default:
                    Trace.Default.Warn("No handler for Tool {0} value changes!", e.Tool.Key);
                    break;
            }
        }

        /// <summary>
        /// For example, clicking "toolConnect" runs the CrmConnectCommand only if CanExecute(null)
        /// is true, and passes this form as the parameter. A key with no registered command throws
        /// KeyNotFoundException. That exception, and any other thrown by the command, is logged
        /// here and not rethrown.
        /// </summary>
        void ultraToolbarsManager1ToolClick(object sender, ToolClickEventArgs e) {
            try {
                var command = this._commands[e.Tool.Key];
                if (command.CanExecute(null)) {
                    command.Execute(this);
                }
            } catch (Exception exception) {
                Trace.LogException(Trace.Default, exception);
            }
        }


        /// <summary>
        /// Runs every 250 ms and enables each registered tool exactly when its command can execute.
        /// Tools with no entry in _commands are left as they are.
        /// </summary>
        void timer1Tick(object sender, EventArgs e) {
            foreach (KeyValuePair<string, ICommand> kvp in this._commands) {
                bool canExecute = kvp.Value.CanExecute(null);
                this.ultraToolbarsManager1.Tools[kvp.Key].SharedProps.Enabled = canExecute;
            }
        }


        /// <summary>
        /// Only SelectedSolution and ProjectLoadStatus are handled. Any other property name is
        /// logged as a warning.
        /// </summary>
        void viewModelPropertyChanged(object sender, PropertyChangedEventArgs e) {
            switch (e.PropertyName) {
                case "SelectedSolution":
                    // A null selection clears the combo value through the null-conditional.
                    this.SolutionSelector.Value = this._viewModel.SelectedSolution?.UniqueName;
                    break;
                case "ProjectLoadStatus":
                    projectStatusChanged();
                    break;
                default:
                    Trace.Default.Warn("No handler for property {0} changes!", e.PropertyName);
                    break;
            }
        }

        /// <summary>
        /// Only added items are processed. A change with no NewItems, such as a removal, returns at
        /// once. Each item is stored with UniqueName as its data value and FriendlyName as its
        /// display text. A UniqueName that is already present is skipped.
        /// </summary>
        void crmSolutionsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            if (e.NewItems == null) return;
            foreach (var crmSolution in e.NewItems) {
                var crmSo = (Solution)crmSolution;
                var valueListItem = this.SolutionSelector.ValueList.FindByDataValue(crmSo.UniqueName);
                if (valueListItem == null) this.SolutionSelector.ValueList.ValueListItems.Add(crmSo.UniqueName, crmSo.FriendlyName);
            }
        }

        /// <summary>
        /// When called from another thread, it re-invokes itself synchronously on the status bar's
        /// UI thread. Panels 0, 1 and 2 are the designer's fixed 300-width panel, the auto-sized
        /// panel and the right-aligned spring panel.
        /// </summary>
        void projectStatusChanged() {
            if (this.mainWindowStatusBar.InvokeRequired)
                this.mainWindowStatusBar.Invoke((MethodInvoker)this.projectStatusChanged);
            else {
                this.mainWindowStatusBar.Panels[0].Text = this._viewModel.ProjectLoadStatus.ToString();
                switch (this._viewModel.ProjectLoadStatus) {
                    case ProjectStatus.Closed:
                        this.mainWindowStatusBar.Panels[1].Text = "(no project loaded)";
                        this.mainWindowStatusBar.Panels[2].Text = "disconnected";

                        // With no project loaded, the mapping list is cleared and the Script tab
                        // is hidden.
                        this.webResourceStatusList1.List = null;
                        this.ultraToolbarsManager1.Ribbon.SelectedTab = RibbonTabProject;
                        this.RibbonTabScript.Visible = false;
                        break;
                    case ProjectStatus.LoadedDisconnected:
                        this.mainWindowStatusBar.Panels[1].Text = "Project: " + this._viewModel.Project.ProjectName;
                        this.mainWindowStatusBar.Panels[2].Text = "disconnected";

                        // While disconnected, the CRM and conflict-resolution groups stay hidden,
                        // so only the local-file and remaining groups show.
                        this.webResourceStatusList1.List = this._viewModel.Project.GetMappings();
                        this.ultraToolbarsManager1.Ribbon.SelectedTab = RibbonTabProject;
                        this.RibbonTabScript.Visible = true;
                        this.RibbonTabScript.Groups["ribbonGroupCrm"].Visible = false;
                        this.RibbonTabScript.Groups["ribbonGroupConflictResolution"].Visible = false;

                        var autoUpdate = (StateButtonTool) this.ultraToolbarsManager1.Tools["toolAutoUpdate"];
                        // Each state button is initialized from the project's saved setting, but
                        // only when its current check state differs.
                        if (autoUpdate.Checked != this._viewModel.Project.Data.AutoUpdate) {
                            autoUpdate.InitializeChecked(this._viewModel.Project.Data.AutoUpdate);
                        }
                        var autoPublish = (StateButtonTool)this.ultraToolbarsManager1.Tools["toolAutoPublish"];
                        if (autoPublish.Checked != this._viewModel.Project.Data.AutoPublish) {
                            autoPublish.InitializeChecked(this._viewModel.Project.Data.AutoPublish);
                        }
                        break;
                    case ProjectStatus.Connected:
                        // Panel 1 is not touched here, so it keeps the project name set in the
                        // disconnected state.
                        this.mainWindowStatusBar.Panels[2].Text = "Server: " + this._viewModel.Project.ConnectionString.Server;

                        this.RibbonTabScript.Visible = true;
                        this.ultraToolbarsManager1.Ribbon.SelectedTab = this.RibbonTabScript;
                        this.RibbonTabScript.Groups["ribbonGroupCrm"].Visible = true;
                        this.RibbonTabScript.Groups["ribbonGroupConflictResolution"].Visible = true;
                        break;
                }
                // Forces a repaint so that the new panel text shows at once.
                this.mainWindowStatusBar.Refresh();
            }
        }
    }
}
