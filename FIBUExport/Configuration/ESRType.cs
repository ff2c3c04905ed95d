namespace FIBUExport.Configuration
{
	/// <summary>Layout of the ESR credit slip: ESR (one recipient) or ESR_Plus (recipient and beneficiary).</summary>
	public enum ESRType
	{
		ESR,
		ESR_Plus
	}
}
