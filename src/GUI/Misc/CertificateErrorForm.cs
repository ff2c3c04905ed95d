using System.Drawing;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace FIBUGUI.GUI.Misc
{
	/// <summary>
	/// Shows why a server certificate was not accepted (the message, the certificate's subject,
	/// issuer and validity) and lets the user go on anyway (OK) or stop (Cancel).
	/// </summary>
	public class CertificateErrorForm : Form
	{
		public CertificateErrorForm(X509Certificate certificate, X509Chain chain, SslPolicyErrors errors, string message)
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(460, 230);
			Text = errors.ToString();
			string details = certificate == null || certificate.Handle == System.IntPtr.Zero ? string.Empty
				: certificate.Subject + "\r\n" + certificate.Issuer + "\r\n" + certificate.GetEffectiveDateString() + " - " + certificate.GetExpirationDateString();
			Controls.Add(new Label { Text = message, Location = new Point(12, 10), Size = new Size(436, 40) });
			Controls.Add(new TextBox { Text = details, Multiline = true, ReadOnly = true, Location = new Point(12, 55), Size = new Size(436, 125) });
			Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(285, 195) };
			Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(370, 195) };
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}
	}
}
