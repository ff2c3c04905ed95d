// Stands in for the Gui.Wizard library: InfoPage, a banner panel drawing an image at the left, a title and a text.
namespace Gui.Wizard
{
	public class InfoPage : InfoContainer
	{
		private string pageText;

		public string PageText
		{
			get { return pageText; }
			set { pageText = value; Invalidate(); }
		}

		protected override string BodyText
		{
			get { return pageText; }
		}
	}
}
