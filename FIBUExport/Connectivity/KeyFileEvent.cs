namespace FIBUExport.Connectivity
{
	/// <summary>A key file was found (path); may come on another thread.</summary>
	public delegate void KeyFileEvent(string path);
}
