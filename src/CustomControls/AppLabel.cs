/*
 * A label that reapplies the configured light text colour on every paint.
 */
using System.Windows.Forms;

using FIBUGUI.Classes;

namespace FIBUGUI.CustomControls
{
	/// <summary>
	/// Label mit angepasstem Style
	/// </summary>
	public class AppLabel : Label
	{
        public AppLabel()
		{
		}
        protected override void OnPaint( PaintEventArgs args )
        {
            base.OnPaint( args );
            ForeColor = AppColor.LightTextColor;
        }
	}
}
