namespace ScripEase.UI
{
    partial class ShellView
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("f63faab4-f0fd-43f7-a51f-099ba09796ae"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("f36d91fe-1b77-491a-a3ab-fde8c42e4f39"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("f63faab4-f0fd-43f7-a51f-099ba09796ae"), -1);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExitApplication");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabProject");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupProject");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectOpen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolProjectClose");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditProjectXml");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupSettings");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolAutoUpdate", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolAutoPublish", "");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab2 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabScript");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupAction");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGetLatest");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolUpdateSelected");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPublishSelected");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroupLocal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditSelected");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolMergeSelected");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExploreDirectory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDonate");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolProjectNew", "");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolProjectOpen", "");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolProjectClose", "");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolAutoUpdate", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolUpdateSelected");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPublishSelected");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolMergeSelected");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExploreDirectory");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("toolAutoPublish", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditSelected");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditProjectXml");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolConnect");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("toolRecentProjects");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolGetLatest");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExitApplication");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDonate");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            this.log4NetOutput1 = new ScripEase.UI.Log4NetOutput();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.webResourceStatusList1 = new ScripEase.UI.WebResourceStatusView();
            this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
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
            this.log4NetOutput1.Size = new System.Drawing.Size(1013, 151);
            this.log4NetOutput1.TabIndex = 0;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.mainPanel.Controls.Add(this.webResourceStatusList1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(4, 153);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1013, 257);
            this.mainPanel.TabIndex = 0;
            // 
            // webResourceStatusList1
            // 
            this.webResourceStatusList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webResourceStatusList1.Location = new System.Drawing.Point(0, 0);
            this.webResourceStatusList1.Name = "webResourceStatusList1";
            this.webResourceStatusList1.Size = new System.Drawing.Size(1013, 257);
            this.webResourceStatusList1.TabIndex = 0;
            // 
            // ultraStatusBar1
            // 
            this.ultraStatusBar1.Location = new System.Drawing.Point(0, 584);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            appearance10.TextHAlignAsString = "Right";
            ultraStatusPanel3.Appearance = appearance10;
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            this.ultraStatusBar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3});
            this.ultraStatusBar1.Size = new System.Drawing.Size(1021, 23);
            this.ultraStatusBar1.TabIndex = 1;
            this.ultraStatusBar1.Text = "ultraStatusBar2";
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.CompressUnpinnedTabs = false;
            dockableControlPane1.Control = this.log4NetOutput1;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(380, 157, 471, 162);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Log Window";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(1013, 169);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager1.HostControl = this;
            // 
            // _ShellViewUnpinnedTabAreaLeft
            // 
            this._ShellViewUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ShellViewUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaLeft.Location = new System.Drawing.Point(4, 153);
            this._ShellViewUnpinnedTabAreaLeft.Name = "_ShellViewUnpinnedTabAreaLeft";
            this._ShellViewUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 431);
            this._ShellViewUnpinnedTabAreaLeft.TabIndex = 5;
            // 
            // _ShellViewUnpinnedTabAreaRight
            // 
            this._ShellViewUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ShellViewUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaRight.Location = new System.Drawing.Point(1017, 153);
            this._ShellViewUnpinnedTabAreaRight.Name = "_ShellViewUnpinnedTabAreaRight";
            this._ShellViewUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 431);
            this._ShellViewUnpinnedTabAreaRight.TabIndex = 6;
            // 
            // _ShellViewUnpinnedTabAreaTop
            // 
            this._ShellViewUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ShellViewUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaTop.Location = new System.Drawing.Point(4, 153);
            this._ShellViewUnpinnedTabAreaTop.Name = "_ShellViewUnpinnedTabAreaTop";
            this._ShellViewUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaTop.Size = new System.Drawing.Size(1013, 0);
            this._ShellViewUnpinnedTabAreaTop.TabIndex = 7;
            // 
            // _ShellViewUnpinnedTabAreaBottom
            // 
            this._ShellViewUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ShellViewUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ShellViewUnpinnedTabAreaBottom.Location = new System.Drawing.Point(4, 584);
            this._ShellViewUnpinnedTabAreaBottom.Name = "_ShellViewUnpinnedTabAreaBottom";
            this._ShellViewUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._ShellViewUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1013, 0);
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
            this.windowDockingArea1.Location = new System.Drawing.Point(4, 410);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(1013, 174);
            this.windowDockingArea1.TabIndex = 10;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.log4NetOutput1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(1013, 169);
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
            this.ultraToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.SlideDown;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            this.ultraToolbarsManager1.Ribbon.ApplicationMenuButtonImage = global::ScripEase.UI.Properties.Resources.package_editors;
            ribbonTab1.Caption = "Project";
            ribbonGroup1.Caption = "Project";
            ribbonGroup1.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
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
            buttonTool8.InstanceProps.IsFirstInGroup = true;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9});
            ribbonGroup4.Caption = "Local files";
            ribbonGroup4.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool12.InstanceProps.IsFirstInGroup = true;
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13});
            ribbonTab2.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup3,
            ribbonGroup4});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1,
            ribbonTab2});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1ToolClick);
            appearance11.Image = global::ScripEase.UI.Properties.Resources.new_project;
            stateButtonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            stateButtonTool3.SharedPropsInternal.Caption = "&New";
            appearance12.Image = global::ScripEase.UI.Properties.Resources.open_project;
            stateButtonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            stateButtonTool4.SharedPropsInternal.Caption = "&Open";
            appearance13.Image = global::ScripEase.UI.Properties.Resources.folder_black_generic;
            stateButtonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            stateButtonTool5.SharedPropsInternal.Caption = "&Close";
            stateButtonTool6.SharedPropsInternal.Caption = "Auto Update";
            appearance14.Image = global::ScripEase.UI.Properties.Resources.upload_file;
            buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            buttonTool14.SharedPropsInternal.Caption = "Update";
            buttonTool14.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F8;
            appearance15.Image = global::ScripEase.UI.Properties.Resources.internet_document;
            buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            buttonTool15.SharedPropsInternal.Caption = "Publish";
            buttonTool15.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F9;
            appearance16.Image = global::ScripEase.UI.Properties.Resources.winmerge;
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            buttonTool16.SharedPropsInternal.Caption = "Merge";
            buttonTool16.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF3;
            appearance17.Image = global::ScripEase.UI.Properties.Resources.folder_home3;
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            buttonTool17.SharedPropsInternal.Caption = "Explore";
            buttonTool17.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            stateButtonTool7.SharedPropsInternal.Caption = "Auto Publish";
            appearance18.Image = global::ScripEase.UI.Properties.Resources.edit;
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            buttonTool18.SharedPropsInternal.Caption = "Edit";
            buttonTool18.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F4;
            appearance19.Image = global::ScripEase.UI.Properties.Resources._3d_documents;
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            buttonTool19.SharedPropsInternal.Caption = "Edit Project XML";
            appearance20.Image = global::ScripEase.UI.Properties.Resources.connect_no;
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
            buttonTool20.SharedPropsInternal.Caption = "Connect";
            comboBoxTool1.AutoComplete = true;
            comboBoxTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            comboBoxTool1.ValueList = valueList1;
            appearance21.Image = global::ScripEase.UI.Properties.Resources.download_file;
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            buttonTool21.SharedPropsInternal.Caption = "Get Latest";
            appearance22.Image = global::ScripEase.UI.Properties.Resources.cancel;
            buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance22;
            buttonTool22.SharedPropsInternal.Caption = "E&xit";
            buttonTool22.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndTextOnLeft;
            appearance23.Image = global::ScripEase.UI.Properties.Resources.btn_donate_LG;
            buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance23;
            buttonTool23.SharedPropsInternal.Caption = "Donate!";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            stateButtonTool7,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            comboBoxTool1,
            buttonTool21,
            buttonTool22,
            buttonTool23});
            // 
            // _ShellView_Toolbars_Dock_Area_Right
            // 
            this._ShellView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ShellView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ShellView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._ShellView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1017, 153);
            this._ShellView_Toolbars_Dock_Area_Right.Name = "_ShellView_Toolbars_Dock_Area_Right";
            this._ShellView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 431);
            this._ShellView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ShellView_Toolbars_Dock_Area_Left
            // 
            this._ShellView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ShellView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ShellView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._ShellView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 153);
            this._ShellView_Toolbars_Dock_Area_Left.Name = "_ShellView_Toolbars_Dock_Area_Left";
            this._ShellView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 431);
            this._ShellView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ShellView_Toolbars_Dock_Area_Bottom
            // 
            this._ShellView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ShellView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ShellView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 584);
            this._ShellView_Toolbars_Dock_Area_Bottom.Name = "_ShellView_Toolbars_Dock_Area_Bottom";
            this._ShellView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1021, 0);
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
            this._ShellView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1021, 153);
            this._ShellView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ShellView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 607);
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
            this.Controls.Add(this.ultraStatusBar1);
            this.Name = "ShellView";
            this.Text = "ScripEase for Dynamics CRM 2011";
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Log4NetOutput log4NetOutput1;
        private System.Windows.Forms.Panel mainPanel;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
        private Infragistics.Win.UltraWinDock.AutoHideControl _ShellViewAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellViewUnpinnedTabAreaLeft;
        private WebResourceStatusView webResourceStatusList1;
        private System.Windows.Forms.Timer timer1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ShellView_Toolbars_Dock_Area_Bottom;
    }
}
