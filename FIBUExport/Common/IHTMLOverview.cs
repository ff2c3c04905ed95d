namespace FIBUExport.Common
{
	/// <summary>
	/// An object that can describe itself as an HTML page (configuration tree preview).
	/// </summary>
	public interface IHTMLOverview
	{
		string GetHTMLOverview();
	}
}
