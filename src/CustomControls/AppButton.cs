/*
 * A button drawn flat that takes its border and mouse-over colors from AppColor, applying them
 * again on each paint.
 */
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

using FIBUGUI.Classes;

namespace FIBUGUI.CustomControls
{
    public class AppButton : Button
    {
        public AppButton()
            : base()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.UseVisualStyleBackColor = true;
        }

        protected override void OnPaint(PaintEventArgs args)
        {
            // The base draws first with the colors already set, so a change in AppColor shows only
            // from the following paint.
            base.OnPaint(args);             
            
            this.FlatAppearance.BorderColor = AppColor.ButtonBorderColor;
            this.FlatAppearance.MouseOverBackColor = AppColor.MouseOverBackColor;
        }
    }
}
