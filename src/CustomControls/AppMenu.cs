/*
 * Menu strip and menu items with the configured header styling. A top-level item shows light text,
 * switches to the system text colour while its dropdown is open, and returns to light when it
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FIBUGUI.Classes;

namespace FIBUGUI.CustomControls
{
    /// <summary>
    /// Menu mit angepasstem Style
    /// </summary>
    public class AppMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// Ensures paint applies the light colour only once, so later paints cannot overwrite the
        /// dark colour set while a dropdown is open.
        /// </summary>
        bool initDone = false;
        // Constructors
        public AppMenuItem()
        {
            DropDownOpened += new EventHandler( this.toolStripMenuItem_DropDownOpened );
            DropDownClosed += new EventHandler( this.toolStripMenuItem_DropDownClosed );
        }
        // Methods
        protected override void OnPaint( PaintEventArgs args )
        {
            base.OnPaint( args );
            // Only items sitting directly on a MenuStrip get the light colour; items inside
            // dropdowns keep the default.
            if( Parent is MenuStrip && !initDone )
            {
                ForeColor = AppColor.LightTextColor;
                initDone = true;
            }
        }
        private void toolStripMenuItem_DropDownOpened( object sender, EventArgs e )
        {
            ForeColor = SystemColors.ControlText;
        }
        private void toolStripMenuItem_DropDownClosed( object sender, EventArgs e )
        {
            ForeColor = AppColor.LightTextColor;
        }
    }

    public class AppMenu : MenuStrip
    {
        public AppMenu()
        {
        }
        protected override void OnPaint( PaintEventArgs args )
        {
            base.OnPaint( args );
            // Sets the strip background to the main header colour on each paint.
            BackColor = AppColor.HeaderBackColor; 
        }
    }
}
