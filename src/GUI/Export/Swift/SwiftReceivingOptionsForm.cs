using System;
using System.Windows.Forms;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Connectivity;

namespace FIBUGUI.GUI.Export.Swift
{
	/// <summary>
	/// The receiving options of a connector: the period of the statements to receive again (each end
	/// optional). OK hands them over in ReceiveParams.
	/// </summary>
	public class SwiftReceivingOptionsForm : Form
	{
		private readonly DateTimePicker fromPicker = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Dock = DockStyle.Top };
		private readonly DateTimePicker toPicker = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Dock = DockStyle.Top };

		public SwiftReceivingOptionsForm(Connector connector, ReceivingOptions options)
		{
			Text = connector.Name;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(300, 130);
			Padding = new Padding(8);
			fromPicker.Checked = options != null && options.From.HasValue;
			fromPicker.Value = options != null && options.From.HasValue ? options.From.Value : DateTime.Today;
			toPicker.Checked = options != null && options.To.HasValue;
			toPicker.Value = options != null && options.To.HasValue ? options.To.Value : DateTime.Today;
			Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.Add(cancelButton);
			buttons.Controls.Add(okButton);
			Controls.Add(toPicker);
			Controls.Add(new Label { Text = "To", Dock = DockStyle.Top, Height = 18 });
			Controls.Add(fromPicker);
			Controls.Add(new Label { Text = "From", Dock = DockStyle.Top, Height = 18 });
			Controls.Add(buttons);
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		/// <summary>The chosen period; null when neither end is set.</summary>
		public ReceivingOptions ReceiveParams
		{
			get
			{
				if (!fromPicker.Checked && !toPicker.Checked)
				{
					return null;
				}
				return new ReceivingOptions
				{
					From = fromPicker.Checked ? fromPicker.Value.Date : (DateTime?)null,
					To = toPicker.Checked ? toPicker.Value.Date : (DateTime?)null
				};
			}
		}
	}
}
