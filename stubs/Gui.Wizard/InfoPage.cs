// Stands in for the Gui.Wizard library: InfoPage, a banner panel drawing an image at the left, a title and a text.
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
	public class InfoPage : UserControl
	{
		private Image image;
		private string pageTitle;
		private string pageText;

		public InfoPage()
		{
			Dock = DockStyle.Fill;
			BackColor = Color.White;
			ResizeRedraw = true;
		}

		public Image Image
		{
			get { return image; }
			set { image = value; Invalidate(); }
		}

		public string PageTitle
		{
			get { return pageTitle; }
			set { pageTitle = value; Invalidate(); }
		}

		public string PageText
		{
			get { return pageText; }
			set { pageText = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int left = 8;
			if (image != null)
			{
				e.Graphics.DrawImage(image, 0, 0, image.Width, Height);
				left = image.Width + 8;
			}
			using (var titleFont = new Font(Font.FontFamily, Font.Size + 4, FontStyle.Bold))
			{
				e.Graphics.DrawString(pageTitle, titleFont, Brushes.Black, new RectangleF(left, 8, Width - left - 8, titleFont.Height * 2));
				e.Graphics.DrawString(pageText, Font, Brushes.Black, new RectangleF(left, 8 + titleFont.Height * 2, Width - left - 8, Height));
			}
		}
	}
}
