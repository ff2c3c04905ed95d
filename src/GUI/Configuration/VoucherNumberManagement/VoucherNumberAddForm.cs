/*
 * Lets the user enter a name, start value and current value for a VoucherNumber, checking the
 * fields again on each change to the description or start value. OK is enabled only when the
 * description is not blank and both values hold exactly one run of digits. The passed object is
 * only read; after OK the caller reads the trimmed entries and the reset flag through the
 * properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FIBUExport.Configuration.VoucherNumberFolder;
using System.Text.RegularExpressions;

namespace FIBUGUI.GUI.Configuration.VoucherNumberManagement
{
	public partial class VoucherNumberAddForm : Form
	{
		VoucherNumber voucherNumber;
		/// <summary>
		/// Set by the reset button and never cleared inside this form, so it stays true once that
		/// button is pressed.
		/// </summary>
		bool isReset;
		
		public VoucherNumberAddForm(VoucherNumber voucherNumber)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			this.voucherNumber = voucherNumber;
			
			descriptionTextBox.Text = this.voucherNumber.Name;
			
			startValueTextBox.Text = this.voucherNumber.StartValue.ToString();
			
			// This must follow the start value line: if that assignment raises TextChanged, the
			// handler copies the start value over the current value, and this line then puts the
			// stored current value back.
			currentValueTextBox.Text = this.voucherNumber.CurrentValue.ToString();
			
			labelHeader.Text = this.Text;
			labelHeader.Location = new Point(this.Width - labelHeader.Width - 4, labelHeader.Location.Y - 3);
		}
		
		void TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{

		}
		
		void TextBox_TextChanged(object sender, EventArgs e)
		{
			bool validValue = true;
			
			// Only a new start value is carried into the current value; editing the description keeps it.
			if (sender == startValueTextBox)
				currentValueTextBox.Text = startValueTextBox.Text;
			
			if (descriptionTextBox.Text.Trim() == "")
			{
				validValue = false;
				descriptionTextBox.BackColor = Color.MistyRose;
			}
			else
			{
				descriptionTextBox.BackColor = SystemColors.Window;
			}
			
			if (!IsNumeric(startValueTextBox.Text))
			{
				validValue = false;
				startValueTextBox.BackColor = Color.MistyRose;
			}
			else
			{
				startValueTextBox.BackColor = SystemColors.Window;
			}
			
			if (!IsNumeric(currentValueTextBox.Text))
			{
				validValue = false;
				currentValueTextBox.BackColor = Color.MistyRose;
			}
			else
			{
				currentValueTextBox.BackColor = SystemColors.Window;			
			}
			
			okButton.Enabled = validValue;
		}
		
		private bool IsNumeric(string value)
		{
			// True only for exactly one run of digits: "120" gives one match, "1 20" gives two and
			// "" gives none, so the last two fail.
			return Regex.Matches(value, @"\d+").Count == 1;
		}
		
		void resetButton_Click(object sender, EventArgs e)
		{
			currentValueTextBox.Text = startValueTextBox.Text;
			isReset = true;
		}
		
		public string VoucherNumberName
		{
			get { return descriptionTextBox.Text.Trim(); }
		}
		
		public string StartValue
		{
			get { return startValueTextBox.Text.Trim(); }
		}
		
		public string CurrentValue
		{
			get { return currentValueTextBox.Text.Trim(); }
		}
		
		public bool IsReset
		{
			get { return isReset; }
		}
	}
}
