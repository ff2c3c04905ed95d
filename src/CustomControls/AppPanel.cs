/*
 * A panel docked to the top that repaints in the header background and light text colours.
 */
using System.Windows.Forms;

using FIBUGUI.Classes;

namespace FIBUGUI.CustomControls
{
	/// <summary>
	/// Panel mit angepasstem Style
	/// </summary>
	public class AppPanel : Panel
	{
		// Constructors
		public AppPanel()
		{
            Dock = DockStyle.Top;
		}
        // Overrided Methods
        protected override void OnPaint( PaintEventArgs args )
        {
            base.OnPaint( args );
            ForeColor = AppColor.LightTextColor;
            BackColor = AppColor.HeaderBackColor;
        }
	}
}
