// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinGrid): a data grid
// on a DataGridView. It binds DataSource/DataMember, shows the bound columns as the designer's band
// sets them (caption, hidden, width, position, format, read-only), selects whole rows, and hands
// out its rows with their list objects and cells. Designer sort indicators, filter rows, group-by
// boxes and gradients are accepted only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Wraps one DataGridView that fills the control, and its row, cell and selection collections
	/// read that grid's rows; each UltraGridRow is made once for a DataGridViewRow and kept in that
	/// row's Tag. ApplyLayout reads the first band and the layout's Override and applies them to
	/// the inner grid's styles and columns. It runs when a band, column or header setting changes,
	/// when a band is added, when initialization ends, and when binding adds columns. Only the
	/// first band is read, so child bands of a MultiBand view are not shown, unlike Infragistics,
	/// which shows them as a hierarchy.
	/// </summary>
	public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }

	public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }

	public enum SortIndicator { Default, None, Ascending, Descending, Disabled }

	public enum AllowAddNew { Default, Yes, No }

	public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }

	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }

	public enum SelectType { Default, None, Single, Extended }

	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }

	public enum ScrollStyle { Deferred, Immediate }

	public enum ViewStyle { SingleBand, MultiBand }

	public enum FilterUIType { Default, HeaderIcons, FilterRow }

	public delegate void RowEventHandler(object sender, RowEventArgs e);

	public class RowEventArgs : EventArgs
	{
		public RowEventArgs(UltraGridRow row)
		{
			Row = row;
		}

		public UltraGridRow Row { get; private set; }
	}

	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

	public class AfterSelectChangeEventArgs : EventArgs
	{
		public AfterSelectChangeEventArgs(Type type)
		{
			Type = type;
		}

		/// <summary>The kind of object whose selection changed; rows only, here.</summary>
		public Type Type { get; private set; }
	}

	public class UltraGrid : Control, ISupportInitialize
	{
		readonly DataGridView _view;
		readonly HashSet<DataGridViewRow> _editedRows = new HashSet<DataGridViewRow>();
		bool _initializing;
		bool _columnsChanged;
		DataGridViewRow _currentRow;

		public UltraGrid()
		{
			_view = new DataGridView
			{
				Dock = DockStyle.Fill,
				AutoGenerateColumns = true,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				BorderStyle = System.Windows.Forms.BorderStyle.None
			};
			Controls.Add(_view);
			DisplayLayout = new UltraGridLayout(this);
			Rows = new RowsCollection(this);
			Selected = new Selected(this);

			_view.ColumnAdded += (sender, e) => _columnsChanged = true;
			_view.DataBindingComplete += (sender, e) =>
			{
				if (_columnsChanged) ApplyLayout();
			};
			_view.DoubleClick += (sender, e) => OnDoubleClick(e);
			_view.CurrentCellDirtyStateChanged += (sender, e) =>
			{
				// A check box's new value is taken at once, not only when the cell is left.
				if (_view.IsCurrentCellDirty && _view.CurrentCell is DataGridViewCheckBoxCell) _view.CommitEdit(DataGridViewDataErrorContexts.Commit);
			};
			_view.CellValueChanged += (sender, e) =>
			{
				if (e.RowIndex >= 0) _editedRows.Add(_view.Rows[e.RowIndex]);
			};
			_view.CurrentCellChanged += (sender, e) =>
			{
				if (_view.CurrentRow == _currentRow) return;
				rowLeft(_currentRow);
				_currentRow = _view.CurrentRow;
			};
			_view.Leave += (sender, e) => rowLeft(_currentRow);
			_view.SelectionChanged += (sender, e) =>
			{
				if (AfterSelectChange != null) AfterSelectChange(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
			};
		}

		/// <summary>Raises AfterRowUpdate for a row the user changed once the current cell leaves it.</summary>
		void rowLeft(DataGridViewRow row)
		{
			if (row == null || !_editedRows.Remove(row) || row.Index < 0) return;
			if (AfterRowUpdate != null) AfterRowUpdate(this, new RowEventArgs(GetRow(row)));
		}

		/// <summary>Raised when the current cell leaves a row whose cells were changed, or the grid loses focus.</summary>
		public event RowEventHandler AfterRowUpdate;

		/// <summary>Raised after rows were selected or deselected, by the user or by the bound list changing.</summary>
		public event AfterSelectChangeEventHandler AfterSelectChange;

		public object DataSource
		{
			get { return _view.DataSource; }
			set { _view.DataSource = value; }
		}

		public string DataMember
		{
			get { return _view.DataMember; }
			set { _view.DataMember = value; }
		}

		public UltraGridLayout DisplayLayout { get; private set; }

		/// <summary>The shown rows, top to bottom.</summary>
		public RowsCollection Rows { get; private set; }

		public Selected Selected { get; private set; }

		/// <summary>The row holding the current cell; setting it moves the current cell there.</summary>
		public UltraGridRow ActiveRow
		{
			get
			{
				DataGridViewRow row = _view.CurrentRow;
				return row != null && !row.IsNewRow ? GetRow(row) : null;
			}
			set
			{
				if (value == null)
				{
					_view.CurrentCell = null;
					return;
				}
				foreach (DataGridViewCell cell in value.GridRow.Cells)
				{
					if (!cell.Visible) continue;
					_view.CurrentCell = cell;
					return;
				}
			}
		}

		/// <summary>
		/// The inner grid, bound first: a DataGridView makes its rows only once asked for its
		/// BindingContext, while the grid's rows exist as soon as it sits on a form, before it is shown.
		/// </summary>
		internal DataGridView View
		{
			get
			{
				BindingContext context = _view.BindingContext;
				return _view;
			}
		}

		public void BeginUpdate()
		{
			// Only layout is suspended in this stub, so the inner grid still repaints between
			// BeginUpdate and EndUpdate, unlike Infragistics, whose BeginUpdate stops painting
			// until EndUpdate.
			_view.SuspendLayout();
		}

		public void EndUpdate()
		{
			_view.ResumeLayout();
			_view.Invalidate();
		}

		void ISupportInitialize.BeginInit()
		{
			_initializing = true;
			((ISupportInitialize)_view).BeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			((ISupportInitialize)_view).EndInit();
			_initializing = false;
			ApplyLayout();
		}

		internal UltraGridRow GetRow(DataGridViewRow row)
		{
			UltraGridRow gridRow = row.Tag as UltraGridRow;
			if (gridRow == null)
			{
				gridRow = new UltraGridRow(row);
				row.Tag = gridRow;
			}
			return gridRow;
		}

		/// <summary>Applies the layout's appearances and the band's column settings to the grid.</summary>
		internal void ApplyLayout()
		{
			if (_initializing) return;
			_columnsChanged = false;
			UltraGridLayout layout = DisplayLayout;
			UltraGridOverride over = layout.Override;
			UltraGridBand band = layout.Bands.Count > 0 ? layout.Bands[0] : null;

			Appearance appearance = layout.Appearance;
			if (appearance != null)
			{
				if (!appearance.BackColor.IsEmpty) _view.BackgroundColor = appearance.BackColor;
				applyStyle(_view.DefaultCellStyle, appearance);
			}
			applyStyle(_view.RowsDefaultCellStyle, band != null && band.Override.RowAppearance != null ? band.Override.RowAppearance : over.RowAppearance);
			applyStyle(_view.AlternatingRowsDefaultCellStyle, band != null && band.Override.RowAlternateAppearance != null ? band.Override.RowAlternateAppearance : over.RowAlternateAppearance);
			if (over.ActiveRowAppearance != null)
			{
				if (!over.ActiveRowAppearance.BackColor.IsEmpty) _view.DefaultCellStyle.SelectionBackColor = over.ActiveRowAppearance.BackColor;
				if (!over.ActiveRowAppearance.ForeColor.IsEmpty) _view.DefaultCellStyle.SelectionForeColor = over.ActiveRowAppearance.ForeColor;
			}
			if (over.CellAppearance != null && !over.CellAppearance.BorderColor.IsEmpty) _view.GridColor = over.CellAppearance.BorderColor;
			if (over.HeaderAppearance != null && over.HeaderAppearance.TextHAlignAsString != null)
			{
				_view.ColumnHeadersDefaultCellStyle.Alignment = toCellAlignment(over.HeaderAppearance.TextAlign);
			}
			_view.RowHeadersVisible = over.RowSelectors != DefaultableBoolean.False;
			// SelectTypeRow only turns multi-selection on or off here: with None the user can
			// still select a row. CellClickAction is ignored, so a click always selects the whole
			// row. Infragistics instead lets None stop row selection and lets CellSelect select
			// single cells.
			_view.MultiSelect = over.SelectTypeRow != SelectType.Single && over.SelectTypeRow != SelectType.None;
			_view.AllowUserToAddRows = over.AllowAddNew == AllowAddNew.Yes && DataSource != null;
			_view.AllowUserToDeleteRows = over.AllowDelete == DefaultableBoolean.True;

			List<KeyValuePair<DataGridViewColumn, int>> order = new List<KeyValuePair<DataGridViewColumn, int>>();
			foreach (DataGridViewColumn column in _view.Columns)
			{
				UltraGridColumn setting = band != null ? band.Columns.Find(column.DataPropertyName) : null;
				bool editable = over.AllowUpdate != DefaultableBoolean.False;
				if (setting != null)
				{
					column.Visible = !setting.Hidden;
					if (setting.Width > 0) column.Width = setting.Width;
					if (setting.Header.Caption != null) column.HeaderText = setting.Header.Caption;
					if (setting.Format != null) column.DefaultCellStyle.Format = setting.Format;
					editable &= setting.CellActivation == Activation.AllowEdit;
				}
				column.ReadOnly = !editable;
				column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
				order.Add(new KeyValuePair<DataGridViewColumn, int>(column, setting != null ? setting.Header.VisiblePosition : int.MaxValue));
			}
			List<KeyValuePair<DataGridViewColumn, int>> sorted = new List<KeyValuePair<DataGridViewColumn, int>>(order);
			sorted.Sort((a, b) => a.Value != b.Value ? a.Value.CompareTo(b.Value) : order.IndexOf(a).CompareTo(order.IndexOf(b)));
			for (int i = 0; i < sorted.Count; i++)
			{
				sorted[i].Key.DisplayIndex = i;
			}

			DataGridViewColumn last = null;
			foreach (KeyValuePair<DataGridViewColumn, int> entry in sorted)
			{
				if (!entry.Key.Visible) continue;
				last = entry.Key;
				if (layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns)
				{
					entry.Key.FillWeight = Math.Max(1, entry.Key.Width);
					entry.Key.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				}
			}
			if (last != null && layout.AutoFitStyle == AutoFitStyle.ExtendLastColumn) last.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		void applyStyle(DataGridViewCellStyle style, Appearance appearance)
		{
			if (appearance == null) return;
			if (!appearance.BackColor.IsEmpty) style.BackColor = appearance.BackColor;
			if (!appearance.ForeColor.IsEmpty) style.ForeColor = appearance.ForeColor;
			Font font = appearance.FontData.ToFont(Font);
			if (font != null) style.Font = font;
		}

		static DataGridViewContentAlignment toCellAlignment(ContentAlignment alignment)
		{
			switch (alignment)
			{
				case ContentAlignment.MiddleRight: return DataGridViewContentAlignment.MiddleRight;
				case ContentAlignment.MiddleCenter: return DataGridViewContentAlignment.MiddleCenter;
				default: return DataGridViewContentAlignment.MiddleLeft;
			}
		}
	}

	public class UltraGridRow
	{
		readonly DataGridViewRow _row;

		internal UltraGridRow(DataGridViewRow row)
		{
			_row = row;
			Cells = new CellsCollection(row);
			Appearance = new Appearance();
			Appearance.Changed += appearanceChanged;
		}

		internal DataGridViewRow GridRow { get { return _row; } }

		/// <summary>The bound item: a DataRowView for a table, the list's item for a list.</summary>
		public object ListObject { get { return _row.DataBoundItem; } }

		public int Index { get { return _row.Index; } }

		public bool Selected
		{
			get { return _row.Selected; }
			set { _row.Selected = value; }
		}

		public CellsCollection Cells { get; private set; }

		/// <summary>Colours and font of this row's cells.</summary>
		public Appearance Appearance { get; private set; }

		void appearanceChanged(object sender, EventArgs e)
		{
			DataGridViewCellStyle style = _row.DefaultCellStyle;
			style.BackColor = Appearance.BackColor;
			style.ForeColor = Appearance.ForeColor;
			Font font = Appearance.FontData.ToFont(_row.DataGridView != null ? _row.DataGridView.Font : Control.DefaultFont);
			if (font != null) style.Font = font;
		}
	}

	public class UltraGridCell
	{
		readonly DataGridViewCell _cell;

		internal UltraGridCell(DataGridViewCell cell)
		{
			_cell = cell;
		}

		public object Value
		{
			get { return _cell.Value; }
			set { _cell.Value = value; }
		}

		public string Text
		{
			get { return Convert.ToString(_cell.FormattedValue); }
		}
	}

	/// <summary>A row's cells by column key (the bound property or field name) or position.</summary>
	public class CellsCollection
	{
		readonly DataGridViewRow _row;

		internal CellsCollection(DataGridViewRow row)
		{
			_row = row;
		}

		public int Count { get { return _row.Cells.Count; } }

		public UltraGridCell this[int index] { get { return new UltraGridCell(_row.Cells[index]); } }

		public UltraGridCell this[string key]
		{
			get
			{
				foreach (DataGridViewCell cell in _row.Cells)
				{
					if (cell.OwningColumn != null && (cell.OwningColumn.DataPropertyName == key || cell.OwningColumn.Name == key)) return new UltraGridCell(cell);
				}
				throw new KeyNotFoundException("No column has the key '" + key + "'.");
			}
		}
	}

	public class RowsCollection : IEnumerable<UltraGridRow>
	{
		readonly UltraGrid _grid;

		internal RowsCollection(UltraGrid grid)
		{
			_grid = grid;
		}

		public int Count
		{
			get { return _grid.View.Rows.Count - (_grid.View.AllowUserToAddRows ? 1 : 0); }
		}

		public UltraGridRow this[int index] { get { return _grid.GetRow(_grid.View.Rows[index]); } }

		public IEnumerator<UltraGridRow> GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
			{
				yield return this[i];
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class Selected
	{
		internal Selected(UltraGrid grid)
		{
			Rows = new SelectedRowsCollection(grid);
		}

		public SelectedRowsCollection Rows { get; private set; }
	}

	/// <summary>The selected rows, top to bottom.</summary>
	public class SelectedRowsCollection : IEnumerable<UltraGridRow>
	{
		readonly UltraGrid _grid;

		internal SelectedRowsCollection(UltraGrid grid)
		{
			_grid = grid;
		}

		public int Count { get { return _grid.View.SelectedRows.Count; } }

		public void Clear()
		{
			_grid.View.ClearSelection();
		}

		public IEnumerator<UltraGridRow> GetEnumerator()
		{
			List<DataGridViewRow> rows = new List<DataGridViewRow>();
			foreach (DataGridViewRow row in _grid.View.SelectedRows)
			{
				if (!row.IsNewRow) rows.Add(row);
			}
			rows.Sort((a, b) => a.Index.CompareTo(b.Index));
			foreach (DataGridViewRow row in rows)
			{
				yield return _grid.GetRow(row);
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class UltraGridLayout
	{
		readonly UltraGrid _grid;

		internal UltraGridLayout(UltraGrid grid)
		{
			_grid = grid;
			Override = new UltraGridOverride();
			Bands = new BandsCollection(grid);
			BandsSerializer = new BandsSerializer(Bands);
			EmptyRowSettings = new EmptyRowSettings();
			GroupByBox = new GroupByBox();
		}

		public Appearance Appearance { get; set; }

		public AutoFitStyle AutoFitStyle { get; set; }

		public BandsCollection Bands { get; private set; }

		/// <summary>Where the designer adds its bands.</summary>
		public BandsSerializer BandsSerializer { get; private set; }

		/// <summary>
		/// Stored only: this stub shows no caption above the rows, unlike Infragistics, which shows
		/// the grid's caption when this is True.
		/// </summary>
		public DefaultableBoolean CaptionVisible { get; set; }

		public EmptyRowSettings EmptyRowSettings { get; private set; }

		public GroupByBox GroupByBox { get; private set; }

		public int MaxColScrollRegions { get; set; }

		public int MaxRowScrollRegions { get; set; }

		public UltraGridOverride Override { get; private set; }

		public ScrollBounds ScrollBounds { get; set; }

		public ScrollStyle ScrollStyle { get; set; }

		public ViewStyle ViewStyle { get; set; }
	}

	public class BandsCollection : IEnumerable<UltraGridBand>
	{
		readonly UltraGrid _grid;
		readonly List<UltraGridBand> _bands = new List<UltraGridBand>();

		internal BandsCollection(UltraGrid grid)
		{
			_grid = grid;
		}

		public int Count { get { return _bands.Count; } }

		public UltraGridBand this[int index] { get { return _bands[index]; } }

		internal void Add(UltraGridBand band)
		{
			band.Grid = _grid;
			_bands.Add(band);
			_grid.ApplyLayout();
		}

		public IEnumerator<UltraGridBand> GetEnumerator()
		{
			return _bands.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class BandsSerializer
	{
		readonly BandsCollection _bands;

		internal BandsSerializer(BandsCollection bands)
		{
			_bands = bands;
		}

		public void Add(UltraGridBand band)
		{
			_bands.Add(band);
		}
	}

	public class EmptyRowSettings
	{
		/// <summary>
		/// Stored only: this stub leaves the space below the last row blank, unlike Infragistics,
		/// which fills it with empty rows when this is true.
		/// </summary>
		public bool ShowEmptyRows { get; set; }
	}

	public class GroupByBox
	{
		public Appearance Appearance { get; set; }

		public Appearance BandLabelAppearance { get; set; }

		public Appearance PromptAppearance { get; set; }

		public UIElementBorderStyle BorderStyle { get; set; }
	}

	/// <summary>Settings of the bound list's columns; bound columns the band lacks show as bound.</summary>
	public class UltraGridBand
	{
		public UltraGridBand(string key, int parentIndex)
		{
			Key = key;
			Columns = new ColumnsCollection(this);
			Override = new UltraGridOverride();
		}

		internal UltraGrid Grid;

		public string Key { get; private set; }

		public ColumnsCollection Columns { get; private set; }

		public UltraGridOverride Override { get; private set; }

		internal void Changed()
		{
			if (Grid != null) Grid.ApplyLayout();
		}
	}

	public class ColumnsCollection : IEnumerable<UltraGridColumn>
	{
		readonly UltraGridBand _band;
		readonly List<UltraGridColumn> _columns = new List<UltraGridColumn>();

		internal ColumnsCollection(UltraGridBand band)
		{
			_band = band;
		}

		public int Count { get { return _columns.Count; } }

		public UltraGridColumn this[int index] { get { return _columns[index]; } }

		public UltraGridColumn this[string key]
		{
			get
			{
				UltraGridColumn column = Find(key);
				if (column == null) throw new KeyNotFoundException("No column has the key '" + key + "'.");
				return column;
			}
		}

		internal UltraGridColumn Find(string key)
		{
			return _columns.Find(c => c.Key == key);
		}

		public void AddRange(object[] columns)
		{
			foreach (UltraGridColumn column in columns)
			{
				column.Band = _band;
				_columns.Add(column);
			}
			_band.Changed();
		}

		public IEnumerator<UltraGridColumn> GetEnumerator()
		{
			return _columns.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>Settings of one bound column, matched by its property or field name.</summary>
	public class UltraGridColumn
	{
		bool _hidden;
		int _width;
		string _format;
		Activation _cellActivation;

		public UltraGridColumn(string key)
		{
			Key = key;
			Header = new ColumnHeader(this);
		}

		/// <summary>
		/// This stub ignores the index, value list, sort index and sort indicator, so a column with
		/// a value list shows no drop-down and the rows are not sorted by it, unlike Infragistics,
		/// which applies them.
		/// </summary>
		public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key)
		{
			_hidden = hidden;
		}

		internal UltraGridBand Band;

		public string Key { get; private set; }

		public ColumnHeader Header { get; private set; }

		public bool Hidden { get { return _hidden; } set { _hidden = value; Changed(); } }

		public int Width { get { return _width; } set { _width = value; Changed(); } }

		public string Format { get { return _format; } set { _format = value; Changed(); } }

		/// <summary>Only AllowEdit lets the user change the column's cells.</summary>
		public Activation CellActivation { get { return _cellActivation; } set { _cellActivation = value; Changed(); } }

		public AutoCompleteMode AutoCompleteMode { get; set; }

		internal void Changed()
		{
			if (Band != null) Band.Changed();
		}
	}

	public class ColumnHeader
	{
		readonly UltraGridColumn _column;
		string _caption;
		int _visiblePosition;

		internal ColumnHeader(UltraGridColumn column)
		{
			_column = column;
		}

		public string Caption { get { return _caption; } set { _caption = value; _column.Changed(); } }

		public int VisiblePosition { get { return _visiblePosition; } set { _visiblePosition = value; _column.Changed(); } }
	}

	public class UltraGridOverride
	{
		public Appearance ActiveCellAppearance { get; set; }
		public Appearance ActiveRowAppearance { get; set; }
		public Appearance CardAreaAppearance { get; set; }
		public Appearance CellAppearance { get; set; }
		public Appearance FilterRowAppearance { get; set; }
		public Appearance FilterRowAppearanceActive { get; set; }
		public Appearance GroupByRowAppearance { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public Appearance RowAppearance { get; set; }
		public Appearance RowAlternateAppearance { get; set; }
		public Appearance TemplateAddRowAppearance { get; set; }
		public AllowAddNew AllowAddNew { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowGroupBy { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public DefaultableBoolean AllowUpdate { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public int CellPadding { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public HeaderStyle HeaderStyle { get; set; }
		public FilterUIType FilterUIType { get; set; }
		public SelectType SelectTypeCell { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public SelectType SelectTypeRow { get; set; }
	}
}
