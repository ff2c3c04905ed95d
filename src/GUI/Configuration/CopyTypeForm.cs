/*
 * A dialog that maps three radio buttons to CopyType.COMPLETE, REFERENCE and PARENT, which the
 * caller reads through CopyType after it closes.
 */
namespace FIBUGUI.GUI.Configuration
{
    using FIBUExport.Configuration;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class CopyTypeForm : Form
    {
        /// <summary>
        /// The designer checks the complete button before the handler is attached, so this holds
        /// default(CopyType) until the choice changes.
        /// </summary>
        private CopyType copyType;

        public CopyTypeForm()
        {
            this.InitializeComponent();
            this.labelHeader.Text = base.Text;
            this.labelHeader.Location = new Point(base.Width - this.labelHeader.Width - 6, this.labelHeader.Location.Y - 3);
        }

        public CopyType CopyType
        {
            get
            {
                return this.copyType;
            }
        }

        private void copyTypeChanged(object sender, EventArgs e)
        {
            if (this.completeRadioButton.Checked)
            {
                this.copyType = CopyType.COMPLETE;
            }
            else if (this.referenceRadioButton.Checked)
            {
                this.copyType = CopyType.REFERENCE;
            }
            else if (this.parentRadioButton.Checked)
            {
                this.copyType = CopyType.PARENT;
            }
        }
    }
}
