using System;
using System.Globalization;
using System.Windows.Forms;
using FIBUExport.Transformation.Export;
using FIBUExport.Transformation.Import;

namespace FIBUGUI.GUI.Export.Swift
{
	/// <summary>
	/// Adds an open item (document) to a debitor payment: number, customer, currency, open amount and
	/// deadline. OK appends it to the payment's Documents; the review grid shows it through the
	/// linked export.
	/// </summary>
	public class SwiftAddDocumentForm : Form
	{
		private readonly Payment payment;
		private readonly TextBox numberTextBox = new TextBox();
		private readonly TextBox customerTextBox = new TextBox();
		private readonly TextBox currencyTextBox = new TextBox();
		private readonly TextBox opAmountTextBox = new TextBox();
		private readonly DateTimePicker deadlinePicker = new DateTimePicker { Format = DateTimePickerFormat.Short };

		public SwiftAddDocumentForm(ILinkedDebitorExport export, ref Payment payment)
		{
			this.payment = payment;
			SwiftPayment swiftPayment = payment as SwiftPayment;
			if (swiftPayment != null && swiftPayment.SwiftBooking != null)
			{
				currencyTextBox.Text = swiftPayment.SwiftBooking.Currency;
				opAmountTextBox.Text = swiftPayment.SwiftBooking.DecimalAmount.ToString("0.00", CultureInfo.InvariantCulture);
			}
			Text = "Document";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(320, 200);

			TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
			AddRow(table, "Number", numberTextBox);
			AddRow(table, "Customer", customerTextBox);
			AddRow(table, "Currency", currencyTextBox);
			AddRow(table, "Amount", opAmountTextBox);
			AddRow(table, "Deadline", deadlinePicker);
			Button okButton = new Button { Text = "OK" };
			Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			okButton.Click += okButton_Click;
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.Add(cancelButton);
			buttons.Controls.Add(okButton);
			Controls.Add(table);
			Controls.Add(buttons);
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		private static void AddRow(TableLayoutPanel table, string label, Control control)
		{
			control.Dock = DockStyle.Fill;
			table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
			table.Controls.Add(control);
		}

		/// <summary>Only a document with a number and an amount is added.</summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			decimal amount;
			if (numberTextBox.Text.Trim().Length == 0
				|| !decimal.TryParse(opAmountTextBox.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
			{
				return;
			}
			payment.Documents.Add(new PaymentDocument
			{
				Number = numberTextBox.Text.Trim(),
				Customer = customerTextBox.Text.Trim(),
				Currency = currencyTextBox.Text.Trim(),
				OpAmount = amount,
				DocumentDate = DateTime.Today,
				DeadlineDate = deadlinePicker.Value.Date
			});
			DialogResult = DialogResult.OK;
		}
	}
}
