using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Crm2011.Framework.Core;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Practices.Prism.Events;
using SolreVex.Shell.Events;
using Action = System.Action;
using Path = System.IO.Path;

namespace SolreVex.Shell.Controls
{
	/// <summary>
	/// Grid of controlled web resources with one row per WebResourceName. Only SyncEnabled is
	/// editable, and edits to it are published back as MappingInformationChanged.
	/// </summary>
	public class WebResourceStatusView : UserControl
	{
		private System.ComponentModel.IContainer components;
		private UltraGrid ultraGrid1;
		private BindingSource gridBindingSource;
		private ControlBindingDataSet controlBindingDataSet;
		private readonly IEventAggregator _eventAggregator;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GridList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn208 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WebResourceName", -1, null, 2, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn209 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SyncEnabled", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn210 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn211 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SyncStatus");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn212 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileDate", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn213 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FilePath");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn214 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileDirectory");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn215 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileExtension");
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gridBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.controlBindingDataSet = new SolreVex.Shell.Controls.ControlBindingDataSet();
			((System.ComponentModel.ISupportInitialize) (this.ultraGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.gridBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.controlBindingDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.DataSource = this.gridBindingSource;
			appearance26.BackColor = System.Drawing.SystemColors.Window;
			appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid1.DisplayLayout.Appearance = appearance26;
			this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn208.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn208.Header.VisiblePosition = 1;
			ultraGridColumn208.Width = 141;
			ultraGridColumn209.Header.VisiblePosition = 0;
			ultraGridColumn209.Width = 53;
			ultraGridColumn210.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn210.Header.VisiblePosition = 5;
			ultraGridColumn210.Width = 107;
			ultraGridColumn211.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn211.Header.VisiblePosition = 2;
			ultraGridColumn211.Width = 69;
			ultraGridColumn212.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn212.Format = "yyyy-MM-dd HH:mm:ss";
			ultraGridColumn212.Header.VisiblePosition = 3;
			ultraGridColumn212.Width = 88;
			ultraGridColumn213.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn213.Header.VisiblePosition = 4;
			ultraGridColumn213.Hidden = true;
			ultraGridColumn213.Width = 94;
			ultraGridColumn214.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn214.Header.VisiblePosition = 7;
			ultraGridColumn214.Width = 117;
			ultraGridColumn215.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn215.Header.VisiblePosition = 6;
			ultraGridColumn215.Width = 85;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn208,
            ultraGridColumn209,
            ultraGridColumn210,
            ultraGridColumn211,
            ultraGridColumn212,
            ultraGridColumn213,
            ultraGridColumn214,
            ultraGridColumn215});
			this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance27.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance27;
			appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
			this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance29.BackColor2 = System.Drawing.SystemColors.Control;
			appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
			this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
			appearance30.BackColor = System.Drawing.SystemColors.Window;
			appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance30;
			appearance31.BackColor = System.Drawing.SystemColors.Highlight;
			appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance31;
			this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance32.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance32;
			appearance33.BorderColor = System.Drawing.Color.Silver;
			appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance33;
			this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
			appearance34.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (255)))), ((int) (((byte) (192)))));
			this.ultraGrid1.DisplayLayout.Override.FilterRowAppearance = appearance34;
			this.ultraGrid1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance35.BackColor = System.Drawing.SystemColors.Control;
			appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance35.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance35;
			appearance36.TextHAlignAsString = "Left";
			this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance36;
			this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance37.BackColor = System.Drawing.SystemColors.Window;
			appearance37.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance37;
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance38.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
			this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(681, 171);
			this.ultraGrid1.TabIndex = 0;
			this.ultraGrid1.Text = "ultraGrid1";
			this.ultraGrid1.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1AfterRowUpdate);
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
			// WebResourceStatusView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGrid1);
			this.Name = "WebResourceStatusView";
			this.Size = new System.Drawing.Size(681, 171);
			((System.ComponentModel.ISupportInitialize) (this.ultraGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.gridBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.controlBindingDataSet)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		public WebResourceStatusView()
		{
			InitializeComponent();

			_eventAggregator = ServiceLocator.GetInstance<IEventAggregator>();
			// Without an aggregator the grid is never filled, because rows come only from
			// ControlledItemChangedEvent.
			if (_eventAggregator != null)
			{
				_eventAggregator.GetEvent<ControlledItemChangedEvent>()
				                .Subscribe(gridItemChanged);

				_eventAggregator.GetEvent<ProjectStatusChangedEvent>()
				                .Subscribe(projectStatusChanged);
			}
		}

		private void projectStatusChanged(ProjectStatusChangedEventArgs obj)
		{
			// Only a return to NotStarted empties the grid. Every other status keeps the existing
			// rows.
			if (obj.Status != ProjectStatus.NotStarted) return;
			try
			{
				// EndUpdate sits in finally so painting resumes even if Clear throws.
				ultraGrid1.BeginUpdate();
				GridTable.Clear();
			}
			catch (Exception ex)
			{
				Trace.LogException(Trace.Default, ex);
			}
			finally
			{
				ultraGrid1.EndUpdate();
			}
		}

		public IEnumerable<ControlBindingDataSet.GridListRow> SelectedItems
		{
			get
			{
				// If nothing is selected, the current row is used instead. If there is no current
				// row either, the list is empty.
				var items = ultraGrid1.Selected.Rows.Cast<UltraGridRow>().Select(selectedRow => getDataRow(selectedRow)).ToList();

				if (!items.Any() && gridBindingSource.Current != null)
					items.Add(getDataRow(gridBindingSource.Current));

				return items;
			}
		}

		private ControlBindingDataSet.GridListDataTable GridTable
		{
			get { return controlBindingDataSet.GridList; }
		}

		private UltraGridRow getUltraGridRow(object gridDataRow)
		{
			// Linear scan that returns null when the data row has no grid row.
			return ultraGrid1.Rows.FirstOrDefault(ugr => gridDataRow.Equals(getDataRow(ugr)));
		}

		private ControlBindingDataSet.GridListRow getDataRow(UltraGridRow ultraGridRow)
		{
			return getDataRow(ultraGridRow.ListObject);
		}

		private ControlBindingDataSet.GridListRow getDataRow(object listObject)
		{
			return getDataRow((DataRowView) listObject);
		}

		private ControlBindingDataSet.GridListRow getDataRow(DataRowView rowView)
		{
			return (ControlBindingDataSet.GridListRow)rowView.Row;
		}

		/// <summary>The event handler.</summary>
		private void gridItemChanged(ControlledItemChangedEventArgs e)
		{
			try
			{
				ultraGrid1.BeginUpdate();
				Trace.Default.Debug("Grid item changed {0}", e.WebResourceName);
				// Find looks up the table's primary key by WebResourceName. A known resource is
				// updated in place and never added twice.
				ControlBindingDataSet.GridListRow gridDataRow = (ControlBindingDataSet.GridListRow)GridTable.Rows.Find(e.WebResourceName);
				if (gridDataRow == null)
				{
					gridDataRow = GridTable.NewGridListRow();
					businessDataToUiData(e, gridDataRow);
					GridTable.AddGridListRow(gridDataRow);
				}
				else
				{
					businessDataToUiData(e, gridDataRow);
				}

				// Marks the values written here as unchanged, so the DataSet holds no pending
				// edits for them.
				gridDataRow.AcceptChanges();
				// Runs after the row is added, so the grid row can be found for colouring.
				setRowColor(gridDataRow);
			}
			catch (Exception ex)
			{
				Trace.LogException(Trace.Default, ex);
			}
			finally
			{
				ultraGrid1.EndUpdate();
			}
		}

		private static void businessDataToUiData(ControlledItemChangedEventArgs e, ControlBindingDataSet.GridListRow gridDataRow)
		{
			gridDataRow.WebResourceName = e.WebResourceName;
			gridDataRow.FilePath = e.FileInfo.FullName;
			gridDataRow.FileDirectory = e.DirectoryName;
			gridDataRow.FileName = e.FileName;
			gridDataRow.FileExtension = Path.GetExtension(e.FileName);
			gridDataRow.SyncEnabled = e.Enabled;
			gridDataRow.FileDate = e.FileInfo.LastWriteTime;
			// Stored as the enum name. setRowColor parses it back into FileSyncStatus.
			gridDataRow.SyncStatus = e.Status.ToString();
		}

		private void setRowColor(ControlBindingDataSet.GridListRow gridDataRow)
		{
			var row = getUltraGridRow(gridDataRow);
			// Archived and Dirty share a colour. Statuses not listed keep whatever colour the row
			// already has.
			switch (EnumHelper<FileSyncStatus>.GetEnumItem(gridDataRow.SyncStatus))
			{
				case FileSyncStatus.Ignored:
					row.Appearance.BackColor = System.Drawing.Color.LightPink;
					break;
				case FileSyncStatus.Stored:
					row.Appearance.BackColor = System.Drawing.Color.AntiqueWhite;
					break;
				case FileSyncStatus.Archived:
					row.Appearance.BackColor = System.Drawing.Color.PaleTurquoise;
					break;
				case FileSyncStatus.Unstored:
					row.Appearance.BackColor = System.Drawing.Color.NavajoWhite;
					break;
				case FileSyncStatus.Dirty:
					row.Appearance.BackColor = System.Drawing.Color.PaleTurquoise;
					break;
				case FileSyncStatus.Renamed:
					// A renamed file is grey if it was last written today and white otherwise.
					row.Appearance.BackColor = (gridDataRow.FileDate.Date == DateTime.Now.Date) ? System.Drawing.Color.LightGray : System.Drawing.Color.White;
					break;
				default:
					return;
			}
		}

		/// <summary>
		/// Publishes the resource name and the SyncEnabled flag after the user commits an edit.
		/// </summary>
		private void ultraGrid1AfterRowUpdate(object sender, RowEventArgs e)
		{
			var gridDataRow = getDataRow(e.Row);

			_eventAggregator.GetEvent<MappingInformationChanged>()
			                .Publish(new ControlledItemChangedEventArgs(gridDataRow.WebResourceName, gridDataRow.SyncEnabled));
		}
	}
}
