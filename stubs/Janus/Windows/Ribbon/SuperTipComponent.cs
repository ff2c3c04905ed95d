// Stands in for the Janus.Windows.Ribbon library: the ribbon's tool tip settings; AutoPopDelay applies to the item tool tips.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
	public class SuperTipComponent
	{
		public int AutoPopDelay { get; set; } = 5000;

		public Font Font { get; set; }

		public ImageList ImageList { get; set; }
	}
}
