namespace FIBUExport.Transformation.Export
{
	/// <summary>
	/// How an export format carries VAT: not at all, as the VAT code only, or as code and VAT account.
	/// </summary>
	public enum VATSupportType
	{
		None,
		Code,
		CodeAndAccount
	}
}
