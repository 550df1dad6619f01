using System.Windows;
using System.Windows.Forms;
using SolreVex.View.Properties;
using Infragistics.Win.UltraWinStatusBar;
using SolreVex.ViewModel.Commands;

namespace SolreVex.View
{
    public partial class ShellView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearanceOnRight1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("f63faab4-f0fd-43f7-a51f-099ba09796ae"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("f36d91fe-1b77-491a-a3ab-fde8c42e4f39"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("f63faab4-f0fd-43f7-a51f-099ba09796ae"), -1);
            Infragistics.Win.UltraWinToolbars.ButtonTool toolExitApplication = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExitApplication");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTabProject = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabProject");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroupProject = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupProject");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolNewProject = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolOpenProject = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolConnect = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolDisconnect = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCrmDisconnect");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolReconnect = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolReconnect");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroupSettings = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupSettings");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolEditProjectXml = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditProjectXml");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolEditProjectSettings = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolEditStaticMappingXML = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditStaticMappingXml");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTabScript = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabScript");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroupCRM = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupCrm");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolUpdate = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolUpdateSelected");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolPublish = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPublishSelected");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroupSolution = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool toolSolutionSelector = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolSolutionSelector");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolOpenOrganization = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpenOrganization");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroupConflictResolution = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupConflictResolution");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolGetLatestOverwrite = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGetLatestOverwrite");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolGetLatestMerge = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGetLatestMerge");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolMerge = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolMergeSelected");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroupFiles = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupLocalFiles");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditSelected");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolExploreFiles = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExploreDirectory");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroupDonate = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolDonate = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDonate");
            Infragistics.Win.UltraWinToolbars.StateButtonTool sharedToolProjectNew = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolProjectNew", "");
            Infragistics.Win.Appearance appearanceProjectNew = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool sharedToolProjectOpen = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolProjectOpen", "");
            Infragistics.Win.Appearance appearanceProjectOpen = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool sharedToolAutoUpdate = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolAutoUpdate", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolUpdateSelected = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolUpdateSelected");
            Infragistics.Win.Appearance appearanceUpdateSelected = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolPublishSelected = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPublishSelected");
            Infragistics.Win.Appearance appearancePublishSelected = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolMergeSelected = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolMergeSelected");
            Infragistics.Win.Appearance appearanceMergeSelected = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolExploreDirectory = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExploreDirectory");
            Infragistics.Win.Appearance appearanceExploreDirectory = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool sharedToolAutoPublish = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolAutoPublish", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolEditSelected = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditSelected");
            Infragistics.Win.Appearance appearanceEditSelected = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolEditProjectXml = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditProjectXml");
            Infragistics.Win.Appearance appearanceEditProjectXml = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolConnect = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
            Infragistics.Win.Appearance appearanceConnect = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool sharedToolRecentProjects = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolRecentProjects");
            Infragistics.Win.ValueList valueListRecentProjects = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolGetLatestMerge = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGetLatestMerge");
            Infragistics.Win.Appearance appearanceGetLatestMerge = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolExitApplication = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExitApplication");
            Infragistics.Win.Appearance appearanceExitApplication = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolDonate = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDonate");
            Infragistics.Win.Appearance appearanceDonate = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolGetLatestOverwrite = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGetLatestOverwrite");
            Infragistics.Win.Appearance appearanceGetLatestOverwrite = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolCrmDisconnect = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCrmDisconnect");
            Infragistics.Win.Appearance appearanceCrmDisconnect = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolProjectEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectEdit");
            Infragistics.Win.Appearance appearanceProjectEdit = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool sharedToolSolutionSelector = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolSolutionSelector");
            Infragistics.Win.ValueList valueListSolutions = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolEditStaticMappingXml = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditStaticMappingXml");
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolOpenOrganization = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpenOrganization");
            Infragistics.Win.Appearance appearanceOpenOrganizationLarge = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceOpenOrganizationSmall = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool sharedToolReconnect = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolReconnect");
            Infragistics.Win.Appearance appearanceReconnectLarge = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceReconnectSmall = new Infragistics.Win.Appearance();
            this.nLogView = new SolreVex.View.NLogView();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.webResourceGridView = new SolreVex.View.WebResourceGridView();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._ShellViewUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellViewUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellViewUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellViewUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellViewAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.ultraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ShellView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.dataBinding = new System.Windows.Forms.BindingSource(this.components);
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBinding)).BeginInit();
            this.SuspendLayout();
            // 
            // nLogView
            // 
            this.nLogView.Location = new System.Drawing.Point(0, 18);
            this.nLogView.Name = "nLogView";
            this.nLogView.Size = new System.Drawing.Size(1223, 86);
            this.nLogView.TabIndex = 0;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.mainPanel.Controls.Add(this.webResourceGridView);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(4, 158);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1223, 340);
            this.mainPanel.TabIndex = 0;
            // 
            // webResourceGridView
            // 
            this.webResourceGridView.Dock = DockStyle.Fill;
            this.webResourceGridView.Location = new System.Drawing.Point(0, 0);
            this.webResourceGridView.Name = "webResourceGridView";
            this.webResourceGridView.Size = new System.Drawing.Size(1223, 340);
            this.webResourceGridView.TabIndex = 0;
            // 
            // ultraStatusBar
            // 
            this.ultraStatusBar.Location = new System.Drawing.Point(0, 607);
            this.ultraStatusBar.Name = "ultraStatusBar";
            appearance2.FontData.BoldAsString = "True";
            this.ultraStatusBar.PanelAppearance = appearance2;
            ultraStatusPanel1.Text = "<projectname>";
            ultraStatusPanel1.Width = 300;
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel2.Text = "<projectstate>";
            appearanceOnRight1.TextHAlignAsString = "Right";
            ultraStatusPanel3.Appearance = appearanceOnRight1;
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Adjustable;
            ultraStatusPanel3.Text = "<cmrConnection>";
            this.ultraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3});
            this.ultraStatusBar.Size = new System.Drawing.Size(1231, 23);
            this.ultraStatusBar.TabIndex = 1;
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.CompressUnpinnedTabs = false;
            dockableControlPane3.Control = this.nLogView;
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(380, 157, 471, 162);
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = "Log Window";
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
            dockAreaPane2.Size = new System.Drawing.Size(1223, 104);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane2});
            this.ultraDockManager1.HostControl = this;
            // 
            // _ShellViewUnpinnedTabAreaLeft
            // 
            this._ShellViewUnpinnedTabAreaLeft.Dock = DockStyle.Left;
            this._ShellViewUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaLeft.Location = new System.Drawing.Point(4, 158);
            this._ShellViewUnpinnedTabAreaLeft.Name = "_ShellViewUnpinnedTabAreaLeft";
            this._ShellViewUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 449);
            this._ShellViewUnpinnedTabAreaLeft.TabIndex = 5;
            // 
            // _ShellViewUnpinnedTabAreaRight
            // 
            this._ShellViewUnpinnedTabAreaRight.Dock = DockStyle.Right;
            this._ShellViewUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaRight.Location = new System.Drawing.Point(1227, 158);
            this._ShellViewUnpinnedTabAreaRight.Name = "_ShellViewUnpinnedTabAreaRight";
            this._ShellViewUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 449);
            this._ShellViewUnpinnedTabAreaRight.TabIndex = 6;
            // 
            // _ShellViewUnpinnedTabAreaTop
            // 
            this._ShellViewUnpinnedTabAreaTop.Dock = DockStyle.Top;
            this._ShellViewUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaTop.Location = new System.Drawing.Point(4, 158);
            this._ShellViewUnpinnedTabAreaTop.Name = "_ShellViewUnpinnedTabAreaTop";
            this._ShellViewUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaTop.Size = new System.Drawing.Size(1223, 0);
            this._ShellViewUnpinnedTabAreaTop.TabIndex = 7;
            // 
            // _ShellViewUnpinnedTabAreaBottom
            // 
            this._ShellViewUnpinnedTabAreaBottom.Dock = DockStyle.Bottom;
            this._ShellViewUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaBottom.Location = new System.Drawing.Point(4, 607);
            this._ShellViewUnpinnedTabAreaBottom.Name = "_ShellViewUnpinnedTabAreaBottom";
            this._ShellViewUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1223, 0);
            this._ShellViewUnpinnedTabAreaBottom.TabIndex = 8;
            // 
            // _ShellViewAutoHideControl
            // 
            this._ShellViewAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._ShellViewAutoHideControl.Name = "_ShellViewAutoHideControl";
            this._ShellViewAutoHideControl.Owner = this.ultraDockManager1;
            this._ShellViewAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._ShellViewAutoHideControl.TabIndex = 9;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = DockStyle.Bottom;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(4, 498);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(1223, 109);
            this.windowDockingArea1.TabIndex = 10;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.nLogView);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(1223, 104);
            this.dockableWindow1.TabIndex = 15;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Slide;
            toolExitApplication.InstanceProps.IsFirstInGroup = true;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolExitApplication});
            this.ultraToolbarsManager1.Ribbon.ApplicationMenuButtonImage = global::SolreVex.View.Properties.Resources.package_editors;
            ribbonTabProject.Caption = "Project";
            ribbonGroupProject.Caption = "Project";
            ribbonGroupProject.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            toolConnect.InstanceProps.IsFirstInGroup = true;
            ribbonGroupProject.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolNewProject,
            toolOpenProject,
            toolConnect,
            toolDisconnect,
            toolReconnect});
            ribbonGroupSettings.Caption = "Settings";
            toolEditProjectXml.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            toolEditProjectSettings.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroupSettings.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolEditProjectXml,
            toolEditProjectSettings,
            toolEditStaticMappingXML});
            ribbonTabProject.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroupProject,
            ribbonGroupSettings});
            ribbonTabScript.Caption = "Script";
            ribbonGroupCRM.Caption = "CRM";
            ribbonGroupCRM.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            toolUpdate.InstanceProps.IsFirstInGroup = true;
            ribbonGroupCRM.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolUpdate,
            toolPublish});
            ribbonGroupSolution.Caption = "Solution";
            toolSolutionSelector.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            toolOpenOrganization.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            ribbonGroupSolution.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolSolutionSelector,
            toolOpenOrganization});
            ribbonGroupConflictResolution.Caption = "Conflict Resolution";
            ribbonGroupConflictResolution.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            toolMerge.InstanceProps.IsFirstInGroup = true;
            ribbonGroupConflictResolution.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolGetLatestOverwrite,
            toolGetLatestMerge,
            toolMerge});
            ribbonGroupFiles.Caption = "Local files";
            ribbonGroupFiles.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            toolExploreFiles.InstanceProps.IsFirstInGroup = true;
            ribbonGroupFiles.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolEdit,
            toolExploreFiles});
            ribbonGroupDonate.Caption = "";
            ribbonGroupDonate.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroupDonate.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolDonate});
            ribbonTabScript.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroupCRM,
            ribbonGroupSolution,
            ribbonGroupConflictResolution,
            ribbonGroupFiles,
            ribbonGroupDonate});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTabProject,
            ribbonTabScript});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearanceProjectNew.Image = global::SolreVex.View.Properties.Resources.new_project;
            sharedToolProjectNew.SharedPropsInternal.AppearancesLarge.Appearance = appearanceProjectNew;
            sharedToolProjectNew.SharedPropsInternal.Caption = "&New";
            appearanceProjectOpen.Image = global::SolreVex.View.Properties.Resources.open_project;
            sharedToolProjectOpen.SharedPropsInternal.AppearancesLarge.Appearance = appearanceProjectOpen;
            sharedToolProjectOpen.SharedPropsInternal.Caption = "&Open";
            sharedToolAutoUpdate.SharedPropsInternal.Caption = "Auto Update";
            appearanceUpdateSelected.Image = global::SolreVex.View.Properties.Resources.snowish_upload;
            sharedToolUpdateSelected.SharedPropsInternal.AppearancesLarge.Appearance = appearanceUpdateSelected;
            sharedToolUpdateSelected.SharedPropsInternal.Caption = "Update";
            sharedToolUpdateSelected.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F8;
            appearancePublishSelected.Image = global::SolreVex.View.Properties.Resources.snowish_publish;
            sharedToolPublishSelected.SharedPropsInternal.AppearancesLarge.Appearance = appearancePublishSelected;
            sharedToolPublishSelected.SharedPropsInternal.Caption = "Publish";
            sharedToolPublishSelected.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F9;
            appearanceMergeSelected.Image = global::SolreVex.View.Properties.Resources.winmerge;
            sharedToolMergeSelected.SharedPropsInternal.AppearancesLarge.Appearance = appearanceMergeSelected;
            sharedToolMergeSelected.SharedPropsInternal.Caption = "Merge";
            sharedToolMergeSelected.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF3;
            appearanceExploreDirectory.Image = global::SolreVex.View.Properties.Resources.folder_home3;
            sharedToolExploreDirectory.SharedPropsInternal.AppearancesLarge.Appearance = appearanceExploreDirectory;
            sharedToolExploreDirectory.SharedPropsInternal.Caption = "Explore";
            sharedToolExploreDirectory.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            sharedToolAutoPublish.SharedPropsInternal.Caption = "Auto Publish";
            appearanceEditSelected.Image = global::SolreVex.View.Properties.Resources.snowish_edit;
            sharedToolEditSelected.SharedPropsInternal.AppearancesLarge.Appearance = appearanceEditSelected;
            sharedToolEditSelected.SharedPropsInternal.Caption = "Edit";
            sharedToolEditSelected.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F4;
            appearanceEditProjectXml.Image = global::SolreVex.View.Properties.Resources.snowish_edit;
            sharedToolEditProjectXml.SharedPropsInternal.AppearancesLarge.Appearance = appearanceEditProjectXml;
            sharedToolEditProjectXml.SharedPropsInternal.Caption = "Edit Project XML";
            appearanceConnect.Image = global::SolreVex.View.Properties.Resources.connect;
            sharedToolConnect.SharedPropsInternal.AppearancesLarge.Appearance = appearanceConnect;
            sharedToolConnect.SharedPropsInternal.Caption = "Connect";
            sharedToolRecentProjects.AutoComplete = true;
            sharedToolRecentProjects.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            sharedToolRecentProjects.ValueList = valueListRecentProjects;
            appearanceGetLatestMerge.Image = global::SolreVex.View.Properties.Resources.snowish_ResolveMerge;
            sharedToolGetLatestMerge.SharedPropsInternal.AppearancesLarge.Appearance = appearanceGetLatestMerge;
            sharedToolGetLatestMerge.SharedPropsInternal.Caption = "Download Merge";
            appearanceExitApplication.Image = global::SolreVex.View.Properties.Resources.cancel;
            sharedToolExitApplication.SharedPropsInternal.AppearancesLarge.Appearance = appearanceExitApplication;
            sharedToolExitApplication.SharedPropsInternal.Caption = "E&xit";
            sharedToolExitApplication.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearanceDonate.Image = global::SolreVex.View.Properties.Resources.btn_donate_LG;
            sharedToolDonate.SharedPropsInternal.AppearancesLarge.Appearance = appearanceDonate;
            sharedToolDonate.SharedPropsInternal.Caption = "Donate!";
            appearanceGetLatestOverwrite.Image = global::SolreVex.View.Properties.Resources.snowish_ResolveOverwrite;
            sharedToolGetLatestOverwrite.SharedPropsInternal.AppearancesLarge.Appearance = appearanceGetLatestOverwrite;
            sharedToolGetLatestOverwrite.SharedPropsInternal.Caption = "Download overwrite";
            appearanceCrmDisconnect.Image = global::SolreVex.View.Properties.Resources.disconnect;
            sharedToolCrmDisconnect.SharedPropsInternal.AppearancesLarge.Appearance = appearanceCrmDisconnect;
            sharedToolCrmDisconnect.SharedPropsInternal.Caption = "Disconnect";
            appearanceProjectEdit.Image = global::SolreVex.View.Properties.Resources.edit_project;
            sharedToolProjectEdit.SharedPropsInternal.AppearancesLarge.Appearance = appearanceProjectEdit;
            sharedToolProjectEdit.SharedPropsInternal.Caption = "Edit Project Settings";
            sharedToolSolutionSelector.AutoComplete = true;
            valueListSolutions.SortStyle = Infragistics.Win.ValueListSortStyle.AscendingByValue;
            sharedToolSolutionSelector.ValueList = valueListSolutions;
            sharedToolEditStaticMappingXml.SharedPropsInternal.Caption = "Static Mapping";
            appearanceOpenOrganizationLarge.Image = global::SolreVex.View.Properties.Resources.browser;
            sharedToolOpenOrganization.SharedPropsInternal.AppearancesLarge.Appearance = appearanceOpenOrganizationLarge;
            appearanceOpenOrganizationSmall.Image = global::SolreVex.View.Properties.Resources.browser;
            sharedToolOpenOrganization.SharedPropsInternal.AppearancesSmall.Appearance = appearanceOpenOrganizationSmall;
            sharedToolOpenOrganization.SharedPropsInternal.Caption = "Show Components";
            appearanceReconnectLarge.Image = global::SolreVex.View.Properties.Resources.synchronize;
            sharedToolReconnect.SharedPropsInternal.AppearancesLarge.Appearance = appearanceReconnectLarge;
            appearanceReconnectSmall.Image = global::SolreVex.View.Properties.Resources.synchronize;
            sharedToolReconnect.SharedPropsInternal.AppearancesSmall.Appearance = appearanceReconnectSmall;
            sharedToolReconnect.SharedPropsInternal.Caption = "Re-Connect";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            sharedToolProjectNew,
            sharedToolProjectOpen,
            sharedToolAutoUpdate,
            sharedToolUpdateSelected,
            sharedToolPublishSelected,
            sharedToolMergeSelected,
            sharedToolExploreDirectory,
            sharedToolAutoPublish,
            sharedToolEditSelected,
            sharedToolEditProjectXml,
            sharedToolConnect,
            sharedToolRecentProjects,
            sharedToolGetLatestMerge,
            sharedToolExitApplication,
            sharedToolDonate,
            sharedToolGetLatestOverwrite,
            sharedToolCrmDisconnect,
            sharedToolProjectEdit,
            sharedToolSolutionSelector,
            sharedToolEditStaticMappingXml,
            sharedToolOpenOrganization,
            sharedToolReconnect});
            // 
            // _ShellView_Toolbars_Dock_Area_Right
            // 
            this._ShellView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._ShellView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ShellView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._ShellView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1227, 158);
            this._ShellView_Toolbars_Dock_Area_Right.Name = "_ShellView_Toolbars_Dock_Area_Right";
            this._ShellView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 449);
            this._ShellView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ShellView_Toolbars_Dock_Area_Left
            // 
            this._ShellView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._ShellView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ShellView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._ShellView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 158);
            this._ShellView_Toolbars_Dock_Area_Left.Name = "_ShellView_Toolbars_Dock_Area_Left";
            this._ShellView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 449);
            this._ShellView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ShellView_Toolbars_Dock_Area_Bottom
            // 
            this._ShellView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._ShellView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ShellView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 607);
            this._ShellView_Toolbars_Dock_Area_Bottom.Name = "_ShellView_Toolbars_Dock_Area_Bottom";
            this._ShellView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1231, 0);
            this._ShellView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ShellView_Toolbars_Dock_Area_Top
            // 
            this._ShellView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._ShellView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ShellView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ShellView_Toolbars_Dock_Area_Top.Name = "_ShellView_Toolbars_Dock_Area_Top";
            this._ShellView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1231, 158);
            this._ShellView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // dataBinding
            // 
            this.dataBinding.DataSource = typeof(SolreVex.Model.Project);
            // 
            // ShellView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1231, 630);
            this.Controls.Add(this._ShellViewAutoHideControl);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._ShellViewUnpinnedTabAreaBottom);
            this.Controls.Add(this._ShellViewUnpinnedTabAreaTop);
            this.Controls.Add(this._ShellViewUnpinnedTabAreaRight);
            this.Controls.Add(this._ShellViewUnpinnedTabAreaLeft);
            this.Controls.Add(this._ShellView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ShellView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ShellView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ShellView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.ultraStatusBar);
            this.Name = "ShellView";
            this.Text = "SolreVex for Dynamics CRM 2011";
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBinding)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
