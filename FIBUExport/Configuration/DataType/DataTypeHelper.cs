/*
 * Holds one shared instance of each known data type and looks them up by the Guid that stored
 * fields keep.
 */
using System;
using System.Collections.Generic;

namespace FIBUExport.Configuration.DataType
{
	/// <summary>The known data types.</summary>
	public class DataTypeHelper
	{
		private static readonly DataTypeHelper instance = new DataTypeHelper();

		/// <summary>
		/// The list's order is the order GetDataTypes yields, and each type exists only once here.
		/// </summary>
		private readonly List<DataTypeStrategy> dataTypes = new List<DataTypeStrategy>
		{
			new DataTypeText(), new DataTypeDate(), new DataTypeAmount(), new DataTypeNumeric()
		};

		public static DataTypeHelper Instance
		{
			get { return instance; }
		}

		public IEnumerable<DataTypeStrategy> GetDataTypes()
		{
			return dataTypes;
		}

		/// <summary>The data type with this Guid, or null.</summary>
		public DataTypeStrategy GetDataTypeInstance(Guid guid)
		{
			// Returns null for an unknown or empty Guid.
			return dataTypes.Find(d => d.Guid == guid);
		}
	}
}
