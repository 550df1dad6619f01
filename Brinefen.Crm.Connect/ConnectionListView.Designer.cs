using System.Linq;

namespace Brinefen.Crm.Connect
{
    public class ConnectionListView : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.BindingSource gridBindingSource;
        private Brinefen.Crm.Connect.Controls.ControlBindingDataSet controlBindingDataSet;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.Windows.Forms.Timer timer1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel ConnectionListView_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ConnectionListView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ConnectionListView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ConnectionListView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ConnectionListView_Toolbars_Dock_Area_Bottom;
        
        #region Private
        private readonly System.Collections.Generic.Dictionary<string, System.Windows.Input.ICommand> _commands =
            new System.Collections.Generic.Dictionary<string, System.Windows.Input.ICommand>();
        #endregion Private

        #region Public
        public ConnectionListView()
        {
            this.InitializeComponent();
        }

        public void Initialize()
        {
            requeryGrid();

            _commands.Add("toolSelectProfile", new Brinefen.Crm.Connect.Commands.SelectProfileCommand(this));
            _commands.Add("toolEditProfile", new Brinefen.Crm.Connect.Commands.EditProfileCommand(this));
            _commands.Add("toolCancelProfile", new Brinefen.Crm.Connect.Commands.CancelProfileCommand(this));
            _commands.Add("toolNewProfile", new Brinefen.Crm.Connect.Commands.NewProfileCommand(this));
            _commands.Add("toolDeleteProfile", new Brinefen.Crm.Connect.Commands.DeleteProfileCommand(this));
            timer1.Start();
        }
        #endregion Public

        #region Private
        private void requeryGrid()
        {
            GridTable.BeginLoadData();
            GridTable.Clear();
            foreach (ConnectionProfile profile in ConnectionList.Current.Items)
            {
                Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListRow listRow = GridTable.NewGridListRow();
                listRow.ConnectionId = profile.ConnectionId;
                listRow.ConnectionName = profile.ConnectionName;
                listRow.ConnectionString = profile.ConnectionString;
                
                GridTable.AddGridListRow(listRow);
            }
            controlBindingDataSet.GridList.EndLoadData();
        }
        
        #region properties
        public ConnectionProfile CurrentProfile
        {
            get
            {
                ConnectionProfile currentProfile = null;
                if (gridBindingSource.Current != null)
                {
                    Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListRow currentRow = getDataRow(gridBindingSource.Current);
                    currentProfile = ConnectionList.Current.Items
                        .FirstOrDefault(p => p.ConnectionId == currentRow.ConnectionId);
                }

                return currentProfile;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                ConnectionList.Current.Add(value);
                requeryGrid();

                Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListRow gridRow =
                    GridTable.FindByConnectionId(value.ConnectionId);
                ultraGrid1.Selected.Rows.Clear();
                Infragistics.Win.UltraWinGrid.UltraGridRow uiGridRow = getUltraGridRow(gridRow);
                ultraGrid1.ActiveRow = uiGridRow;
                uiGridRow.Selected = true;
            }
        }

        public System.Collections.Generic.IEnumerable<Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListRow> SelectedItems
        {
            get
            {
                System.Collections.Generic.List<Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListRow> rows =
                    ultraGrid1.Selected.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                        .Select(selectedRow => getDataRow(selectedRow))
                        .ToList();
                if (!rows.Any() && gridBindingSource.Current != null)
                {
                    rows.Add(getDataRow(gridBindingSource.Current));
                }
                return rows;
            }
        }
        #endregion properties

        #region methods
        public void DeleteSelectedItems()
        {
            foreach (Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListRow selectedGridRow in SelectedItems)
            {
                ConnectionList.Current.Delete(selectedGridRow.ConnectionId);
            }
            requeryGrid();
        }
        #endregion methods

        #region helper functions
        private Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListDataTable GridTable
        {
            get
            {
                return controlBindingDataSet.GridList;
            }
        }
        
        private Infragistics.Win.UltraWinGrid.UltraGridRow getUltraGridRow(object gridDataRow)
        {
            return ultraGrid1.Rows.FirstOrDefault(ugr => gridDataRow.Equals(getDataRow(ugr)));
        }

        private Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListRow getDataRow(Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow)
        {
            return getDataRow(ultraGridRow.ListObject);
        }

        private Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListRow getDataRow(object listObject)
        {
            return getDataRow((System.Data.DataRowView)listObject);
        }

        private Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListRow getDataRow(System.Data.DataRowView rowView)
        {
            return (Brinefen.Crm.Connect.Controls.ControlBindingDataSet.GridListRow)rowView.Row;
        }

        #endregion helper functions
        #endregion Private

        #region Events
        private void timer1Tick(object sender, System.EventArgs e)
        {
            foreach (var command in _commands)
            {
                bool buttonEnabled = command.Value.CanExecute(null);
                ultraToolbarsManager1.Tools[command.Key].SharedProps.Enabled = buttonEnabled;
            }
        }

