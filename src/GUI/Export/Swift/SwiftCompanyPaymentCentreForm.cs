using System.Drawing;
using System.Windows.Forms;

namespace FIBUGUI.GUI.Export.Swift
{
    /// <summary>
    /// Dialog behind the Abacus "edit CPC" button of the settings. Nothing in the program says
    /// what a company payment centre holds, so the dialog has no fields yet; it only closes.
    /// </summary>
    public class SwiftCompanyPaymentCentreForm : Form
    {
        public SwiftCompanyPaymentCentreForm()
        {
            Size = new Size(360, 160);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = okButton;
        }
    }
}
