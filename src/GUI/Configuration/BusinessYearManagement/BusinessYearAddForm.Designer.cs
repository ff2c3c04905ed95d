namespace FIBUGUI.GUI.Configuration.BusinessYearManagement
{
	partial class BusinessYearAddForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusinessYearAddForm));
			this.endCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.startCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.identifierTextBox = new System.Windows.Forms.TextBox();
			this.cancelButton = new FIBUGUI.CustomControls.AppButton();
			this.identifierLabel = new System.Windows.Forms.Label();
			this.endDateLabel = new System.Windows.Forms.Label();
			this.startDateLabel = new System.Windows.Forms.Label();
			this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
			this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
			this.okButton = new FIBUGUI.CustomControls.AppButton();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// endCalendarCombo
			// 
			this.endCalendarCombo.AccessibleDescription = null;
			this.endCalendarCombo.AccessibleName = null;
			resources.ApplyResources(this.endCalendarCombo, "endCalendarCombo");
			this.endCalendarCombo.BackgroundImage = null;
			this.endCalendarCombo.DropDownCalendar.AccessibleDescription = null;
			this.endCalendarCombo.DropDownCalendar.AccessibleName = null;
			this.endCalendarCombo.DropDownCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("endCalendarCombo.DropDownCalendar.Anchor")));
			this.endCalendarCombo.DropDownCalendar.BackgroundImage = null;
			this.endCalendarCombo.DropDownCalendar.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("endCalendarCombo.DropDownCalendar.BackgroundImageLayout")));
			this.endCalendarCombo.DropDownCalendar.DayOfWeekAbbreviation = ((Janus.Windows.CalendarCombo.DayOfWeekAbbreviation)(resources.GetObject("endCalendarCombo.DropDownCalendar.DayOfWeekAbbreviation")));
			this.endCalendarCombo.DropDownCalendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("endCalendarCombo.DropDownCalendar.Dock")));
			this.endCalendarCombo.DropDownCalendar.FirstDayOfWeek = ((Janus.Windows.CalendarCombo.CalendarDayOfWeek)(resources.GetObject("endCalendarCombo.DropDownCalendar.FirstDayOfWeek")));
			this.endCalendarCombo.DropDownCalendar.Font = null;
			this.endCalendarCombo.DropDownCalendar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("endCalendarCombo.DropDownCalendar.ImeMode")));
			this.endCalendarCombo.DropDownCalendar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("endCalendarCombo.DropDownCalendar.RightToLeft")));
			this.endCalendarCombo.DropDownCalendar.Visible = ((bool)(resources.GetObject("endCalendarCombo.DropDownCalendar.Visible")));
			this.endCalendarCombo.DropDownCalendar.WeekNumbers = ((bool)(resources.GetObject("endCalendarCombo.DropDownCalendar.WeekNumbers")));
			this.endCalendarCombo.DropDownCalendar.WeekRule = ((System.Globalization.CalendarWeekRule)(resources.GetObject("endCalendarCombo.DropDownCalendar.WeekRule")));
			this.endCalendarCombo.Font = null;
			this.endCalendarCombo.Name = "endCalendarCombo";
			// 
			// startCalendarCombo
			// 
			this.startCalendarCombo.AccessibleDescription = null;
			this.startCalendarCombo.AccessibleName = null;
			resources.ApplyResources(this.startCalendarCombo, "startCalendarCombo");
			this.startCalendarCombo.BackgroundImage = null;
			this.startCalendarCombo.DropDownCalendar.AccessibleDescription = null;
			this.startCalendarCombo.DropDownCalendar.AccessibleName = null;
			this.startCalendarCombo.DropDownCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("startCalendarCombo.DropDownCalendar.Anchor")));
			this.startCalendarCombo.DropDownCalendar.BackgroundImage = null;
			this.startCalendarCombo.DropDownCalendar.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("startCalendarCombo.DropDownCalendar.BackgroundImageLayout")));
			this.startCalendarCombo.DropDownCalendar.DayOfWeekAbbreviation = ((Janus.Windows.CalendarCombo.DayOfWeekAbbreviation)(resources.GetObject("startCalendarCombo.DropDownCalendar.DayOfWeekAbbreviation")));
			this.startCalendarCombo.DropDownCalendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("startCalendarCombo.DropDownCalendar.Dock")));
			this.startCalendarCombo.DropDownCalendar.FirstDayOfWeek = ((Janus.Windows.CalendarCombo.CalendarDayOfWeek)(resources.GetObject("startCalendarCombo.DropDownCalendar.FirstDayOfWeek")));
			this.startCalendarCombo.DropDownCalendar.Font = null;
			this.startCalendarCombo.DropDownCalendar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("startCalendarCombo.DropDownCalendar.ImeMode")));
			this.startCalendarCombo.DropDownCalendar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("startCalendarCombo.DropDownCalendar.RightToLeft")));
			this.startCalendarCombo.DropDownCalendar.Visible = ((bool)(resources.GetObject("startCalendarCombo.DropDownCalendar.Visible")));
			this.startCalendarCombo.DropDownCalendar.WeekNumbers = ((bool)(resources.GetObject("startCalendarCombo.DropDownCalendar.WeekNumbers")));
			this.startCalendarCombo.DropDownCalendar.WeekRule = ((System.Globalization.CalendarWeekRule)(resources.GetObject("startCalendarCombo.DropDownCalendar.WeekRule")));
			this.startCalendarCombo.Font = null;
			this.startCalendarCombo.Name = "startCalendarCombo";
			// 
			// identifierTextBox
			// 
			this.identifierTextBox.AccessibleDescription = null;
			this.identifierTextBox.AccessibleName = null;
			resources.ApplyResources(this.identifierTextBox, "identifierTextBox");
			this.identifierTextBox.BackgroundImage = null;
			this.identifierTextBox.Font = null;
			this.identifierTextBox.Name = "identifierTextBox";
			this.identifierTextBox.TextChanged += new System.EventHandler(this.Validate);
			// 
			// cancelButton
			// 
			this.cancelButton.AccessibleDescription = null;
			this.cancelButton.AccessibleName = null;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.BackgroundImage = null;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
			this.cancelButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
			this.cancelButton.Font = null;
			this.cancelButton.Name = "cancelButton";
			// 
			// identifierLabel
			// 
			this.identifierLabel.AccessibleDescription = null;
			this.identifierLabel.AccessibleName = null;
			resources.ApplyResources(this.identifierLabel, "identifierLabel");
			this.identifierLabel.BackColor = System.Drawing.Color.Transparent;
			this.identifierLabel.Font = null;
			this.identifierLabel.Name = "identifierLabel";
			// 
			// endDateLabel
			// 
			this.endDateLabel.AccessibleDescription = null;
			this.endDateLabel.AccessibleName = null;
			resources.ApplyResources(this.endDateLabel, "endDateLabel");
			this.endDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.endDateLabel.Font = null;
			this.endDateLabel.Name = "endDateLabel";
			// 
			// startDateLabel
			// 
			this.startDateLabel.AccessibleDescription = null;
			this.startDateLabel.AccessibleName = null;
			resources.ApplyResources(this.startDateLabel, "startDateLabel");
			this.startDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.startDateLabel.Font = null;
			this.startDateLabel.Name = "startDateLabel";
			// 
			// panelHeader
			// 
			this.panelHeader.AccessibleDescription = null;
			this.panelHeader.AccessibleName = null;
			resources.ApplyResources(this.panelHeader, "panelHeader");
			this.panelHeader.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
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
			this.labelHeader.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
			this.labelHeader.Name = "labelHeader";
			// 
			// okButton
			// 
			this.okButton.AccessibleDescription = null;
			this.okButton.AccessibleName = null;
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.BackgroundImage = null;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
			this.okButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
			this.okButton.Font = null;
			this.okButton.Image = FIBUGUI.Properties.Resources.check2;
			this.okButton.Name = "okButton";
			// 
			// BusinessYearAddForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = FIBUGUI.Properties.Resources.BackgroundImage3;
			this.Controls.Add(this.panelHeader);
			this.Controls.Add(this.identifierTextBox);
			this.Controls.Add(this.identifierLabel);
			this.Controls.Add(this.endCalendarCombo);
			this.Controls.Add(this.startCalendarCombo);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.endDateLabel);
			this.Controls.Add(this.startDateLabel);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BusinessYearAddForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BusinessYearAddForm_FormClosing);
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Janus.Windows.CalendarCombo.CalendarCombo endCalendarCombo;
		private Janus.Windows.CalendarCombo.CalendarCombo startCalendarCombo;
		private System.Windows.Forms.TextBox identifierTextBox;
		private FIBUGUI.CustomControls.AppButton okButton;
		private FIBUGUI.CustomControls.AppButton cancelButton;
		private System.Windows.Forms.Label identifierLabel;
		private System.Windows.Forms.Label endDateLabel;
		private System.Windows.Forms.Label startDateLabel;
		private FIBUGUI.CustomControls.AppPanel panelHeader;
		private FIBUGUI.CustomControls.AppLabel labelHeader;
	}
}