        private void ultraToolbarsManager1ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                var command = _commands[e.Tool.Key];
                if (command.CanExecute(null))
                {
                    command.Execute(this);
                }
            }
            catch (System.Exception ex)
            {
                Trace.LogException(Trace.Default, ex);
            }
        }


        private void ultraGrid1DoubleClick(object sender, System.EventArgs e)
        {
            System.Collections.Generic.KeyValuePair<string, System.Windows.Input.ICommand> selectProfileCommand =
                _commands.FirstOrDefault(c => c.Key == "toolSelectProfile");
            if (selectProfileCommand.Value.CanExecute(null))
            {
                selectProfileCommand.Value.Execute(this);
            }
        }
        #endregion Events


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GridList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn uiGridColumnId = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ConnectionId", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn uiGridColumnName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ConnectionName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn uiGridColumnString = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ConnectionString");
            Infragistics.Win.UltraWinGrid.UltraGridColumn uiGridColumnGroup = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ConnectionGroup");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolNewProfile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditProfile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDeleteProfile");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOk = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSelectProfile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCancel = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCancelProfile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSelectProfile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolNewProfile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditProfile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolDeleteProfile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCancelProfile");
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.controlBindingDataSet = new Brinefen.Crm.Connect.Controls.ControlBindingDataSet();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ConnectionListView_Fill_Panel = new System.Windows.Forms.Panel();
            this._ConnectionListView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ConnectionListView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ConnectionListView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ConnectionListView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlBindingDataSet)).BeginInit();
            this.ConnectionListView_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.gridBindingSource;
            appearance2.BackColor = global::System.Drawing.SystemColors.Window;
            appearance2.BorderColor = global::System.Drawing.SystemColors.InactiveCaption;
            appearance2.FontData.Name = "Segoe UI";
            appearance2.FontData.SizeInPoints = 11F;
            this.ultraGrid1.DisplayLayout.Appearance = appearance2;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            uiGridColumnId.Header.VisiblePosition = 0;
            uiGridColumnId.Hidden = true;
            uiGridColumnName.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            uiGridColumnName.Header.VisiblePosition = 1;
            uiGridColumnName.Width = 200;
            uiGridColumnString.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            uiGridColumnString.Header.VisiblePosition = 2;
            uiGridColumnGroup.Header.VisiblePosition = 3;
            uiGridColumnGroup.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            uiGridColumnId,
            uiGridColumnName,
            uiGridColumnString,
            uiGridColumnGroup});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance3.BackColor = global::System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = global::System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = global::System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = global::System.Drawing.SystemColors.Window;
            appearance6.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = global::System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = global::System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = global::System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance9;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = global::System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = global::System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = global::System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance12.BackColor = global::System.Drawing.Color.WhiteSmoke;
            appearance12.BorderColor = global::System.Drawing.Color.Silver;
            appearance12.FontData.Name = "Arial";
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance12;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance13.BackColor = global::System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid1.Location = new global::System.Drawing.Point(0, 0);
            this.ultraGrid1.Margin = new global::System.Windows.Forms.Padding(0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new global::System.Drawing.Size(850, 243);
            this.ultraGrid1.TabIndex = 1;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.DoubleClick += new global::System.EventHandler(this.ultraGrid1DoubleClick);
            // 
            // gridBindingSource
            // 
            this.gridBindingSource.DataMember = "GridList";
            this.gridBindingSource.DataSource = this.controlBindingDataSet;
            // 
            // controlBindingDataSet
            // 
            this.controlBindingDataSet.DataSetName = "ControlBindingDataSet";
            this.controlBindingDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new global::System.EventHandler(this.timer1Tick);
            // 
            // ConnectionListView_Fill_Panel
            // 
            this.ConnectionListView_Fill_Panel.Controls.Add(this.ultraGrid1);
            this.ConnectionListView_Fill_Panel.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.ConnectionListView_Fill_Panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ConnectionListView_Fill_Panel.Location = new global::System.Drawing.Point(0, 27);
            this.ConnectionListView_Fill_Panel.Name = "ConnectionListView_Fill_Panel";
            this.ConnectionListView_Fill_Panel.Size = new global::System.Drawing.Size(850, 243);
            this.ConnectionListView_Fill_Panel.TabIndex = 0;
            // 
            // _ConnectionListView_Toolbars_Dock_Area_Left
            // 
            this._ConnectionListView_Toolbars_Dock_Area_Left.AccessibleRole = global::System.Windows.Forms.AccessibleRole.Grouping;
            this._ConnectionListView_Toolbars_Dock_Area_Left.BackColor = global::System.Drawing.SystemColors.Control;
            this._ConnectionListView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ConnectionListView_Toolbars_Dock_Area_Left.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this._ConnectionListView_Toolbars_Dock_Area_Left.Location = new global::System.Drawing.Point(0, 27);
            this._ConnectionListView_Toolbars_Dock_Area_Left.Name = "_ConnectionListView_Toolbars_Dock_Area_Left";
            this._ConnectionListView_Toolbars_Dock_Area_Left.Size = new global::System.Drawing.Size(0, 243);
            this._ConnectionListView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            appearance14.FontData.Name = "Segoe UI";
            appearance14.FontData.SizeInPoints = 10F;
            this.ultraToolbarsManager1.Appearance = appearance14;
            this.ultraToolbarsManager1.DesignerFlags = 0;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar2.DockedColumn = 1;
            ultraToolbar2.DockedRow = 0;
            buttonToolNew.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolNew,
            buttonToolEdit,
            buttonToolDelete});
            ultraToolbar2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar2.Text = "UltraToolbar1";
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.FloatingLocation = new global::System.Drawing.Point(400, 0);
            ultraToolbar3.FloatingSize = new global::System.Drawing.Size(16, 16);
            buttonToolOk.InstanceProps.IsFirstInGroup = true;
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolOk,
            buttonToolCancel});
            ultraToolbar3.Text = "UltraToolbar2";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2,
            ultraToolbar3});
            buttonTool4.SharedPropsInternal.Caption = "&Select";
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool1.SharedPropsInternal.Caption = "&New...";
            buttonTool2.SharedPropsInternal.Caption = "&Edit";
            buttonTool3.SharedPropsInternal.Caption = "&Delete";
            buttonTool5.SharedPropsInternal.Caption = "C&ancel";
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool5});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1ToolClick);
            // 
            // _ConnectionListView_Toolbars_Dock_Area_Right
            // 
            this._ConnectionListView_Toolbars_Dock_Area_Right.AccessibleRole = global::System.Windows.Forms.AccessibleRole.Grouping;
            this._ConnectionListView_Toolbars_Dock_Area_Right.BackColor = global::System.Drawing.SystemColors.Control;
            this._ConnectionListView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ConnectionListView_Toolbars_Dock_Area_Right.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this._ConnectionListView_Toolbars_Dock_Area_Right.Location = new global::System.Drawing.Point(850, 27);
            this._ConnectionListView_Toolbars_Dock_Area_Right.Name = "_ConnectionListView_Toolbars_Dock_Area_Right";
            this._ConnectionListView_Toolbars_Dock_Area_Right.Size = new global::System.Drawing.Size(0, 243);
            this._ConnectionListView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ConnectionListView_Toolbars_Dock_Area_Top
            // 
            this._ConnectionListView_Toolbars_Dock_Area_Top.AccessibleRole = global::System.Windows.Forms.AccessibleRole.Grouping;
            this._ConnectionListView_Toolbars_Dock_Area_Top.BackColor = global::System.Drawing.SystemColors.Control;
            this._ConnectionListView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ConnectionListView_Toolbars_Dock_Area_Top.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this._ConnectionListView_Toolbars_Dock_Area_Top.Location = new global::System.Drawing.Point(0, 0);
            this._ConnectionListView_Toolbars_Dock_Area_Top.Name = "_ConnectionListView_Toolbars_Dock_Area_Top";
            this._ConnectionListView_Toolbars_Dock_Area_Top.Size = new global::System.Drawing.Size(850, 27);
            this._ConnectionListView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ConnectionListView_Toolbars_Dock_Area_Bottom
            // 
            this._ConnectionListView_Toolbars_Dock_Area_Bottom.AccessibleRole = global::System.Windows.Forms.AccessibleRole.Grouping;
            this._ConnectionListView_Toolbars_Dock_Area_Bottom.BackColor = global::System.Drawing.SystemColors.Control;
            this._ConnectionListView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ConnectionListView_Toolbars_Dock_Area_Bottom.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this._ConnectionListView_Toolbars_Dock_Area_Bottom.Location = new global::System.Drawing.Point(0, 270);
            this._ConnectionListView_Toolbars_Dock_Area_Bottom.Name = "_ConnectionListView_Toolbars_Dock_Area_Bottom";
            this._ConnectionListView_Toolbars_Dock_Area_Bottom.Size = new global::System.Drawing.Size(850, 0);
            this._ConnectionListView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ConnectionListView
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(850, 270);
            this.Controls.Add(this.ConnectionListView_Fill_Panel);
            this.Controls.Add(this._ConnectionListView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ConnectionListView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ConnectionListView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ConnectionListView_Toolbars_Dock_Area_Bottom);
            this.Name = "ConnectionListView";
            this.Text = "Manage CRM-Connections";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlBindingDataSet)).EndInit();
            this.ConnectionListView_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
