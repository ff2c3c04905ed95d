// Stands in for the Janus.Windows.Ribbon library: the ribbon's help button settings.
namespace Janus.Windows.Ribbon
{
	public class RibbonHelpButton
	{
		public string Key { get; set; }

		public bool Visible { get; set; }
	}
}
