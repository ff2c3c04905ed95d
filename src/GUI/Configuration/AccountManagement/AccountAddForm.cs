/*
 * Fills the Account passed in by the caller from user input and adds it to the shared account
 * structure. The form can also add more accounts through a Save-and-new button without closing.
 * Every text change in the number or description box runs Validation, which colours empty or
 * conflicting fields and sets isEdit when the typed number belongs to the current account. A save
 * copies the text boxes and combo selections into the current Account and calls addAccount unless
 * isEdit is set. After any Save-and-new, closing the form reports OK.
 */
using System;
using System.Windows.Forms;

using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;

namespace FIBUGUI.GUI.Configuration.AccountManagement
{
	public class AccountAddForm : Form
	{
		/// <summary>
		/// Account that the next save writes into: first the constructor argument, then, after the
		/// first Save-and-new, a fresh Account for each new number.
		/// </summary>
		private Account account = null;
		/// <summary>
		/// Reset and recomputed by every Validation call; true only when the typed number resolves
		/// to an account with the same Id as account.
		/// </summary>
		private bool isEdit = false;
		/// <summary>
		/// Set after the first Save-and-new; it makes later saves of new numbers use fresh Account
		/// objects and makes closing the form report OK.
		/// </summary>
		private bool newAccountAdded = false;

		private System.ComponentModel.IContainer components;
		private TextBox descriptionTextBox;
		private TextBox accountNumberTextBox;
		private Label accountTypeLabel;
		private Label currencyLabel;
		private Label descriptionLabel;
		private Label accountNumberLabel;
		private CustomControls.AppPanel panelHeader;
		private CustomControls.AppLabel labelHeader;
		private Janus.Windows.EditControls.UIComboBox currencyComboBox;
		private Janus.Windows.EditControls.UIComboBox accountTypeComboBox;
		private CustomControls.AppButton okButton;
		private CustomControls.AppButton cancelButton;
		private CustomControls.AppButton okNewButton;

		public AccountAddForm(Account account)
		{
			InitializeComponent();
			// A null account throws here, before the header label is set up.
			if (account != null)
			{
				this.account = account;
			}
			else
			{
				throw new Exception("Account object is null");
			}

			this.labelHeader.Text = this.Text;
			// Right-aligns the header label 6 pixels from the form edge and lifts it 3 pixels; a
			// form 400 wide with a label 120 wide gives x = 274.
			this.labelHeader.Location = new System.Drawing.Point(this.Width - this.labelHeader.Width - 6, this.labelHeader.Location.Y - 3);
		}
		
		private void AccountAddForm_Load(object sender, EventArgs e)
		{
			// The combos are filled before anything else so their selection follows the account.
			// An unchanged empty text raises no TextChanged, so Validation is called explicitly.
			this.LoadCurrencyComboBox();
			this.LoadAccountTypeComboBox();

			this.accountNumberTextBox.Text = account.AccountNo;
			this.descriptionTextBox.Text = account.Description;

			this.Validation();
		}
		
		private void LoadCurrencyComboBox()
		{
			// Stays 0 when no code equals the account's currency, so the first code is selected.
			int selectedIndex = 0;

			this.currencyComboBox.Items.Clear();
			foreach (string currency in FibuSyncConfiguration.Instance.CurrencyPool.getCurrencyCodes())
			{
				if (account.Currency == currency)
				{
					// The count before Add is the index this item is about to get; codes CHF, EUR,
					// USD with currency EUR give index 1.
					selectedIndex = this.currencyComboBox.Items.Count;
				}
				this.currencyComboBox.Items.Add(currency);
			}
			this.currencyComboBox.SelectedIndex = selectedIndex;
		}
		
		private void LoadAccountTypeComboBox()
		{
			int selectedIndex = 0;

			this.accountTypeComboBox.Items.Clear();
			foreach (AccountType accountType in Enum.GetValues(typeof(AccountType)))
			{
				if (account.AccountType == accountType)
				{
					selectedIndex = this.accountTypeComboBox.Items.Count;
				}
				// Shows the localized text but stores the enum value itself, which the AccountType
				// property casts back from SelectedValue.
				this.accountTypeComboBox.Items.Add(FIBUExport.Resources.Resource.GetEnumString(accountType), accountType);
			}
			this.accountTypeComboBox.SelectedIndex = selectedIndex;
		}
		
		private void Validation(object sender, EventArgs e)
		{
			this.Validation();
		}
		
