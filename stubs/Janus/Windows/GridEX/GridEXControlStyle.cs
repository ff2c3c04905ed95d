// Stands in for the Janus.Windows.GridEX library: the look of the grid's buttons.
namespace Janus.Windows.GridEX
{
	public class GridEXControlStyle
	{
		public ButtonAppearance ButtonAppearance { get; set; }
	}
}
