/*
 * Sets or changes the password held by a PasswordProtector, and for a Connector can also switch
 * between its own password and the shared default protector in the connector settings. Initialize
 * picks new or edit mode and which fields show. ValidatePasswords runs on every text or checkbox
 * change and enables OK only while the entries pass. The FormClosing handler does the real work
 * after an OK close: it checks the current password, applies the change and cancels the close on
 * failure. NewUserPassword exposes the entered password afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Connectivity;
using FIBUGUI.Classes;
using FIBUGUI.CustomControls;
using FIBUExport.Resources;

namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
	public class ConnectorPwdChangeForm : Form
	{
		private Connector connector;
		private PasswordProtector protector;
		private bool IsNew;
		private IContainer components;
		private AppPanel panelHeader;
		private AppLabel labelHeader;
		private AppButton cancelButton;
		private AppButton okButton;
		private Label label15;
		private Label label12;
		private TextBox newPwd2TextBox;
		private Label currPwdLabel;
		private TextBox currentPwdTextBox;
		private Label label1;
		private TextBox newPwdTextBox;
		private Label invalidPwdlabel;
		private CheckBox individualPwdCheckBox;
		private string newUserPassword = string.Empty;
		private bool individualPwdAtStart = true;

		/// <summary>
		/// Edit mode is taken from whether the protector already has a password; no connector is
		/// stored by this constructor.
		/// </summary>
		public ConnectorPwdChangeForm(PasswordProtector pp)
		{
			Initialize(pp, pp.HasPassword);
		}
		/// <summary>
		/// The Connector is passed on as the PasswordProtector and kept for ChangePasswordLevel
		/// when the password level is switched.
		/// </summary>
		public ConnectorPwdChangeForm(Connector c, bool isEdit)
		{
			connector = c;
			Initialize(c, isEdit);
		}

		private void Initialize(PasswordProtector pp, bool isEdit)
		{
			InitializeComponent();
			if (!isEdit)
			{
				IsNew = true;
				Text = Resource.GetString("S849");
				currentPwdTextBox.Visible = false;
				currPwdLabel.Visible = false;
				individualPwdCheckBox.Visible = false;
			}
			else
			{
				// individualPwdAtStart records whether the protector had its own password when the
				// dialog opened; validation and closing both compare against it.
				individualPwdAtStart = pp.HasPassword;
				individualPwdCheckBox.Checked = individualPwdAtStart;
			}
			// The default settings protector always counts as having its own password, so the
			// checkbox is forced on and hidden.
			if (pp.Equals(FibuSyncConfiguration.Instance.Settings.ConnectorSettings))
			{
				individualPwdAtStart = true;
				individualPwdCheckBox.Checked = true;
				individualPwdCheckBox.Visible = false;
			}
			labelHeader.Text = Text;
			labelHeader.Location = new System.Drawing.Point(Width - labelHeader.Width - 3, labelHeader.Location.Y - 3);
			// Runs once here so that OK starts disabled and empty fields are highlighted before
			// any typing.
			ValidatePasswords(this, null);
			protector = pp;
		}

		/// <summary>
		/// ok gates the OK button, and cpc says whether new passwords are required; in new mode cpc
		/// stays true and the current field is ignored. All entries need at least 4 characters.
		/// </summary>
		private void ValidatePasswords(object sender, System.EventArgs e)
		{
			bool ok = true;			
			bool cpc = true;
			currentPwdTextBox.BackColor = SystemColors.Window;
			newPwdTextBox.BackColor = System.Drawing.SystemColors.Window;
			newPwd2TextBox.BackColor = System.Drawing.SystemColors.Window;
			currentPwdTextBox.Enabled = true;
			newPwdTextBox.Enabled = true;
			newPwd2TextBox.Enabled = true;
			if (!IsNew)
			{
				cpc = individualPwdCheckBox.Checked;
				// With no own password at start and the box still unchecked there is nothing to
				// change, so OK stays disabled.
				if (!individualPwdAtStart && !cpc)
				{
					currentPwdTextBox.Enabled = false;
					ok = false;
				}
				else if (currentPwdTextBox.Text.Length < 4)
				{
					ok = false;
					currentPwdTextBox.BackColor = Color.MistyRose;				
				}
				else invalidPwdlabel.Visible = false;
			}
			if (cpc)
			{
				if (newPwdTextBox.Text.Length < 4)
				{
					ok = false;
					newPwdTextBox.BackColor = Color.MistyRose;
				}
				if (newPwd2TextBox.Text.Length < 4)
				{
					ok = false;
					newPwd2TextBox.BackColor = Color.MistyRose;
				}
				else if (!newPwdTextBox.Text.Equals(newPwd2TextBox.Text))
				{
					ok = false;
					newPwd2TextBox.BackColor = Color.MistyRose;
				}
			}
			else
			{
				newPwdTextBox.Enabled = false;
				newPwd2TextBox.Enabled = false;
			}
			okButton.Enabled = ok;
		}

		private void newPwd2TextBox_Leave(object sender, System.EventArgs e)
		{
			if (newPwd2TextBox.Text.Length >= 4)
			{
				// Here the two new entries are compared with a message when focus leaves the second box.
				// ValidatePasswords checks a minimum of 4 characters and keeps OK disabled while they differ.
				if (!newPwdTextBox.Text.Equals(newPwd2TextBox.Text))
				{
					// Focus returns to the confirmation box, which is emptied before the error is
					// shown.
					newPwd2TextBox.Focus();
					newPwd2TextBox.Clear();
					MessageBox.Show(Resource.GetString("S810"), Resource.GetString("S263"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void ConnectorPwdChangeForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				if (IsNew) protector.SetPassword(newPwdTextBox.Text);						
				else
				{
					PasswordProtector def = FibuSyncConfiguration.Instance.Settings.ConnectorSettings;
					bool valid = false;
					// The current entry is checked against whichever protector held the password
					// at start: the connector's own or the default.
					if (individualPwdAtStart)
						valid = protector.ValidatePassword(currentPwdTextBox.Text);
					else
						valid = def.ValidatePassword(currentPwdTextBox.Text);
					if (!valid)
					{
						invalidPwdlabel.Visible = true;
						currentPwdTextBox.Clear();
						currentPwdTextBox.Focus();
						e.Cancel = true;
						return;
					}
					// own→own uses ChangePassword; default→own decodes the default with the
					// current entry and passes the result to ChangePasswordLevel(false);
					// own→default needs a default password, asks for it, then calls
					// ChangePasswordLevel(true); default→default changes nothing.
					if (individualPwdCheckBox.Checked)
					{
						if(individualPwdAtStart)
							protector.ChangePassword(currentPwdTextBox.Text, newPwdTextBox.Text);
						else
						{
							string dec = null;
							def.DecodePassword(currentPwdTextBox.Text, out dec);
							connector.ChangePasswordLevel(false, dec, newPwdTextBox.Text);
						}
					}
					else
					{
						if (individualPwdAtStart)
						{
							if (!def.HasPassword)
							{
								MessageBox.Show(Resource.GetString("S855"), Resource.GetString("S477"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								e.Cancel = true;
								return;
							}
							ConnectorPwdEntryForm cpef = new ConnectorPwdEntryForm();
							if (cpef.ShowDialog() == DialogResult.OK)
								connector.ChangePasswordLevel(true, cpef.Password, currentPwdTextBox.Text);
							else
							{
								e.Cancel = true;
								return;
							}
						}
					}					
				}
				// Reached only when nothing above cancelled the close.
				newUserPassword = newPwdTextBox.Text;
			}
		}

		public string NewUserPassword
		{
			get { return newUserPassword; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// OK is the AcceptButton with DialogResult OK, so Enter also closes through the
		/// FormClosing handler.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectorPwdChangeForm));
			panelHeader = new AppPanel();
			labelHeader = new AppLabel();
			cancelButton = new AppButton();
			okButton = new AppButton();
			label15 = new Label();
			label12 = new Label();
			newPwd2TextBox = new TextBox();
			currPwdLabel = new Label();
			currentPwdTextBox = new TextBox();
			label1 = new Label();
			newPwdTextBox = new TextBox();
			invalidPwdlabel = new Label();
			individualPwdCheckBox = new CheckBox();
			panelHeader.SuspendLayout();
			SuspendLayout();
			// 
			// panelHeader
			// 
			panelHeader.AccessibleDescription = null;
			panelHeader.AccessibleName = null;
			resources.ApplyResources(panelHeader, "panelHeader");
			panelHeader.BackColor = AppColor.HeaderBackColor;
			panelHeader.BackgroundImage = null;
			panelHeader.Controls.Add(labelHeader);
			panelHeader.Font = null;
			panelHeader.Name = "panelHeader";
			// 
			// labelHeader
			// 
			labelHeader.AccessibleDescription = null;
			labelHeader.AccessibleName = null;
			resources.ApplyResources(labelHeader, "labelHeader");
			labelHeader.BackColor = Color.Transparent;
			labelHeader.ForeColor = AppColor.LightTextColor;
			labelHeader.Name = "labelHeader";
			// 
			// cancelButton
			// 
			cancelButton.AccessibleDescription = null;
			cancelButton.AccessibleName = null;
			resources.ApplyResources(cancelButton, "cancelButton");
			cancelButton.BackgroundImage = null;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.FlatAppearance.BorderColor = AppColor.ButtonBorderColor;
			cancelButton.FlatAppearance.MouseOverBackColor = AppColor.MouseOverBackColor;
			cancelButton.Font = null;
			cancelButton.Name = "cancelButton";
			// 
			// okButton
			// 
			okButton.AccessibleDescription = null;
			okButton.AccessibleName = null;
			resources.ApplyResources(okButton, "okButton");
			okButton.BackgroundImage = null;
			okButton.DialogResult = DialogResult.OK;
			okButton.FlatAppearance.BorderColor = AppColor.ButtonBorderColor;
			okButton.FlatAppearance.MouseOverBackColor = AppColor.MouseOverBackColor;
			okButton.Font = null;
			okButton.Image = FIBUGUI.Properties.Resources.check2;
			okButton.Name = "okButton";
			// 
			// label15
			// 
			label15.AccessibleDescription = null;
			label15.AccessibleName = null;
			resources.ApplyResources(label15, "label15");
			label15.BackColor = Color.Transparent;
			label15.Font = null;
			label15.Name = "label15";
			// 
			// label12
			// 
			label12.AccessibleDescription = null;
			label12.AccessibleName = null;
			resources.ApplyResources(label12, "label12");
			label12.BackColor = Color.Transparent;
			label12.Font = null;
			label12.Name = "label12";
			// 
			// newPwd2TextBox
			// 
			newPwd2TextBox.AccessibleDescription = null;
			newPwd2TextBox.AccessibleName = null;
			resources.ApplyResources(newPwd2TextBox, "newPwd2TextBox");
			newPwd2TextBox.BackColor = SystemColors.Window;
			newPwd2TextBox.BackgroundImage = null;
			newPwd2TextBox.Font = null;
			newPwd2TextBox.Name = "newPwd2TextBox";
			newPwd2TextBox.UseSystemPasswordChar = true;
			newPwd2TextBox.TextChanged += new EventHandler(ValidatePasswords);
			newPwd2TextBox.Leave += new EventHandler(newPwd2TextBox_Leave);
			// 
			// currPwdLabel
			// 
			currPwdLabel.AccessibleDescription = null;
			currPwdLabel.AccessibleName = null;
			resources.ApplyResources(currPwdLabel, "currPwdLabel");
			currPwdLabel.BackColor = Color.Transparent;
			currPwdLabel.Font = null;
			currPwdLabel.Name = "currPwdLabel";
			// 
			// currentPwdTextBox
			// 
			currentPwdTextBox.AccessibleDescription = null;
			currentPwdTextBox.AccessibleName = null;
			resources.ApplyResources(currentPwdTextBox, "currentPwdTextBox");
			currentPwdTextBox.BackColor = SystemColors.Window;
			currentPwdTextBox.BackgroundImage = null;
			currentPwdTextBox.Font = null;
			currentPwdTextBox.Name = "currentPwdTextBox";
			currentPwdTextBox.UseSystemPasswordChar = true;
			currentPwdTextBox.TextChanged += new EventHandler(ValidatePasswords);
			// 
			// label1
			// 
			label1.AccessibleDescription = null;
			label1.AccessibleName = null;
			resources.ApplyResources(label1, "label1");
			label1.BackColor = Color.Transparent;
			label1.Font = null;
			label1.Name = "label1";
			// 
			// newPwdTextBox
			// 
			newPwdTextBox.AccessibleDescription = null;
			newPwdTextBox.AccessibleName = null;
			resources.ApplyResources(newPwdTextBox, "newPwdTextBox");
			newPwdTextBox.BackColor = SystemColors.Window;
			newPwdTextBox.BackgroundImage = null;
			newPwdTextBox.Font = null;
			newPwdTextBox.Name = "newPwdTextBox";
			newPwdTextBox.UseSystemPasswordChar = true;
			newPwdTextBox.TextChanged += new EventHandler(ValidatePasswords);
			// 
			// invalidPwdlabel
			// 
			invalidPwdlabel.AccessibleDescription = null;
			invalidPwdlabel.AccessibleName = null;
			resources.ApplyResources(invalidPwdlabel, "invalidPwdlabel");
			invalidPwdlabel.BackColor = Color.Transparent;
			invalidPwdlabel.ForeColor = Color.Red;
			invalidPwdlabel.Name = "invalidPwdlabel";
			// 
			// individualPwdCheckBox
			// 
			individualPwdCheckBox.AccessibleDescription = null;
			individualPwdCheckBox.AccessibleName = null;
			resources.ApplyResources(individualPwdCheckBox, "individualPwdCheckBox");
			individualPwdCheckBox.BackgroundImage = null;
			individualPwdCheckBox.Font = null;
			individualPwdCheckBox.Name = "individualPwdCheckBox";
			individualPwdCheckBox.UseVisualStyleBackColor = true;
			individualPwdCheckBox.CheckedChanged += new EventHandler(ValidatePasswords);
			// 
			// ConnectorPwdChangeForm
			// 
			AcceptButton = okButton;
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			BackgroundImage = FIBUGUI.Properties.Resources.BackgroundImage2;
			Controls.Add(individualPwdCheckBox);
			Controls.Add(invalidPwdlabel);
			Controls.Add(label1);
			Controls.Add(newPwdTextBox);
			Controls.Add(label15);
			Controls.Add(label12);
			Controls.Add(newPwd2TextBox);
			Controls.Add(currPwdLabel);
			Controls.Add(currentPwdTextBox);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(panelHeader);
			Font = null;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ConnectorPwdChangeForm";
			ShowInTaskbar = false;
			FormClosing += new FormClosingEventHandler(ConnectorPwdChangeForm_FormClosing);
			panelHeader.ResumeLayout(false);
			panelHeader.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
