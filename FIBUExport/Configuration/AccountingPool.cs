using System;
using System.Collections.Generic;
using System.Linq;
using FIBUExport.Transformation.Export;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// The accounting programs the program can export to. "Generic" reads every format.
	/// </summary>
	public class AccountingPool
	{
		public const string GENERIC = "Generic";

		public AccountingPool()
		{
			AccountingPrograms = new List<AccountingProgram>
			{
				new AccountingProgram(GENERIC, GENERIC, ExportHelper.Instance.getVisibleExportImplementations().Select(x => x.Guid).ToArray())
			};
		}

		public List<AccountingProgram> AccountingPrograms { get; set; }

		/// <summary>
		/// The program with this id; the first program when none has it.
		/// </summary>
		public AccountingProgram GetAccountingProgram(string id)
		{
			return AccountingPrograms.FirstOrDefault(x => x.Id == id) ?? AccountingPrograms.FirstOrDefault();
		}

		/// <summary>
		/// The export formats the program reads (none for null).
		/// </summary>
		public List<FIBUExport.Transformation.Export.Export> GetExportsByAccountingProgram(AccountingProgram program)
		{
			if (program == null)
			{
				return new List<FIBUExport.Transformation.Export.Export>();
			}
			return ExportHelper.Instance.getVisibleExportImplementations()
				.Where(x => program.ExportGuids.Any(g => string.Equals(g, x.Guid, StringComparison.OrdinalIgnoreCase)))
				.ToList();
		}
	}
}
