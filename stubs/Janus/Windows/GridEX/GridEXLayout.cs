// Stands in for the Janus.Windows.GridEX library: a grid layout; LayoutString holds the column list as XML.
namespace Janus.Windows.GridEX
{
	public class GridEXLayout
	{
		public string LayoutString { get; set; }
	}
}
