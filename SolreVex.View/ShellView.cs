/*
 * A WinForms main window that serves as the view for a ShellViewModel. InitializeComponent builds
 * the ribbon, status bar, dock panes and grid. IView.Initialize then links the window and its
 * child views to their view models and maps each ribbon tool key to a command. Changes on the view
 * model reach the window through PropertyChanged. Those changes are marshalled onto the UI thread
 * and update the caption, the three status panels, the auto-update state and the selected ribbon
 * tab. CloseView tears this down in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Brinefen.Core.WinForm;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using SolreVex.Model;
using SolreVex.View.Properties;
using SolreVex.ViewModel;
using SolreVex.ViewModel.Commands;
using Application = System.Windows.Forms.Application;
using EventArgs = System.EventArgs;
using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;
using ListBox = System.Windows.Forms.ListBox;
using MessageBox = System.Windows.Forms.MessageBox;

namespace SolreVex.View
{
    public partial class ShellView : Form, IView
    {
        public ShellView()
        {
            Trace.Default.Debug("InitializeComponent ShellView");
            // Every control field and ribbon tool used later is created here, so the fields stay
            // null until this returns.
            InitializeComponent();
            Trace.Default.Debug("InitializeComponent ShellView finished");
        }

        /// <summary>
        /// These three fields are assigned only in IView.Initialize and stay null until it has run.
        /// </summary>
        private ShellViewModel _shellViewModel;
        private ToolbarsManagerView _toolbarsManagerView;
        private ToolbarsManagerViewModel _toolbarsManagerViewModel;

        /// <summary>
        /// The cast requires a ShellViewModel and throws InvalidCastException for any other
        /// IViewModel. The handler is subscribed before the toolbar view model exists, so that
        /// handler can run while _toolbarsManagerViewModel is still null.
        /// </summary>
        void IView.Initialize(IViewModel viewModel, Control parentControl)
        {
            _shellViewModel = (ShellViewModel) viewModel;
            _shellViewModel.PropertyChanged += shellViewModelOnPropertyChanged;

            // The solution combo is bound to the Solutions collection and to properties passed as
            // strings, so the compiler does not check the names CurrentSolution, Id and
            // FriendlyName against the model.
            ToolbarsComboBoxController<CrmSolution> comboBoxController =
                new ToolbarsComboBoxController<CrmSolution>(this, SolutionSelector);
            comboBoxController.BindViewModel(_shellViewModel, _shellViewModel.Solutions, "CurrentSolution", "Id",
                "FriendlyName");

            // Each view is initialized with its view model and each view model with its view,
            // giving a two-way link. The log view gets this form as parent, while the grid view
            // and both view models get null.
            NLogViewModel logViewModel = new NLogViewModel();
            nLogView.Initialize(logViewModel, this);
            logViewModel.Initialize(nLogView, null);

            var webResourceGridModel = new WebResourceGridViewModel();
            webResourceGridView.Initialize(webResourceGridModel, null);
            webResourceGridModel.Initialize(webResourceGridView, null);

            // The shell view model is given the grid's item collection, so both work on the same
            // list of items.
            _shellViewModel.BindWorkspaceItems(webResourceGridModel.GridItems);

            _toolbarsManagerViewModel = new ToolbarsManagerViewModel();
            _toolbarsManagerView = new ToolbarsManagerView(ultraToolbarsManager1);
            _toolbarsManagerView.Initialize(_toolbarsManagerViewModel, this);
            // Dictionary keys must equal the tool keys created in InitializeComponent, not the
            // local variable names, for example "toolCrmDisconnect" and "toolUpdateSelected". The
            // recent-projects and solution-selector tools get no command here. Commands built with
            // webResourceGridModel also receive the grid's view model.
            _toolbarsManagerViewModel.Initialize(_toolbarsManagerView, new ToolbarsManagerViewModelContext()
            {
                Commands = new Dictionary<String, ICommand>
                {
                    {"toolProjectNew", new ProjectNewCommand(_shellViewModel, "ProjectConfigurationView")},
                    {"toolProjectOpen", new ProjectOpenCommand(_shellViewModel)},
                    {"toolConnect", new CrmConnectCommand(_shellViewModel)},
                    {"toolCrmDisconnect", new CrmDisconnectCommand(_shellViewModel)},
                    {"toolReconnect", new CrmReconnectCommand(_shellViewModel)},
                    {"toolProjectEdit", new ProjectEditCommand(_shellViewModel, "ProjectConfigurationView")},
                    {"toolEditStaticMappingXml", new EditStaticMappingXmlCommand(_shellViewModel)},
                    {"toolAutoUpdate", new AutoUpdateCommand(_shellViewModel)},
                    {"toolAutoPublish", new AutoPublishCommand(_shellViewModel)},
                    {"toolOpenOrganization", new CrmOpenOrganizationCommand(_shellViewModel)},

                    {"toolGetLatestMerge", new DownloadMergeCommand(_shellViewModel, webResourceGridModel)},
                    {"toolGetLatestOverwrite", new DownloadOverwriteCommand(_shellViewModel, webResourceGridModel)},

                    {"toolUpdateSelected", new UpdateWebResourceCommand(_shellViewModel, webResourceGridModel)},
                    {"toolPublishSelected", new PublishWebResourceCommand(_shellViewModel, webResourceGridModel)},
                    {"toolMergeSelected", new MergeWebResourceCommand(_shellViewModel, webResourceGridModel)},

                    {"toolEditSelected", new EditWebResourceCommand(_shellViewModel, webResourceGridModel)},
                    {"toolEditProjectXml", new EditProjectXmlCommand(_shellViewModel)},
                    {"toolExploreDirectory", new ExploreDirectoryCommand(_shellViewModel, webResourceGridModel)},

                    {"toolExitApplication", new ExitApplicationCommand(webResourceGridModel)},

                    {"toolDonate", new DonateCommand()}
                }
            });
        }

        /// <summary>
        /// The event may be raised from a worker thread. If so, the handler calls itself again
        /// through Invoke with the same arguments, which blocks the caller until the UI thread has
        /// run it, and then returns so the body runs only once.
        /// </summary>
        private void shellViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ultraStatusBar.InvokeRequired)
            {
                Invoke(new PropertyChangedEventHandler(shellViewModelOnPropertyChanged), new Object[] {sender, e});
                return;
            }

            // The sender is cast to ShellViewModel, so any other raiser of this event would throw
            // here.
            ShellViewModel viewModel = (ShellViewModel) sender;
            switch (e.PropertyName)
            {
                case "AutoUpdate":
                    _toolbarsManagerViewModel.AutoUpdate = viewModel.AutoUpdate;
                    break;
                case "Caption":
                    Text = viewModel.Caption;
                    break;
                // Panel indexes 0, 1 and 2 follow the AddRange order in InitializeComponent: the
                // project name, project state and connection panels.
                case "Panel1Text":
                    ultraStatusBar.Panels[0].Text = viewModel.Panel1Text;
                    break;
                case "Panel2Text":
                    ultraStatusBar.Panels[1].Text = viewModel.Panel2Text;
                    break;
                case "Panel3Text":
                    ultraStatusBar.Panels[2].Text = viewModel.Panel3Text;
                    break;
                // The enum value is mapped to the ribbon tab key. Any value other than Project or
                // Script throws ApplicationException, and Control.Invoke rethrows that exception
                // on the thread that raised the event.
                case "ActiveToolbar":
                    RibbonTab targetTab;
                    switch (viewModel.ActiveToolbar)
                    {
                        case ShellViewModel.Toolbars.Project:
                            targetTab = ultraToolbarsManager1.Ribbon.Tabs["ribbonTabProject"];
                            break;
                        case ShellViewModel.Toolbars.Script:
                            targetTab = ultraToolbarsManager1.Ribbon.Tabs["ribbonTabScript"];
                            break;
                        default:
                            throw new ApplicationException("Invalid Ribbonbar");
                    }
                    ultraToolbarsManager1.Ribbon.SelectedTab = targetTab;
                    break;
            }
        }

        /// <summary>
        /// The tool is looked up by key on each access. The cast throws if the tool with this key
        /// is not a ComboBoxTool.
        /// </summary>
        private ComboBoxTool SolutionSelector
        {
            get { return (ComboBoxTool) ultraToolbarsManager1.Tools["toolSolutionSelector"]; }
        }

        /// <summary>
        /// The toolbar view is disposed first, then the project is closed, then the form. The
        /// null-conditional call skips CloseProject when Initialize never ran.
        /// </summary>
        void IView.CloseView()
        {
            if (_toolbarsManagerView != null)
            {
                _toolbarsManagerView.Dispose();
            }
            _shellViewModel?.CloseProject();
            Close();
        }

        private Panel mainPanel;
        private UltraStatusBar ultraStatusBar;
        private Infragistics.Win.UltraWinDock.AutoHideControl _ShellViewAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;

        private NLogView nLogView;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaLeft;
        private WebResourceGridView webResourceGridView;
        private UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Bottom;
        private BindingSource dataBinding;
    }
}
