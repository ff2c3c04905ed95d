// Stands in for the Janus.Windows.GridEX library: the columns of a grid table, looked up by key or index.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class GridEXColumnCollection : IEnumerable<GridEXColumn>
	{
		private readonly List<GridEXColumn> columns = new List<GridEXColumn>();
		private readonly GridEXTable table;

		internal GridEXColumnCollection(GridEXTable table)
		{
			this.table = table;
		}

		public int Count
		{
			get { return columns.Count; }
		}

		public GridEXColumn this[int index]
		{
			get { return columns[index]; }
		}

		/// <summary>
		/// The column with this key. A key the data does not have yet gets a hidden, unbound column
		/// (the layout that would define it is not available), always the same instance.
		/// </summary>
		public GridEXColumn this[string key]
		{
			get
			{
				GridEXColumn column = Find(key);
				if (column == null && key != null)
				{
					column = new GridEXColumn(key);
					column.MakePlaceholder();
					Add(column);
				}
				return column;
			}
		}

		internal GridEXColumn Find(string key)
		{
			return columns.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
		}

		public int IndexOf(GridEXColumn column)
		{
			return columns.IndexOf(column);
		}

		public void Add(GridEXColumn column)
		{
			Insert(columns.Count, column);
		}

		public void Insert(int index, GridEXColumn column)
		{
			columns.Insert(index, column);
			column.Grid = table.Grid;
			table.Grid?.SyncColumns();
		}

		public void Remove(string key)
		{
			GridEXColumn column = Find(key);
			if (column != null)
			{
				Remove(column);
			}
		}

		public void Remove(GridEXColumn column)
		{
			if (columns.Remove(column))
			{
				column.Grid = null;
				column.ViewColumn = null;
				table.Grid?.SyncColumns();
			}
		}

		public void Clear()
		{
			columns.Clear();
			table.Grid?.SyncColumns();
		}

		internal void AddQuiet(GridEXColumn column)
		{
			columns.Add(column);
			column.Grid = table.Grid;
		}

		internal void ClearQuiet()
		{
			columns.Clear();
		}

		public IEnumerator<GridEXColumn> GetEnumerator()
		{
			return columns.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return columns.GetEnumerator();
		}
	}
}