		private void Validation()
		{
			bool enabled = true;

			this.isEdit = false;

			// Emptiness is judged on the trimmed text, but the lookup below uses the text as
			// typed.
			if (this.accountNumberTextBox.Text.Trim().Length > 0)
			{
				Account account = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(this.accountNumberTextBox.Text);

				if (account != null)
				{ 
					if (this.account != null)
					{
						// A number owned by another account (different Id) is a conflict; the same
						// Id means this account's own number was kept or retyped.
						if (!this.account.Id.Equals(account.Id))
						{
							this.accountNumberTextBox.BackColor = System.Drawing.Color.MistyRose;
							enabled = false;
						}
						else
						{
							this.isEdit = true;
							this.accountNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
						}
					}
					else 
					{
						this.accountNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
					}
				}
				else
				{ 
					this.accountNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
				}
			}
			else
			{
				this.accountNumberTextBox.BackColor = System.Drawing.Color.MistyRose;
				enabled = false;
			}
			
			if (this.descriptionTextBox.Text.Trim().Length > 0)
			{
				this.descriptionTextBox.BackColor = System.Drawing.SystemColors.Window;
			}
			else
			{
				enabled = false;
				this.descriptionTextBox.BackColor = System.Drawing.Color.MistyRose;
			}

			// OK needs a non-empty, non-conflicting number and a non-empty description.
			this.okButton.Enabled = enabled;
			this.okNewButton.Enabled = enabled && !isEdit;  //Not allowed to add twice
		}
		
		public String AccountNumber
		{
			get
			{
				return accountNumberTextBox.Text;
			}
		}
		
		public string AccountDescription
		{
			get
			{
				return descriptionTextBox.Text;
			}
		}
		
		public string AccountCurrency
		{
			get
			{
				return currencyComboBox.SelectedValue as string;
			}
		}

		public AccountType AccountType
		{
			get
			{
				return (AccountType)accountTypeComboBox.SelectedValue;
			}
		}
		
		private void saveAccount()
		{
			// After the first Save-and-new, each further save of a new number gets a fresh Account,
			// so the one already added is not overwritten; retyping its number updates it instead.
			if (this.newAccountAdded && !this.isEdit)
			{
				this.account = new Account();
			}
			this.account.AccountNo = this.AccountNumber;
			this.account.Description = this.AccountDescription;
			this.account.Currency = this.AccountCurrency;
			this.account.AccountType = this.AccountType;
			// With isEdit set, an account with this Id is already in the structure, so it is only
			// updated, not added again.
			if (!isEdit)
			{
				FibuSyncConfiguration.Instance.AccountStructure.addAccount(account);
			}
		}

		/// <summary>
		/// okButton carries DialogResult.OK, so the form closes once this handler returns.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			saveAccount();
		}

		private void okNewButton_Click(object sender, EventArgs e)
		{
			saveAccount();

			// Clearing both boxes makes Validation disable both buttons until a new number and
			// description are typed. newAccountAdded is set after the save, so the first
			// Save-and-new still writes into the constructor's account.
			this.accountNumberTextBox.Text = String.Empty;
			this.descriptionTextBox.Text = String.Empty;
			this.Validation();
			this.accountNumberTextBox.Focus();
			this.newAccountAdded = true;
		}


		private void descriptionTextBox_Leave(object sender, EventArgs e)
		{
			// After a Save-and-new, leaving the description box while Save-and-new is enabled
			// moves focus to that button.
			if (this.newAccountAdded && this.okNewButton.Enabled)
			{
				this.okNewButton.Focus();
			}
		}

