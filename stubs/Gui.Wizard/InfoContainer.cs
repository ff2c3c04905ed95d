// Stands in for the Gui.Wizard library: InfoContainer, a page header drawing a title with an image at the left.
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
	public class InfoContainer : UserControl
	{
		private Image image;
		private string pageTitle;

		public InfoContainer()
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
				e.Graphics.DrawString(BodyText, Font, Brushes.Black, new RectangleF(left, 8 + titleFont.Height * 2, Width - left - 8, Height));
			}
		}

		/// <summary>The text drawn below the title: none here, InfoPage's PageText.</summary>
		protected virtual string BodyText
		{
			get { return null; }
		}
	}
}
