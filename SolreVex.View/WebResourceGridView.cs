/*
 * Shows the view model's GridItems in an Infragistics grid through a private copy and keeps that
 * copy current. Initialize binds the copy and subscribes to the model's ListChanged. Every change,
 * on any thread, goes through gridItemsListChanged, which merges bursts into one posted
 * gridItemChanged. That refresh either redraws the rows in place or refills the copy, then
 * recolours each row by its sync state. Selection changes flow back the other way, and CloseView,
 * also run by Dispose, unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brinefen.Core.WinForm;
using Infragistics.Win.UltraWinGrid;
using SolreVex.Model;
using SolreVex.ViewModel;

namespace SolreVex.View
{
	/// <summary>
	/// Grid of the workspace items with one row per WebResourceName. Nothing is editable; the
	/// selected rows are handed to the view model.
	/// </summary>
	public class WebResourceGridView : UserControl, IView
	{
		private System.ComponentModel.IContainer components;
		private UltraGrid ultraGrid1;
		private BindingSource gridBindingSource;
		private WebResourceGridViewModel _viewModel;

		/// <summary>
		/// The grid shows this copy of the view model's GridItems, not the list itself: the model
		/// changes its list and items on worker threads, and the copy raises no list events of its
		/// own, so the grid is touched only where the copy is refreshed, on the UI thread.
		/// </summary>
		private readonly BindingList<WorkspaceItem> _gridItems = new BindingList<WorkspaceItem> { RaiseListChangedEvents = false };

		/// <summary>
		/// Set when a refresh is posted and cleared when it starts. It is volatile because list
		/// events arrive on worker threads while the refresh runs on the UI thread.
		/// </summary>
		private volatile bool _refreshPending;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing) CloseView();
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
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("WorkspaceItem", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn208 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WebResourceName", -1, null, 2, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn209 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn210 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileRelativePath");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn211 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SyncState");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn212 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WebResourceId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn213 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FilePath");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn214 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsManaged");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn215 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsCustomizable");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn216 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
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
			((System.ComponentModel.ISupportInitialize) (this.ultraGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.gridBindingSource)).BeginInit();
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
			ultraGridColumn209.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn209.Header.VisiblePosition = 0;
			ultraGridColumn209.Width = 53;
			ultraGridColumn210.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn210.Header.VisiblePosition = 5;
			ultraGridColumn210.Width = 107;
			ultraGridColumn211.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn211.Header.VisiblePosition = 2;
			ultraGridColumn211.Width = 69;
			ultraGridColumn212.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn212.Header.VisiblePosition = 3;
			ultraGridColumn212.Hidden = true;
			ultraGridColumn212.Width = 88;
			ultraGridColumn213.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn213.Header.VisiblePosition = 4;
			ultraGridColumn213.Hidden = true;
			ultraGridColumn213.Width = 94;
			ultraGridColumn214.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn214.Header.VisiblePosition = 7;
			ultraGridColumn214.Hidden = true;
			ultraGridColumn214.Width = 117;
			ultraGridColumn215.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn215.Header.VisiblePosition = 6;
			ultraGridColumn215.Hidden = true;
			ultraGridColumn215.Width = 85;
			ultraGridColumn216.Header.VisiblePosition = 8;
			ultraGridColumn216.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn208,
            ultraGridColumn209,
            ultraGridColumn210,
            ultraGridColumn211,
            ultraGridColumn212,
            ultraGridColumn213,
            ultraGridColumn214,
            ultraGridColumn215,
            ultraGridColumn216});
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
			this.ultraGrid1.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid1AfterSelectChange);
			// 
			// gridBindingSource
			// 
			this.gridBindingSource.DataSource = typeof(SolreVex.Model.WorkspaceItem);
			// 
			// WebResourceGridView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGrid1);
			this.Name = "WebResourceGridView";
			this.Size = new System.Drawing.Size(681, 171);
			((System.ComponentModel.ISupportInitialize) (this.ultraGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.gridBindingSource)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		public WebResourceGridView()
		{
			InitializeComponent();
		}

		public void Initialize(IViewModel viewModel, Control parentControl)
		{
			// Throws InvalidCastException if given any other view model type.
			_viewModel = (WebResourceGridViewModel) viewModel;
			gridBindingSource.DataSource = _gridItems;
			// The grid is filled only from the view model's list, so its changes are followed
			// from here on.
			_viewModel.GridItems.ListChanged += gridItemsListChanged;
			// Fills the copy once now, since the subscription reports only later changes.
			gridItemChanged();
		}

		public void CloseView()
		{
			if (_viewModel == null) return;
			_viewModel.GridItems.ListChanged -= gridItemsListChanged;
		}

		/// <summary>
		/// Raised on whichever thread changed the list or an item. Once the grid has a handle, the
		/// refresh is posted to the UI thread; changes arriving while one is pending share it.
		/// </summary>
		private void gridItemsListChanged(object sender, ListChangedEventArgs e)
		{
			if (!IsHandleCreated)
			{
				// Before the handle exists BeginInvoke cannot post, so the refresh runs directly
				// on the calling thread.
				gridItemChanged();
				return;
			}
			if (_refreshPending) return;
			_refreshPending = true;
			BeginInvoke(new MethodInvoker(gridItemChanged));
		}

		private IEnumerable<WorkspaceItem> SelectedItems
		{
			get
			{
				// Gives one item per selected row. If none is selected, the binding source's
				// current item is used instead, and an empty grid yields an empty list.
				var items = ultraGrid1.Selected.Rows.Cast<UltraGridRow>().Select(selectedRow => getWorkspaceItem(selectedRow)).ToList();

				if (!items.Any() && gridBindingSource.Current != null)
					items.Add(getWorkspaceItem(gridBindingSource.Current));

				return items;
			}
		}

		private WorkspaceItem getWorkspaceItem(UltraGridRow ultraGridRow)
		{
			return getWorkspaceItem(ultraGridRow.ListObject);
		}

		private WorkspaceItem getWorkspaceItem(object listObject)
		{
			return (WorkspaceItem) listObject;
		}

		/// <summary>The event handler.</summary>
		private void gridItemChanged()
		{
			// Cleared before the list is read, so a change made during the refresh posts another.
			_refreshPending = false;
			try
			{
				ultraGrid1.BeginUpdate();
				// Takes a snapshot so the comparison and the refill below use the same items. Any
				// exception in the refresh is only logged.
				var gridItems = _viewModel.GridItems.ToList();
				Trace.Default.Debug("Grid items changed ({0})", gridItems.Count);
				// The same items in the same order means only their properties changed: the rows
				// are redrawn in place and keep their selection. Otherwise the copy is refilled.
				if (gridItems.SequenceEqual(_gridItems))
				{
					// Example: three items unchanged in order, one now in Conflict, resets rows 0
					// to 2, and setRowColor below turns that row pink.
					for (int i = 0; i < _gridItems.Count; i++)
						gridBindingSource.ResetItem(i);
				}
				else
				{
					_gridItems.Clear();
					foreach (var gridItem in gridItems)
						_gridItems.Add(gridItem);
					// The argument is false because the item type's schema is unchanged, so only
					// the values are rebound.
					gridBindingSource.ResetBindings(false);
				}

				// Runs after the rows are bound, so the grid rows can be found for colouring.
				foreach (var row in ultraGrid1.Rows)
					setRowColor(row);
			}
			catch (Exception ex)
			{
				Trace.LogException(Trace.Default, ex);
			}
			finally
			{
				// Always paired with BeginUpdate, so painting resumes even when the refresh fails.
				ultraGrid1.EndUpdate();
			}
		}

		private void setRowColor(UltraGridRow row)
		{
			// The pending states share a colour. States not listed keep whatever colour the row
			// already has.
			switch (getWorkspaceItem(row).SyncState)
			{
				case FileSyncState.Conflict:
					row.Appearance.BackColor = System.Drawing.Color.LightPink;
					break;
				case FileSyncState.Published:
					row.Appearance.BackColor = System.Drawing.Color.AntiqueWhite;
					break;
				case FileSyncState.PendingPublish:
					row.Appearance.BackColor = System.Drawing.Color.PaleTurquoise;
					break;
				case FileSyncState.FileNotDownloaded:
					row.Appearance.BackColor = System.Drawing.Color.NavajoWhite;
					break;
				case FileSyncState.PendingUpdate:
				case FileSyncState.PendingMerge:
					row.Appearance.BackColor = System.Drawing.Color.PaleTurquoise;
					break;
				default:
					return;
			}
		}

		/// <summary>
		/// Hands the selected rows to the view model whenever the selection changes.
		/// </summary>
		private void ultraGrid1AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			if (_viewModel == null) return;
			// Passes a materialized list, so the view model holds a fixed selection even as the
			// grid later changes.
			_viewModel.SelectedItems = SelectedItems;
		}
	}
}
