/*
 * Holds the columns of one CSV layout in a list whose setter turns null into an empty list.
 * Lookups by Guid or by 1-based column number return the first match or null.
 */
using System;
using System.Collections.Generic;

namespace FIBUExport.Configuration.Export.CSV
{
	/// <summary>The columns of a CSV layout.</summary>
	public class DataFieldPool
	{
		private List<DataField> dataFields = new List<DataField>();

		public List<DataField> DataFields
		{
			get { return dataFields; }
			set { dataFields = value ?? new List<DataField>(); }
		}

		public void AddDataField(DataField dataField)
		{
			// DataField does not override Equals, so this check only rejects the same instance.
			if (dataField != null && !dataFields.Contains(dataField))
				dataFields.Add(dataField);
		}

		public void Clear()
		{
			dataFields.Clear();
		}

		public DataField GetDataField(Guid guid)
		{
			return dataFields.Find(f => f.Guid == guid);
		}

		/// <summary>The field of column number columnNo (1-based), or null.</summary>
		public DataField GetDataFieldByColumnNo(int columnNo)
		{
			return dataFields.Find(f => f.Id == columnNo);
		}
	}
}
