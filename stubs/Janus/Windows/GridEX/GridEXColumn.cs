// Stands in for the Janus.Windows.GridEX library: a grid column, shown by a DataGridView column.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXColumn
	{
		private string caption;
		private bool visible = true;
		private int width = 100;
		private string formatString;
		private int maxLength;
		private EditType editType = EditType.TextBox;
		private ColumnType columnType = ColumnType.Text;
		private bool actAsSelector;
		private GridEXValueListItemCollection valueList;

		public GridEXColumn()
		{
		}

		public GridEXColumn(string key)
		{
			Key = key;
		}

		internal GridEX Grid { get; set; }

		/// <summary>The DataGridView column that shows this column while it is in a grid.</summary>
		internal DataGridViewColumn ViewColumn { get; set; }

		/// <summary>Display text of a stored value from the column's drop-down list, or null.</summary>
		internal Func<object, string> Lookup { get; set; }

		/// <summary>True for a column that was asked for by key before (or without) the data having it.</summary>
		internal bool Placeholder { get; set; }

		internal bool VisibleSet { get; private set; }

		public string Key { get; set; }

		public string DataMember { get; set; }

		public string Caption
		{
			get { return caption ?? Key; }
			set { caption = value; Apply(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; VisibleSet = true; Apply(); }
		}

		public int Width
		{
			get { return ViewColumn != null ? ViewColumn.Width : width; }
			set { width = value; Apply(); }
		}

		public string FormatString
		{
			get { return formatString; }
			set { formatString = value; Apply(); }
		}

		public int MaxLength
		{
			get { return maxLength; }
			set { maxLength = value; Apply(); }
		}

		public EditType EditType
		{
			get { return editType; }
			set { editType = value; Rebuild(); }
		}

		public ColumnType ColumnType
		{
			get { return columnType; }
			set { columnType = value; Rebuild(); }
		}

		public ColumnBoundMode BoundMode { get; set; }

		public bool UseHeaderSelector { get; set; }

		public bool ActAsSelector
		{
			get { return actAsSelector; }
			set { actAsSelector = value; Rebuild(); }
		}

		/// <summary>Type code of the bound field (Empty while the data has no such field).</summary>
		public TypeCode DataTypeCode { get; internal set; }

		/// <summary>Maps stored values to the text shown; filled by PopulateValueList.</summary>
		public GridEXValueListItemCollection ValueList
		{
			get
			{
				if (valueList == null)
				{
					valueList = new GridEXValueListItemCollection();
					valueList.Changed += (s, e) => Rebuild();
				}
				return valueList;
			}
		}

		internal bool HasValueList
		{
			get { return valueList != null && valueList.Count > 0; }
		}

		internal bool IsCheckBox
		{
			get
			{
				return actAsSelector || columnType == ColumnType.CheckBox || editType == EditType.CheckBox
					|| DataTypeCode == TypeCode.Boolean;
			}
		}

		/// <summary>The display text of a stored value: the value list's text, else the value formatted.</summary>
		internal string DisplayText(object value)
		{
			if (value == null || value is DBNull)
			{
				return string.Empty;
			}
			string looked = Lookup?.Invoke(value);
			if (looked != null)
			{
				return looked;
			}
			if (HasValueList)
			{
				foreach (GridEXValueListItem item in valueList)
				{
					if (Equals(item.Value, value) || string.Equals(Convert.ToString(item.Value), Convert.ToString(value)))
					{
						return item.Text;
					}
				}
			}
			if (!string.IsNullOrEmpty(formatString) && value is IFormattable)
			{
				return ((IFormattable)value).ToString(formatString, null);
			}
			return Convert.ToString(value);
		}

		internal void MakePlaceholder()
		{
			Placeholder = true;
			visible = false;
		}

		/// <summary>Makes a placeholder the bound column of the field with its key.</summary>
		internal void Bind(TypeCode typeCode)
		{
			if (Placeholder && !VisibleSet)
			{
				visible = true;
			}
			Placeholder = false;
			DataTypeCode = typeCode;
		}

		/// <summary>Copies the plain settings onto the DataGridView column.</summary>
		internal void ApplyTo(DataGridViewColumn column)
		{
			column.Name = Key;
			column.HeaderText = Caption;
			column.Visible = visible;
			column.Width = Math.Max(width, 5);
			column.DefaultCellStyle.Format = formatString;
			column.ReadOnly = editType == EditType.NoEdit || actAsSelector;
			if (column is DataGridViewTextBoxColumn && maxLength > 0)
			{
				((DataGridViewTextBoxColumn)column).MaxInputLength = maxLength;
			}
		}

		private void Apply()
		{
			if (ViewColumn != null)
			{
				ApplyTo(ViewColumn);
			}
		}

		private void Rebuild()
		{
			Grid?.SyncColumns();
		}
	}
}
