using System.Windows.Forms;
using FIBUGUI.UserControls;

namespace FIBUGUI.GUI.Export.Swift
{
	/// <summary>
	/// The client's bank account balances (AccountBalancePool), as the data exchange window shows them.
	/// </summary>
	public class SwiftBalancesForm : Form
	{
		private readonly AccountSumControl accountSumControl = new AccountSumControl { Dock = DockStyle.Fill };

		public SwiftBalancesForm()
		{
			Text = "Balances";
			ClientSize = new System.Drawing.Size(640, 320);
			Button closeButton = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
			closeButton.Click += (sender, e) => Close();
			Controls.Add(accountSumControl);
			Controls.Add(closeButton);
			CancelButton = closeButton;
		}
	}
}
