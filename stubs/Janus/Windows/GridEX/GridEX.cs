// Stands in for the Janus.Windows.GridEX library: the GridEX grid, built on a hosted DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEX : Control, ISupportInitialize
	{
		private readonly DataGridView view = new DataGridView();
		private readonly Dictionary<object, GridEXRow> rows = new Dictionary<object, GridEXRow>();
		private readonly DataGridViewCheckBoxColumn autoSelector = new DataGridViewCheckBoxColumn();
		private PropertyDescriptorCollection fields;
		private IBindingList boundList;
		private object dataSource;
		private string dataMember = string.Empty;
		private bool initializing;
		private bool syncing;
		private bool useAutoSelector;
		private int formatGeneration;
		private int dirtyRow = -1;
		private bool cellUpdating;
		private char pendingChar;
		private GridEXRow customRow;
		private GridEXColumn customColumn;
		private Control customControl;
		private InheritableBoolean allowEdit = InheritableBoolean.Default;
		private SelectionMode selectionMode = SelectionMode.SingleSelection;
		private event RowCheckStateChangeEventHandler rowCheckStateChanged;

		public GridEX()
		{
			RootTable = new GridEXTable(this);
			Tables = new GridEXTableCollection(RootTable);
			DropDowns = new GridEXDropDownCollection(this);
			view.Dock = DockStyle.Fill;
			// The grid keeps its own binding context: switching it later would bind the rows twice.
			view.BindingContext = new BindingContext();
			view.AutoGenerateColumns = false;
			view.AllowUserToAddRows = false;
			view.AllowUserToDeleteRows = false;
			view.RowHeadersVisible = false;
			view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			view.MultiSelect = false;
			view.BackgroundColor = SystemColors.Window;
			autoSelector.Name = "RowCheckBox";
			autoSelector.HeaderText = string.Empty;
			autoSelector.Width = 30;
			autoSelector.ReadOnly = true;
			view.CellFormatting += View_CellFormatting;
			view.CellBeginEdit += View_CellBeginEdit;
			view.CellValueChanged += View_CellValueChanged;
			view.CurrentCellDirtyStateChanged += View_CurrentCellDirtyStateChanged;
			view.RowValidated += View_RowValidated;
			view.CellClick += View_CellClick;
			view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
			view.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { OnDoubleClick(EventArgs.Empty); } };
			view.MouseDown += (s, e) => OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta));
			view.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
			view.CurrentCellChanged += View_CurrentCellChanged;
			view.KeyPress += (s, e) => { if (!view.IsCurrentCellInEditMode && !char.IsControl(e.KeyChar)) { pendingChar = e.KeyChar; } };
			view.DataError += (s, e) => e.ThrowException = false;
			view.RowsAdded += (s, e) =>
			{
				for (int i = e.RowIndex; i < e.RowIndex + e.RowCount && i < view.Rows.Count; i++)
				{
					ShowCheckState(RowAt(i));
				}
			};
			Controls.Add(view);
		}

		#region Events

		public event ColumnActionEventHandler CellEdited;

		/// <summary>Raised after an edited cell's value is written to its record.</summary>
		public event ColumnActionEventHandler CellUpdated;

		public event EditingCellEventHandler EditingCell;

		public event InitCustomEditEventHandler InitCustomEdit;

		public event EndCustomEditEventHandler EndCustomEdit;

		public event RowLoadEventHandler FormattingRow;

		public event RowLoadEventHandler LoadingRow;

		public event ColumnActionEventHandler LinkClicked;

		public event EventHandler RecordUpdated;

		public event EventHandler SelectionChanged;

		/// <summary>A row check box (or the header selector) was toggled by the user.</summary>
		public event RowCheckStateChangeEventHandler RowCheckStateChanged
		{
			add { rowCheckStateChanged += value; UseRowCheckBoxes(); }
			remove { rowCheckStateChanged -= value; }
		}

		#endregion

		#region Layout and look (settings the DataGridView shows or that are kept)

		internal DataGridView View
		{
			get { return view; }
		}

		public GridEXTable RootTable { get; }

		/// <summary>
		/// Always the root table here, as no child tables are shown; in a hierarchical GridEX this
		/// is the table that holds the current row.
		/// </summary>
		public GridEXTable CurrentTable
		{
			get { return RootTable; }
		}

		public GridEXTableCollection Tables { get; }

		public GridEXDropDownCollection DropDowns { get; }

		/// <summary>
		/// Kept only: setting a layout adds no columns or tables here, whereas GridEX builds its
		/// tables and columns from it.
		/// </summary>
		public GridEXLayout DesignTimeLayout { get; set; }

		public GridEXControlStyle ControlStyle { get; } = new GridEXControlStyle();

		public GridEXControlStyle EditorsControlStyle { get; } = new GridEXControlStyle();

		/// <summary>
		/// Kept only: nothing in this grid draws the watermark, while GridEX paints it behind the
		/// rows.
		/// </summary>
		public GridEXWatermarkImage WatermarkImage { get; } = new GridEXWatermarkImage();

		public ImageList ImageList { get; set; }

		public bool AllowCardSizing { get; set; }

		public bool AllowColumnDrag
		{
			get { return view.AllowUserToOrderColumns; }
			set { view.AllowUserToOrderColumns = value; }
		}

		public InheritableBoolean AllowEdit
		{
			get { return allowEdit; }
			set { allowEdit = value; view.ReadOnly = value == InheritableBoolean.False; }
		}

		public bool AutoEdit { get; set; }

		public bool AutomaticSort { get; set; } = true;

		public BoundMode BoundMode { get; set; }

		public bool ColumnAutoResize
		{
			get { return view.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
			set { view.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
		}

		public InheritableBoolean ColumnHeaders
		{
			get { return view.ColumnHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False; }
			set { view.ColumnHeadersVisible = value != InheritableBoolean.False; }
		}

		public InheritableBoolean ColumnSetHeaders { get; set; }

		public bool DynamicFiltering { get; set; }

		/// <summary>
		/// Kept only: no filter row is shown whatever the mode, unlike GridEX, which shows one
		/// above the rows with FilterMode.Automatic.
		/// </summary>
		public FilterMode FilterMode { get; set; }

		public Color FlatBorderColor { get; set; }

		public FocusStyle FocusStyle { get; set; }

		public GridLines GridLines
		{
			get { return view.CellBorderStyle == DataGridViewCellBorderStyle.None ? GridLines.None : GridLines.Both; }
			set { view.CellBorderStyle = value == GridLines.None ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.Single; }
		}

		public GridLineStyle GridLineStyle { get; set; }

		/// <summary>
		/// Kept only: no group-by box is shown and rows are never grouped here, unlike GridEX,
		/// which shows the box above the rows when this is true.
		/// </summary>
		public bool GroupByBoxVisible { get; set; }

		public HideSelection HideSelection { get; set; }

		/// <summary>Child tables of the data are not shown; the root table is.</summary>
		public bool Hierarchical { get; set; }

		public ScrollBars ScrollBars
		{
			get { return (ScrollBars)(int)view.ScrollBars; }
			set { view.ScrollBars = value == ScrollBars.Automatic ? System.Windows.Forms.ScrollBars.Both : (System.Windows.Forms.ScrollBars)(int)value; }
		}

		public SelectionMode SelectionMode
		{
			get { return selectionMode; }
			set { selectionMode = value; view.MultiSelect = value == SelectionMode.MultipleSelection; }
		}

		/// <summary>Style of every row (e.g. greyed while a field is edited elsewhere).</summary>
		public GridEXFormatStyle RowFormatStyle { get; } = new GridEXFormatStyle();

		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; view.BackgroundColor = value; }
		}

		#endregion

		#region Binding

		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; Bind(); }
		}

		public string DataMember
		{
			get { return dataMember; }
			set { dataMember = value ?? string.Empty; Bind(); }
		}

		public void SetDataBinding(object dataSource, string dataMember)
		{
			this.dataSource = dataSource;
			this.dataMember = dataMember ?? string.Empty;
			Bind();
		}

		/// <summary>Rebuilds the columns from the bound data's fields.</summary>
		public void RetrieveStructure()
		{
			RootTable.Columns.ClearQuiet();
			fields = null;
			Bind();
		}

		/// <summary>
		/// The argument is ignored and no child tables are ever built, unlike GridEX, which also
		/// retrieves the child tables of hierarchical data when it is true.
		/// </summary>
		public void RetrieveStructure(bool includeChildTables)
		{
			RetrieveStructure();
		}

		/// <summary>Reads the rows again from the data source.</summary>
		public void Refetch()
		{
			EndCustomEdit_();
			var manager = CurrencyManager;
			if (manager != null)
			{
				manager.Refresh();
			}
			formatGeneration++;
			view.Invalidate();
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			Bind();
		}

		private CurrencyManager CurrencyManager
		{
			get
			{
				if (view.DataSource == null || view.BindingContext == null)
				{
					return null;
				}
				return view.BindingContext[view.DataSource, view.DataMember] as CurrencyManager;
			}
		}

		private void dataSourceInitialized(object sender, EventArgs e)
		{
			((ISupportInitializeNotification)sender).Initialized -= dataSourceInitialized;
			Bind();
		}

		/// <summary>Binds the DataGridView: adds a column for each field the columns lack, then the rows.</summary>
		private void Bind()
		{
			if (initializing)
			{
				return;
			}
			// A data set still initialising (its designer adds the tables in EndInit) is bound once it is done.
			ISupportInitializeNotification pending = dataSource as ISupportInitializeNotification;
			if (pending != null && !pending.IsInitialized)
			{
				pending.Initialized -= dataSourceInitialized;
				pending.Initialized += dataSourceInitialized;
				return;
			}
			fields = null;
			if (dataSource != null)
			{
				var manager = view.BindingContext[dataSource, dataMember] as CurrencyManager;
				fields = manager == null ? null : manager.GetItemProperties();
			}
			if (fields != null)
			{
				foreach (PropertyDescriptor field in fields)
				{
					if (typeof(IList).IsAssignableFrom(field.PropertyType))
					{
						continue; // child table of a relation
					}
					GridEXColumn column = RootTable.Columns.Find(field.Name);
					if (column == null)
					{
						column = new GridEXColumn(field.Name);
						RootTable.Columns.AddQuiet(column);
					}
					Type type = Nullable.GetUnderlyingType(field.PropertyType) ?? field.PropertyType;
					column.Bind(Type.GetTypeCode(type));
				}
			}
			SyncColumns();
			var dropDown = this as GridEXDropDown;
			if (dropDown != null && dropDown.Owner != null)
			{
				dropDown.Owner.SyncColumns();
			}
		}

		internal IList BoundList
		{
			get { return CurrencyManager?.List; }
		}

		internal PropertyDescriptorCollection Fields
		{
			get { return fields; }
		}

		/// <summary>
		/// The bound drop-down that lists a column's choices. The layout naming it is not available,
		/// so a drop-down belongs to the column its key names ("dataTypeDropDown": DataType, or a
		/// column whose key ends so, like DebitVATCode for "vatCodeDropDown").
		/// </summary>
		private GridEXDropDown DropDownOf(GridEXColumn column)
		{
			foreach (GridEXDropDown dropDown in DropDowns)
			{
				string name = dropDown.Key ?? string.Empty;
				if (name.EndsWith("DropDown", StringComparison.OrdinalIgnoreCase))
				{
					name = name.Substring(0, name.Length - "DropDown".Length);
				}
				if (name.Length > 0 && dropDown.BoundList != null && dropDown.Fields != null && dropDown.Fields.Count > 0
					&& column.Key.EndsWith(name, StringComparison.OrdinalIgnoreCase))
				{
					return dropDown;
				}
			}
			return null;
		}

		/// <summary>Recreates the DataGridView columns from RootTable.Columns and rebinds the rows.</summary>
		internal void SyncColumns()
		{
			if (initializing || syncing)
			{
				return;
			}
			syncing = true;
			try
			{
				EndCustomEdit_();
				if (boundList != null)
				{
					boundList.ListChanged -= BoundList_ListChanged;
					boundList = null;
				}
				view.DataSource = null;
				view.Columns.Clear();
				bool hasSelector = RootTable.Columns.Any(c => c.ActAsSelector);
				if (useAutoSelector && !hasSelector)
				{
					view.Columns.Add(autoSelector);
				}
				foreach (GridEXColumn column in RootTable.Columns)
				{
					column.Grid = this;
					column.ViewColumn = CreateViewColumn(column);
					view.Columns.Add(column.ViewColumn);
				}
				if (dataSource != null)
				{
					view.DataMember = dataMember;
					view.DataSource = dataSource;
					if (view.DataMember != dataMember)
					{
						// Mono's DataGridView forgets the member when the source is set again.
						view.DataMember = dataMember;
					}
					var manager = CurrencyManager;
					boundList = manager == null ? null : manager.List as IBindingList;
					if (boundList != null)
					{
						boundList.ListChanged += BoundList_ListChanged;
					}
				}
				else
				{
					rows.Clear();
				}
				formatGeneration++;
			}
			finally
			{
				syncing = false;
			}
		}

		private DataGridViewColumn CreateViewColumn(GridEXColumn column)
		{
			DataGridViewColumn viewColumn;
			column.Lookup = null;
			if (column.IsCheckBox)
			{
				viewColumn = new DataGridViewCheckBoxColumn();
			}
			else if (column.ColumnType == ColumnType.Link || (column.Placeholder && LinkClicked != null))
			{
				// A column the data lacks, on a grid that handles link clicks, is that grid's link column.
				viewColumn = new DataGridViewLinkColumn();
			}
			else if (DropDownOf(column) != null)
			{
				GridEXDropDown dropDown = DropDownOf(column);
				PropertyDescriptor value = dropDown.ValueField;
				PropertyDescriptor display = dropDown.DisplayField;
				var combo = new DataGridViewComboBoxColumn();
				combo.DataSource = dropDown.BoundList;
				combo.ValueMember = value.Name;
				combo.DisplayMember = display.Name;
				column.Lookup = stored => dropDown.BoundList.Cast<object>()
					.Where(item => string.Equals(Convert.ToString(value.GetValue(item)), Convert.ToString(stored)))
					.Select(item => Convert.ToString(display.GetValue(item))).FirstOrDefault();
				viewColumn = combo;
			}
			else if (column.HasValueList)
			{
				var combo = new DataGridViewComboBoxColumn();
				combo.DataSource = column.ValueList.ToList();
				combo.ValueMember = "Value";
				combo.DisplayMember = "Text";
				viewColumn = combo;
			}
			else
			{
				viewColumn = new DataGridViewTextBoxColumn();
			}
			if (!column.ActAsSelector && !column.Placeholder && fields != null && fields[column.Key] != null)
			{
				viewColumn.DataPropertyName = fields[column.Key].Name;
			}
			viewColumn.SortMode = column.ActAsSelector ? DataGridViewColumnSortMode.NotSortable
				: AutomaticSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
			column.ApplyTo(viewColumn);
			return viewColumn;
		}

		private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
		{
			formatGeneration++;
			if (e.ListChangedType != ListChangedType.ItemChanged)
			{
				for (int i = 0; i < view.Rows.Count; i++)
				{
					ShowCheckState(RowAt(i));
				}
			}
		}

		/// <summary>Reads a cell value: from the bound item's field, else from the DataGridView cell.</summary>
		internal object ReadValue(GridEXRow row, string key)
		{
			object item = row.DataRow;
			PropertyDescriptor field = fields == null ? null : fields.Find(key, true);
			GridEXColumn column = RootTable.Columns.Find(key);
			if (item != null && field != null && (column == null || !column.ActAsSelector))
			{
				return field.GetValue(item);
			}
			if (column != null && column.ActAsSelector)
			{
				return row.CheckedState;
			}
			if (column != null && column.ViewColumn != null && row.ViewRow.Index >= 0)
			{
				return view.Rows[row.ViewRow.Index].Cells[column.ViewColumn.Index].Value;
			}
			return null;
		}

		internal void WriteValue(GridEXRow row, string key, object value)
		{
			object item = row.DataRow;
			PropertyDescriptor field = fields == null ? null : fields.Find(key, true);
			GridEXColumn column = RootTable.Columns.Find(key);
			row.ClearText(key);
			if (column != null && column.ActAsSelector)
			{
				SetChecked(row, value is bool && (bool)value, false);
			}
			else if (item != null && field != null)
			{
				if (item is DataRowView)
				{
					((DataRowView)item).Row[field.Name] = value ?? DBNull.Value;
				}
				else
				{
					field.SetValue(item, value);
				}
			}
			else if (column != null && column.ViewColumn != null && row.ViewRow.Index >= 0)
			{
				view.Rows[row.ViewRow.Index].Cells[column.ViewColumn.Index].Value = value;
			}
			formatGeneration++;
			InvalidateRow(row);
		}

		#endregion

		#region Rows

		/// <summary>The row object of the DataGridView row at this index (one object per bound item).</summary>
		internal GridEXRow RowAt(int index)
		{
			DataGridViewRow viewRow = view.Rows[index];
			object item = viewRow.DataBoundItem;
			object key = item is DataRowView ? ((DataRowView)item).Row : item ?? viewRow;
			GridEXRow row;
			if (!rows.TryGetValue(key, out row))
			{
				row = new GridEXRow(this, viewRow);
				rows.Add(key, row);
			}
			row.ViewRow = viewRow;
			return row;
		}

		public int RowCount
		{
			get { return view.Rows.Count; }
		}

		public GridEXRow[] GetRows()
		{
			return Enumerable.Range(0, view.Rows.Count).Select(RowAt).ToArray();
		}

		/// <summary>
		/// The same rows as GetRows, since this grid has no group rows; GridEX returns only the
		/// record rows and leaves out group rows.
		/// </summary>
		public GridEXRow[] GetDataRows()
		{
			return GetRows();
		}

		/// <summary>Rows whose check box is ticked, in row order.</summary>
		public GridEXRow[] GetCheckedRows()
		{
			return GetRows().Where(r => r.CheckedState).ToArray();
		}

		/// <summary>The current row, or null.</summary>
		public GridEXRow GetRow()
		{
			return view.CurrentCell == null || view.CurrentCell.RowIndex < 0 ? null : RowAt(view.CurrentCell.RowIndex);
		}

		public GridEXRow GetRow(int position)
		{
			return position >= 0 && position < view.Rows.Count ? RowAt(position) : null;
		}

		public GridEXRow CurrentRow
		{
			get { return GetRow(); }
		}

		public GridEXSelectedItemCollection SelectedItems
		{
			get { return new GridEXSelectedItemCollection(this); }
		}

		/// <summary>Index of the current row (-1: none). Moving it commits the row being left.</summary>
		public int Row
		{
			get { return view.CurrentCell == null ? -1 : view.CurrentCell.RowIndex; }
			set
			{
				EndCustomEdit_();
				if (value < 0 || value >= view.Rows.Count)
				{
					return;
				}
				int col = view.CurrentCell != null && view.CurrentCell.OwningColumn.Visible ? view.CurrentCell.ColumnIndex : FirstVisibleColumn();
				if (col >= 0)
				{
					view.CurrentCell = view.Rows[value].Cells[col];
				}
				if (!view.MultiSelect)
				{
					view.ClearSelection();
				}
				view.Rows[value].Selected = true;
			}
		}

		/// <summary>Index in RootTable.Columns of the current column (-1: none). Moving it ends a custom edit.</summary>
		public int Col
		{
			get
			{
				if (view.CurrentCell == null)
				{
					return -1;
				}
				DataGridViewColumn current = view.CurrentCell.OwningColumn;
				for (int i = 0; i < RootTable.Columns.Count; i++)
				{
					if (RootTable.Columns[i].ViewColumn == current)
					{
						return i;
					}
				}
				return -1;
			}
			set
			{
				EndCustomEdit_();
				if (value < 0 || value >= RootTable.Columns.Count || view.CurrentCell == null)
				{
					return;
				}
				DataGridViewColumn column = RootTable.Columns[value].ViewColumn;
				if (column != null && column.Visible)
				{
					view.CurrentCell = view.Rows[view.CurrentCell.RowIndex].Cells[column.Index];
				}
			}
		}

		private int FirstVisibleColumn()
		{
			GridEXColumn column = RootTable.Columns.FirstOrDefault(c => c.ViewColumn != null && c.ViewColumn.Visible);
			return column == null ? -1 : column.ViewColumn.Index;
		}

		/// <summary>Makes the first row matching the condition current; true if one was found.</summary>
		public bool Find(GridEXFilterCondition condition, int startRow, int direction)
		{
			int step = direction < 0 ? -1 : 1;
			for (int i = Math.Max(startRow, 0); i >= 0 && i < view.Rows.Count; i += step)
			{
				if (condition.Evaluate(RowAt(i)))
				{
					Row = i;
					return true;
				}
			}
			return false;
		}

		/// <summary>The cell's rectangle in the grid's client coordinates.</summary>
		public Rectangle GetCellBounds(int row, int col)
		{
			if (col < 0 || col >= RootTable.Columns.Count || row < 0 || row >= view.Rows.Count)
			{
				return Rectangle.Empty;
			}
			DataGridViewColumn column = RootTable.Columns[col].ViewColumn;
			if (column == null || !column.Visible)
			{
				return Rectangle.Empty;
			}
			Rectangle bounds = view.GetCellDisplayRectangle(column.Index, row, false);
			bounds.Offset(view.Location);
			return bounds;
		}

		/// <summary>Unbound mode: appends a row with these cell values.</summary>
		public GridEXRow AddItem(params object[] values)
		{
			while (RootTable.Columns.Count < values.Length)
			{
				RootTable.Columns.Add(new GridEXColumn("Column" + RootTable.Columns.Count));
			}
			var cells = new object[view.Columns.Count];
			for (int i = 0; i < values.Length; i++)
			{
				cells[RootTable.Columns[i].ViewColumn.Index] = values[i];
			}
			int index = view.Rows.Add(cells);
			return RowAt(index);
		}

		public void ClearItems()
		{
			if (view.DataSource == null)
			{
				view.Rows.Clear();
			}
			rows.Clear();
		}

		/// <summary>
		/// Does nothing in this stub, as rows are never grouped; in GridEX, CollapseGroups and
		/// ExpandGroups collapse or expand every group row.
		/// </summary>
		public void CollapseGroups()
		{
		}

		public void ExpandGroups()
		{
		}

		/// <summary>
		/// Does nothing in this stub, as child tables are never shown; in a hierarchical GridEX,
		/// these collapse or expand the child records under each row.
		/// </summary>
		public void CollapseRecords()
		{
		}

		public void ExpandRecords()
		{
		}

		#endregion

		#region Check boxes

		private void UseRowCheckBoxes()
		{
			if (!useAutoSelector)
			{
				useAutoSelector = true;
				if (!RootTable.Columns.Any(c => c.ActAsSelector))
				{
					SyncColumns();
				}
			}
		}

		private bool IsSelectorColumn(int columnIndex)
		{
			if (columnIndex < 0)
			{
				return false;
			}
			DataGridViewColumn column = view.Columns[columnIndex];
			return column == autoSelector || RootTable.Columns.Any(c => c.ActAsSelector && c.ViewColumn == column);
		}

		internal void SetChecked(GridEXRow row, bool value, bool byUser)
		{
			UseRowCheckBoxes();
			if (row.CheckedState == value)
			{
				return;
			}
			row.CheckedState = value;
			ShowCheckState(row);
			if (byUser)
			{
				rowCheckStateChanged?.Invoke(this, new RowCheckStateChangeEventArgs(row, value));
			}
		}

		/// <summary>Puts the row's check state into its selector cell.</summary>
		private void ShowCheckState(GridEXRow row)
		{
			DataGridViewColumn selector = autoSelector.DataGridView == view ? autoSelector
				: RootTable.Columns.Where(c => c.ActAsSelector).Select(c => c.ViewColumn).FirstOrDefault();
			int index = row.ViewRow.Index;
			if (selector != null && selector.DataGridView == view && index >= 0 && index < view.Rows.Count)
			{
				view.Rows[index].Cells[selector.Index].Value = row.CheckedState;
			}
		}

		private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (!IsSelectorColumn(e.ColumnIndex))
			{
				return;
			}
			GridEXRow[] all = GetRows();
			bool check = all.Any(r => !r.CheckedState);
			foreach (GridEXRow row in all)
			{
				row.CheckedState = check;
				ShowCheckState(row);
			}
			rowCheckStateChanged?.Invoke(this, new RowCheckStateChangeEventArgs(null, check));
		}

		#endregion

		#region DataGridView events

		internal void InvalidateRow(GridEXRow row)
		{
			if (row.ViewRow.Index >= 0 && row.ViewRow.Index < view.Rows.Count)
			{
				view.InvalidateRow(row.ViewRow.Index);
			}
		}

		/// <summary>Raises LoadingRow and FormattingRow once per row after the data changed.</summary>
		internal void EnsureFormatted(GridEXRow row)
		{
			if (row.FormatGeneration == formatGeneration || row.InFormatPass)
			{
				return;
			}
			row.FormatGeneration = formatGeneration;
			row.ClearFormatTexts();
			row.InFormatPass = true;
			try
			{
				var args = new RowLoadEventArgs(row);
				LoadingRow?.Invoke(this, args);
				FormattingRow?.Invoke(this, args);
			}
			finally
			{
				row.InFormatPass = false;
			}
		}

		private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= view.Rows.Count)
			{
				return;
			}
			GridEXRow row = RowAt(e.RowIndex);
			if (IsSelectorColumn(e.ColumnIndex))
			{
				// Rows of a bound DataGridView keep unbound cell values by index, so the check state
				// is put back whenever a row is shown.
				e.Value = row.CheckedState;
				if (!Equals(view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, row.CheckedState))
				{
					view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = row.CheckedState;
				}
				return;
			}
			EnsureFormatted(row);
			RowFormatStyle.ApplyTo(e.CellStyle, Font);
			foreach (GridEXFormatCondition condition in RootTable.FormatConditions)
			{
				if (condition.Matches(row))
				{
					condition.FormatStyle.ApplyTo(e.CellStyle, Font);
				}
			}
			GridEXColumn column = RootTable.Columns.FirstOrDefault(c => c.ViewColumn == view.Columns[e.ColumnIndex]);
			if (column == null)
			{
				return;
			}
			row.GetCellStyle(column.Key)?.ApplyTo(e.CellStyle, Font);
			string text = row.OverrideText(column.Key);
			if (text != null && !column.IsCheckBox)
			{
				e.Value = text;
				e.FormattingApplied = true;
			}
		}

		private void View_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			if (IsSelectorColumn(e.ColumnIndex))
			{
				GridEXRow row = RowAt(e.RowIndex);
				SetChecked(row, !row.CheckedState, true);
				return;
			}
			GridEXColumn column = RootTable.Columns.FirstOrDefault(c => c.ViewColumn == view.Columns[e.ColumnIndex]);
			if (column != null && column.ViewColumn is DataGridViewLinkColumn)
			{
				LinkClicked?.Invoke(this, new ColumnActionEventArgs(column));
			}
		}

		private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			char editChar = pendingChar;
			pendingChar = '\0';
			GridEXColumn column = RootTable.Columns.FirstOrDefault(c => c.ViewColumn == view.Columns[e.ColumnIndex]);
			if (column == null || e.RowIndex < 0)
			{
				return;
			}
			GridEXRow row = RowAt(e.RowIndex);
			object value = row.GetValue(column.Key);
			var editing = new EditingCellEventArgs(column, value);
			EditingCell?.Invoke(this, editing);
			if (editing.Cancel)
			{
				e.Cancel = true;
				return;
			}
			var init = new InitCustomEditEventArgs(row, column, value, editChar);
			InitCustomEdit?.Invoke(this, init);
			if (init.EditControl == null)
			{
				return;
			}
			// The handler's own control edits the cell, placed over it.
			e.Cancel = true;
			customRow = row;
			customColumn = column;
			customControl = init.EditControl;
			customControl.Bounds = view.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
			view.Controls.Add(customControl);
			customControl.Visible = true;
			customControl.BringToFront();
			customControl.KeyDown += CustomControl_KeyDown;
			customControl.Focus();
		}

		private void CustomControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
			{
				e.Handled = true;
				EndCustomEdit_();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				CloseCustomControl();
			}
		}

		/// <summary>Ends a running custom edit: raises EndCustomEdit and writes its Value unless cancelled.</summary>
		private void EndCustomEdit_()
		{
			if (customControl == null)
			{
				return;
			}
			GridEXRow row = customRow;
			GridEXColumn column = customColumn;
			Control control = customControl;
			CloseCustomControl();
			var args = new EndCustomEditEventArgs(row, column, control, control.Text);
			EndCustomEdit?.Invoke(this, args);
			if (!args.CancelUpdate)
			{
				WriteValue(row, column.Key, args.Value);
				dirtyRow = row.Position;
				CellEdited?.Invoke(this, new ColumnActionEventArgs(column));
				RaiseCellUpdated(column);
			}
		}

		private void CloseCustomControl()
		{
			if (customControl != null)
			{
				customControl.KeyDown -= CustomControl_KeyDown;
				view.Controls.Remove(customControl);
				customControl = null;
				view.Focus();
			}
		}

		private void View_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (view.IsCurrentCellDirty && view.CurrentCell is DataGridViewCheckBoxCell)
			{
				view.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		private void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (syncing || e.RowIndex < 0 || e.ColumnIndex < 0 || IsSelectorColumn(e.ColumnIndex))
			{
				return;
			}
			formatGeneration++;
			GridEXColumn column = RootTable.Columns.FirstOrDefault(c => c.ViewColumn == view.Columns[e.ColumnIndex]);
			if (column != null && view.CurrentCell != null && view.CurrentCell.RowIndex == e.RowIndex)
			{
				dirtyRow = e.RowIndex;
				CellEdited?.Invoke(this, new ColumnActionEventArgs(column));
				RaiseCellUpdated(column);
			}
		}

		/// <summary>Ends a custom edit; leaving an edited row updates its record (Mono's DataGridView raises no RowValidated).</summary>
		private void View_CurrentCellChanged(object sender, EventArgs e)
		{
			EndCustomEdit_();
			if (dirtyRow >= 0 && (view.CurrentCell == null || view.CurrentCell.RowIndex != dirtyRow))
			{
				dirtyRow = -1;
				RaiseRecordUpdated();
			}
		}

		private void View_RowValidated(object sender, DataGridViewCellEventArgs e)
		{
			if (dirtyRow >= 0 && dirtyRow == e.RowIndex)
			{
				dirtyRow = -1;
				RaiseRecordUpdated();
			}
		}

		/// <summary>A handler that moves the current row commits the cell again: that commit raises no second CellUpdated.</summary>
		private void RaiseCellUpdated(GridEXColumn column)
		{
			if (cellUpdating)
			{
				return;
			}
			cellUpdating = true;
			try
			{
				CellUpdated?.Invoke(this, new ColumnActionEventArgs(column));
			}
			finally
			{
				cellUpdating = false;
			}
		}

		internal void RaiseRecordUpdated()
		{
			RecordUpdated?.Invoke(this, EventArgs.Empty);
		}

		#endregion
	}
}
