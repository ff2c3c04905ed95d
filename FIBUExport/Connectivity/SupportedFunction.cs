using System;

namespace FIBUExport.Connectivity
{
	/// <summary>What a connector can do with its bank.</summary>
	[Flags]
	public enum SupportedFunction
	{
		None = 0,
		ReceiveMt940 = 1,
		ReceiveEsr = 2,
		ReceiveEdoc = 4,
		Upload = 8
	}
}