		private void AccountAddForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Accounts added by Save-and-new are already in the structure, so even Cancel or
			// closing the window reports OK to the caller.
			if (this.newAccountAdded)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountAddForm));
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.accountNumberTextBox = new System.Windows.Forms.TextBox();
            this.accountTypeLabel = new System.Windows.Forms.Label();
            this.currencyLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.accountNumberLabel = new System.Windows.Forms.Label();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.currencyComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.accountTypeComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.okNewButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.AccessibleDescription = null;
            this.descriptionTextBox.AccessibleName = null;
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.BackgroundImage = null;
            this.descriptionTextBox.Font = null;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.Validation);
            this.descriptionTextBox.Leave += new System.EventHandler(this.descriptionTextBox_Leave);
            // 
            // accountNumberTextBox
            // 
            this.accountNumberTextBox.AccessibleDescription = null;
            this.accountNumberTextBox.AccessibleName = null;
            resources.ApplyResources(this.accountNumberTextBox, "accountNumberTextBox");
            this.accountNumberTextBox.BackgroundImage = null;
            this.accountNumberTextBox.Font = null;
            this.accountNumberTextBox.Name = "accountNumberTextBox";
            this.accountNumberTextBox.TextChanged += new System.EventHandler(this.Validation);
            // 
            // accountTypeLabel
            // 
            this.accountTypeLabel.AccessibleDescription = null;
            this.accountTypeLabel.AccessibleName = null;
            resources.ApplyResources(this.accountTypeLabel, "accountTypeLabel");
            this.accountTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.accountTypeLabel.Font = null;
            this.accountTypeLabel.Name = "accountTypeLabel";
            // 
            // currencyLabel
            // 
            this.currencyLabel.AccessibleDescription = null;
            this.currencyLabel.AccessibleName = null;
            resources.ApplyResources(this.currencyLabel, "currencyLabel");
            this.currencyLabel.BackColor = System.Drawing.Color.Transparent;
            this.currencyLabel.Font = null;
            this.currencyLabel.Name = "currencyLabel";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AccessibleDescription = null;
            this.descriptionLabel.AccessibleName = null;
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Font = null;
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // accountNumberLabel
            // 
            this.accountNumberLabel.AccessibleDescription = null;
            this.accountNumberLabel.AccessibleName = null;
            resources.ApplyResources(this.accountNumberLabel, "accountNumberLabel");
            this.accountNumberLabel.BackColor = System.Drawing.Color.Transparent;
            this.accountNumberLabel.Font = null;
            this.accountNumberLabel.Name = "accountNumberLabel";
            // 
            // panelHeader
            // 
            this.panelHeader.AccessibleDescription = null;
            this.panelHeader.AccessibleName = null;
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.BackColor = global::FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panelHeader.BackgroundImage = null;
            this.panelHeader.Controls.Add(this.labelHeader);
            this.panelHeader.Font = null;
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            this.labelHeader.AccessibleDescription = null;
            this.labelHeader.AccessibleName = null;
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = global::FIBUGUI.Classes.AppColor.LightTextColor;
            this.labelHeader.Name = "labelHeader";
            // 
            // currencyComboBox
            // 
            this.currencyComboBox.AccessibleDescription = null;
            this.currencyComboBox.AccessibleName = null;
            resources.ApplyResources(this.currencyComboBox, "currencyComboBox");
            this.currencyComboBox.BackgroundImage = null;
            this.currencyComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.currencyComboBox.Font = null;
            this.currencyComboBox.ImageList = null;
            this.currencyComboBox.Name = "currencyComboBox";
            // 
            // accountTypeComboBox
            // 
            this.accountTypeComboBox.AccessibleDescription = null;
            this.accountTypeComboBox.AccessibleName = null;
            resources.ApplyResources(this.accountTypeComboBox, "accountTypeComboBox");
            this.accountTypeComboBox.BackgroundImage = null;
            this.accountTypeComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.accountTypeComboBox.Font = null;
            this.accountTypeComboBox.ImageList = null;
            this.accountTypeComboBox.Name = "accountTypeComboBox";
            // 
            // okButton
            // 
            this.okButton.AccessibleDescription = null;
            this.okButton.AccessibleName = null;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackgroundImage = null;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderColor = global::FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.okButton.FlatAppearance.MouseOverBackColor = global::FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.okButton.Font = null;
            this.okButton.Image = global::FIBUGUI.Properties.Resources.check2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackgroundImage = null;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = global::FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.cancelButton.FlatAppearance.MouseOverBackColor = global::FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.cancelButton.Font = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okNewButton
            // 
            this.okNewButton.AccessibleDescription = null;
            this.okNewButton.AccessibleName = null;
            resources.ApplyResources(this.okNewButton, "okNewButton");
            this.okNewButton.BackgroundImage = null;
            this.okNewButton.FlatAppearance.BorderColor = global::FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.okNewButton.FlatAppearance.MouseOverBackColor = global::FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.okNewButton.Font = null;
            this.okNewButton.Image = global::FIBUGUI.Properties.Resources.add2;
            this.okNewButton.Name = "okNewButton";
            this.okNewButton.UseVisualStyleBackColor = true;
            this.okNewButton.Click += new System.EventHandler(this.okNewButton_Click);
            // 
            // AccountAddForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage1;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.okNewButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.accountTypeComboBox);
            this.Controls.Add(this.currencyComboBox);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.accountNumberTextBox);
            this.Controls.Add(this.accountTypeLabel);
            this.Controls.Add(this.currencyLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.accountNumberLabel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountAddForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AccountAddForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AccountAddForm_FormClosing);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
