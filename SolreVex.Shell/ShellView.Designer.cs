using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace SolreVex.Shell {
    partial class ShellView {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("f63faab4-f0fd-43f7-a51f-099ba09796ae"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("f36d91fe-1b77-491a-a3ab-fde8c42e4f39"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("f63faab4-f0fd-43f7-a51f-099ba09796ae"), -1);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExitApplication");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabProject");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupProject");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectClose");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCrmDisconnect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditProjectXml");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditStaticMappingXml");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupSettings");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolAutoUpdate", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolAutoPublish", "");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab2 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabScript");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupCrm");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolUpdateSelected");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPublishSelected");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupConflictResolution");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGetLatestOverwrite");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGetLatestMerge");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolMergeSelected");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupLocalFiles");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditSelected");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExploreDirectory");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolSolutionSelector");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup6 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDonate");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolProjectNew", "");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolProjectOpen", "");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolProjectClose", "");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolAutoUpdate", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolUpdateSelected");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPublishSelected");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolMergeSelected");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExploreDirectory");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolAutoPublish", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditSelected");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditProjectXml");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolRecentProjects");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGetLatestMerge");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExitApplication");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDonate");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGetLatestOverwrite");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCrmDisconnect");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectEdit");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolSolutionSelector");
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditStaticMappingXml");
            this.log4NetOutput1 = new SolreVex.Shell.NLog.NLogControl();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.webResourceStatusList1 = new SolreVex.Shell.Controls.WebResourceStatusView();
            this.mainWindowStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._ShellViewUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellViewUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellViewUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellViewUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellViewAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ShellView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // log4NetOutput1
            // 
            this.log4NetOutput1.Location = new System.Drawing.Point(0, 18);
            this.log4NetOutput1.Name = "log4NetOutput1";
            this.log4NetOutput1.Size = new System.Drawing.Size(1016, 150);
            this.log4NetOutput1.TabIndex = 0;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.mainPanel.Controls.Add(this.webResourceStatusList1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(4, 158);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1016, 446);
            this.mainPanel.TabIndex = 0;
            // 
            // webResourceStatusList1
            // 
            this.webResourceStatusList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webResourceStatusList1.Location = new System.Drawing.Point(0, 0);
            this.webResourceStatusList1.Name = "webResourceStatusList1";
            this.webResourceStatusList1.Size = new System.Drawing.Size(1016, 446);
            this.webResourceStatusList1.TabIndex = 0;
            // 
            // mainWindowStatusBar
            // 
            this.mainWindowStatusBar.Location = new System.Drawing.Point(0, 777);
            this.mainWindowStatusBar.Name = "mainWindowStatusBar";
            appearance1.FontData.BoldAsString = "True";
            this.mainWindowStatusBar.PanelAppearance = appearance1;
            ultraStatusPanel1.Width = 300;
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            appearance2.TextHAlignAsString = "Right";
            ultraStatusPanel3.Appearance = appearance2;
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            this.mainWindowStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3});
            this.mainWindowStatusBar.Size = new System.Drawing.Size(1024, 23);
            this.mainWindowStatusBar.TabIndex = 1;
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.CompressUnpinnedTabs = false;
            dockableControlPane1.Control = this.log4NetOutput1;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(380, 157, 471, 162);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Log Window";
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane2.Size = new System.Drawing.Size(1016, 168);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane2});
            this.ultraDockManager1.HostControl = this;
            // 
            // _ShellViewUnpinnedTabAreaLeft
            // 
            this._ShellViewUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ShellViewUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaLeft.Location = new System.Drawing.Point(4, 158);
            this._ShellViewUnpinnedTabAreaLeft.Name = "_ShellViewUnpinnedTabAreaLeft";
            this._ShellViewUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 619);
            this._ShellViewUnpinnedTabAreaLeft.TabIndex = 5;
            // 
            // _ShellViewUnpinnedTabAreaRight
            // 
            this._ShellViewUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ShellViewUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaRight.Location = new System.Drawing.Point(1020, 158);
            this._ShellViewUnpinnedTabAreaRight.Name = "_ShellViewUnpinnedTabAreaRight";
            this._ShellViewUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 619);
            this._ShellViewUnpinnedTabAreaRight.TabIndex = 6;
            // 
            // _ShellViewUnpinnedTabAreaTop
            // 
            this._ShellViewUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ShellViewUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaTop.Location = new System.Drawing.Point(4, 158);
            this._ShellViewUnpinnedTabAreaTop.Name = "_ShellViewUnpinnedTabAreaTop";
            this._ShellViewUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaTop.Size = new System.Drawing.Size(1016, 0);
            this._ShellViewUnpinnedTabAreaTop.TabIndex = 7;
            // 
            // _ShellViewUnpinnedTabAreaBottom
            // 
            this._ShellViewUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ShellViewUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaBottom.Location = new System.Drawing.Point(4, 777);
            this._ShellViewUnpinnedTabAreaBottom.Name = "_ShellViewUnpinnedTabAreaBottom";
            this._ShellViewUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1016, 0);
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
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(4, 604);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(1016, 173);
            this.windowDockingArea1.TabIndex = 10;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.log4NetOutput1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(1016, 168);
            this.dockableWindow1.TabIndex = 15;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1Tick);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.SlideAndFade;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            this.ultraToolbarsManager1.Ribbon.ApplicationMenuButtonImage = global::SolreVex.Shell.Properties.Resources.package_editors;
            ribbonTab1.Caption = "Project";
            ribbonGroup1.Caption = "Project";
            ribbonGroup1.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9});
            ribbonGroup2.Caption = "Settings";
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            ribbonTab2.Caption = "Script";
            ribbonGroup3.Caption = "CRM";
            ribbonGroup3.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool10.InstanceProps.IsFirstInGroup = true;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11});
            ribbonGroup4.Caption = "Conflict Resolution";
            ribbonGroup4.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool14.InstanceProps.IsFirstInGroup = true;
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool12,
            buttonTool13,
            buttonTool14});
            ribbonGroup5.Caption = "Local files";
            ribbonGroup5.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool16.InstanceProps.IsFirstInGroup = true;
            ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool16,
            comboBoxTool1});
            ribbonGroup6.Caption = "";
            ribbonGroup6.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17});
            ribbonTab2.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup3,
            ribbonGroup4,
            ribbonGroup5,
            ribbonGroup6});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1,
            ribbonTab2});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance3.Image = global::SolreVex.Shell.Properties.Resources.new_project;
            stateButtonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            stateButtonTool3.SharedPropsInternal.Caption = "&New";
            appearance4.Image = global::SolreVex.Shell.Properties.Resources.open_project;
            stateButtonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            stateButtonTool4.SharedPropsInternal.Caption = "&Open";
            appearance5.Image = global::SolreVex.Shell.Properties.Resources.folder_black_generic;
            stateButtonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            stateButtonTool5.SharedPropsInternal.Caption = "&Close";
            stateButtonTool6.SharedPropsInternal.Caption = "Auto Update";
            appearance6.Image = global::SolreVex.Shell.Properties.Resources.snowish_upload;
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            buttonTool18.SharedPropsInternal.Caption = "Update";
            buttonTool18.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F8;
            appearance7.Image = global::SolreVex.Shell.Properties.Resources.snowish_publish;
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            buttonTool19.SharedPropsInternal.Caption = "Publish";
            buttonTool19.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F9;
            appearance8.Image = global::SolreVex.Shell.Properties.Resources.winmerge;
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            buttonTool20.SharedPropsInternal.Caption = "Merge";
            buttonTool20.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF3;
            appearance9.Image = global::SolreVex.Shell.Properties.Resources.folder_home3;
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            buttonTool21.SharedPropsInternal.Caption = "Explore";
            buttonTool21.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            stateButtonTool7.SharedPropsInternal.Caption = "Auto Publish";
            appearance10.Image = global::SolreVex.Shell.Properties.Resources.snowish_edit;
            buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            buttonTool22.SharedPropsInternal.Caption = "Edit";
            buttonTool22.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F4;
            appearance11.Image = global::SolreVex.Shell.Properties.Resources.snowish_edit;
            buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            buttonTool23.SharedPropsInternal.Caption = "Edit Project XML";
            appearance12.Image = global::SolreVex.Shell.Properties.Resources.connect;
            buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            buttonTool24.SharedPropsInternal.Caption = "Connect";
            comboBoxTool2.AutoComplete = true;
            comboBoxTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            comboBoxTool2.ValueList = valueList1;
            appearance13.Image = global::SolreVex.Shell.Properties.Resources.snowish_ResolveMerge;
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            buttonTool25.SharedPropsInternal.Caption = "Download Merge";
            appearance14.Image = global::SolreVex.Shell.Properties.Resources.cancel;
            buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            buttonTool26.SharedPropsInternal.Caption = "E&xit";
            buttonTool26.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance15.Image = global::SolreVex.Shell.Properties.Resources.btn_donate_LG;
            buttonTool27.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            buttonTool27.SharedPropsInternal.Caption = "Donate!";
            appearance16.Image = global::SolreVex.Shell.Properties.Resources.snowish_ResolveOverwrite;
            buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            buttonTool28.SharedPropsInternal.Caption = "Download overwrite";
            appearance17.Image = global::SolreVex.Shell.Properties.Resources.disconnect;
            buttonTool29.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            buttonTool29.SharedPropsInternal.Caption = "Disconnect";
            appearance18.Image = global::SolreVex.Shell.Properties.Resources.edit_project;
            buttonTool30.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            buttonTool30.SharedPropsInternal.Caption = "Edit Project Settings";
            comboBoxTool3.AutoComplete = true;
            comboBoxTool3.SharedPropsInternal.Caption = "Solution Selector";
            valueList2.SortStyle = Infragistics.Win.ValueListSortStyle.AscendingByValue;
            comboBoxTool3.ValueList = valueList2;
            buttonTool31.SharedPropsInternal.Caption = "Edit Static Mappings";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            stateButtonTool7,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            comboBoxTool2,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            comboBoxTool3,
            buttonTool31});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1ToolClick);
            this.ultraToolbarsManager1.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.listToolValueChanged);
            // 
            // _ShellView_Toolbars_Dock_Area_Right
            // 
            this._ShellView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ShellView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ShellView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._ShellView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1020, 158);
            this._ShellView_Toolbars_Dock_Area_Right.Name = "_ShellView_Toolbars_Dock_Area_Right";
            this._ShellView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 619);
            this._ShellView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ShellView_Toolbars_Dock_Area_Left
            // 
            this._ShellView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ShellView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ShellView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._ShellView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 158);
            this._ShellView_Toolbars_Dock_Area_Left.Name = "_ShellView_Toolbars_Dock_Area_Left";
            this._ShellView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 619);
            this._ShellView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ShellView_Toolbars_Dock_Area_Bottom
            // 
            this._ShellView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ShellView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ShellView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 777);
            this._ShellView_Toolbars_Dock_Area_Bottom.Name = "_ShellView_Toolbars_Dock_Area_Bottom";
            this._ShellView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1024, 0);
            this._ShellView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ShellView_Toolbars_Dock_Area_Top
            // 
            this._ShellView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ShellView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ShellView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ShellView_Toolbars_Dock_Area_Top.Name = "_ShellView_Toolbars_Dock_Area_Top";
            this._ShellView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1024, 158);
            this._ShellView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ShellView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 800);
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
            this.Controls.Add(this.mainWindowStatusBar);
            this.Name = "ShellView";
            this.Text = "SolreVex for Dynamics CRM 2011";
            this.Load += new System.EventHandler(this.shellViewLoaded);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SolreVex.Shell.NLog.NLogControl log4NetOutput1;
        private System.Windows.Forms.Panel mainPanel;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar mainWindowStatusBar;
        private Infragistics.Win.UltraWinDock.AutoHideControl _ShellViewAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaLeft;
        private SolreVex.Shell.Controls.WebResourceStatusView webResourceStatusList1;
        private System.Windows.Forms.Timer timer1;
        private UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Bottom;
    }
}
