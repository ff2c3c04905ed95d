namespace FIBUExport.Configuration.OrganizationFolder
{
	/// <summary>A card terminal of a branch, identified by TerminalId.</summary>
	public class CPTerminal
	{
		public CPTerminal()
		{
			TerminalId = "";
			CPState = CPState.NEW;
		}

		public string TerminalId { get; set; }

		public CPState CPState { get; set; }

		public override string ToString()
		{
			return TerminalId;
		}
	}
}
