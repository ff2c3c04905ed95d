/*
 * A flat button whose border and hover colours are reapplied on each paint.
 */
using System.Drawing;
using System.Windows.Forms;
using FIBUGUI.Classes;

namespace FIBUGUI.CustomControls
{
	/// <summary>
	///  Button mit angepasstem Style
	/// </summary>
	public class AppMainButton : Button
	{
        public AppMainButton()
		{
            // FlatAppearance colours only take effect in Flat style.
            FlatStyle = FlatStyle.Flat;
		}
        protected override void OnPaint( PaintEventArgs args )
        {
            base.OnPaint( args );
            FlatAppearance.BorderColor = SystemColors.ControlDark;
            FlatAppearance.MouseOverBackColor = AppColor.MouseOverBackColor;
        }
	}
}
