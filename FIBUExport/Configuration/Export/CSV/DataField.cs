using System;
using System.Xml.Serialization;
using FIBUExport.Configuration.DataType;

namespace FIBUExport.Configuration.Export.CSV
{
	/// <summary>
	/// A column of a CSV layout: its column number (Id, 1-based), Alias, data type and the pattern the
	/// values are read with. Rules refer to it by Guid.
	/// </summary>
	public class DataField
	{
		public DataField()
		{
			Guid = Guid.NewGuid();
			Alias = string.Empty;
			Pattern = string.Empty;
		}

		public DataField(DataTypeStrategy dataTypeStrategy, Guid guid) : this()
		{
			Guid = guid;
			if (dataTypeStrategy != null)
				DataTypeGuid = dataTypeStrategy.Guid;
		}

		public Guid Guid { get; set; }

		/// <summary>Column number, 1 = first column.</summary>
		public int Id { get; set; }

		public string Alias { get; set; }

		public string Pattern { get; set; }

		public Guid DataTypeGuid { get; set; }

		[XmlIgnore]
		public DataTypeStrategy DataTypeStrategy
		{
			get { return DataTypeHelper.Instance.GetDataTypeInstance(DataTypeGuid); }
		}

		public override string ToString()
		{
			return Alias;
		}
	}
}
