namespace FIBUExport.Configuration.VATCodeFolder
{
	/// <summary>Whether a VAT code books input tax (on purchases) or output tax (on sales).</summary>
	public enum VATType
	{
		InputTax,
		OutputTax
	}
}
