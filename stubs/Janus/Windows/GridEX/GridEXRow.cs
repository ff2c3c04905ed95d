// Stands in for the Janus.Windows.GridEX library: a grid row over one item of the bound list.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXRow
	{
		private readonly Dictionary<string, string> texts = new Dictionary<string, string>();
		private readonly Dictionary<string, string> formatTexts = new Dictionary<string, string>();
		private readonly Dictionary<string, GridEXFormatStyle> styles = new Dictionary<string, GridEXFormatStyle>();
		private readonly Dictionary<string, object> pending = new Dictionary<string, object>();
		private readonly HashSet<string> changed = new HashSet<string>();
		private bool editing;
		private bool isChecked;

		internal GridEXRow(GridEX grid, DataGridViewRow viewRow)
		{
			GridEX = grid;
			ViewRow = viewRow;
			Cells = new GridEXCellCollection(this);
		}

		internal DataGridViewRow ViewRow { get; set; }

		/// <summary>The format pass this row was last formatted in (see GridEX.EnsureFormatted).</summary>
		internal int FormatGeneration { get; set; } = -1;

		internal bool InFormatPass { get; set; }

		public GridEX GridEX { get; }

		public GridEXCellCollection Cells { get; }

		/// <summary>The bound item: a DataRowView for DataSet binding, the list object otherwise.</summary>
		public object DataRow
		{
			get { return ViewRow.DataBoundItem; }
		}

		public RowType RowType
		{
			// Every row reports Record in this stub, whereas in Janus group header rows and the
			// new-record row report GroupHeader and NewRecord.
			get { return RowType.Record; }
		}

		public int Position
		{
			get { return ViewRow.Index; }
		}

		public int RowIndex
		{
			get { return ViewRow.Index; }
		}

		public bool IsChecked
		{
			get { return isChecked; }
			set { GridEX.SetChecked(this, value, false); }
		}

		internal bool CheckedState
		{
			get { return isChecked; }
			set { isChecked = value; }
		}

		public void BeginEdit()
		{
			editing = true;
		}

		/// <summary>Writes the values of the cells marked DataChanged to the bound item.</summary>
		public void EndEdit()
		{
			editing = false;
			foreach (string key in changed)
			{
				object value;
				if (pending.TryGetValue(key, out value))
				{
					GridEX.WriteValue(this, key, value);
				}
			}
			bool any = changed.Count > 0;
			pending.Clear();
			changed.Clear();
			(DataRow as IEditableObject)?.EndEdit();
			if (any)
			{
				GridEX.RaiseRecordUpdated();
			}
		}

		internal object GetValue(string key)
		{
			object value;
			if (editing && pending.TryGetValue(key, out value))
			{
				return value;
			}
			return GridEX.ReadValue(this, key);
		}

		internal void SetValue(string key, object value)
		{
			if (editing)
			{
				pending[key] = value;
			}
			else
			{
				GridEX.WriteValue(this, key, value);
			}
		}

		internal bool IsDataChanged(string key)
		{
			return changed.Contains(key);
		}

		internal void SetDataChanged(string key, bool value)
		{
			if (value)
			{
				changed.Add(key);
			}
			else
			{
				changed.Remove(key);
			}
		}

		internal string GetText(string key)
		{
			GridEX.EnsureFormatted(this);
			string text = OverrideText(key);
			if (text != null)
			{
				return text;
			}
			GridEXColumn column = GridEX.RootTable.Columns.Find(key);
			object value = GetValue(key);
			return column != null ? column.DisplayText(value) : (value == null ? string.Empty : value.ToString());
		}

		internal void SetText(string key, string text)
		{
			(InFormatPass ? formatTexts : texts)[key] = text;
			GridEX.InvalidateRow(this);
		}

		/// <summary>Text set by code for display only, or null.</summary>
		internal string OverrideText(string key)
		{
			string text;
			if (formatTexts.TryGetValue(key, out text) || texts.TryGetValue(key, out text))
			{
				return text;
			}
			return null;
		}

		internal void ClearFormatTexts()
		{
			formatTexts.Clear();
		}

		internal void ClearText(string key)
		{
			texts.Remove(key);
		}

		internal GridEXFormatStyle GetCellStyle(string key)
		{
			GridEXFormatStyle style;
			return styles.TryGetValue(key, out style) ? style : null;
		}

		internal void SetCellStyle(string key, GridEXFormatStyle style)
		{
			styles[key] = style;
			GridEX.InvalidateRow(this);
		}
	}
}
