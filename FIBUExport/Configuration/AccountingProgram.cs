using System.Collections.Generic;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// An accounting program the client books into, with the export formats (Export.Guid) it reads.
	/// </summary>
	public class AccountingProgram
	{
		public AccountingProgram()
		{
			ExportGuids = new List<string>();
		}

		public AccountingProgram(string id, string name, params string[] exportGuids)
		{
			Id = id;
			Name = name;
			ExportGuids = new List<string>(exportGuids);
		}

		/// <summary>Stored in Settings.AccountingProgram.</summary>
		public string Id { get; set; }

		public string Name { get; set; }

		public List<string> ExportGuids { get; set; }

		public override string ToString()
		{
			return Name;
		}

		public override bool Equals(object obj)
		{
			AccountingProgram other = obj as AccountingProgram;
			return other != null && other.Id == Id;
		}

		public override int GetHashCode()
		{
			return Id == null ? 0 : Id.GetHashCode();
		}
	}
}
