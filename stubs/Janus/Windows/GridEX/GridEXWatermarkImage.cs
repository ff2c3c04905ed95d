// Stands in for the Janus.Windows.GridEX library: the grid's watermark settings (kept, not drawn).
using System.Drawing;

namespace Janus.Windows.GridEX
{
	public class GridEXWatermarkImage
	{
		public Image Image { get; set; }

		public int Alpha { get; set; }

		public Size Size { get; set; }

		public WashMode WashMode { get; set; }
	}
}
