/*
 * Dialog for entering or changing one business year's identifier, start date and end date. The
 * constructor copies the given year into the controls. Validate reruns on each identifier edit and
 * enables OK only for a non-blank name not used by another year. The closing handler checks the
 * date order and overlap before an OK close is allowed. An accepted OK changes the passed
 * BusinessYear in place, and the three properties return the raw control values to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FIBUExport;
using FIBUExport.Configuration;
using FIBUExport.Configuration.BusinessYearFolder;
using FIBUExport.Resources;
using FIBUGUI.CustomControls;

namespace FIBUGUI.GUI.Configuration.BusinessYearManagement
{
	public partial class BusinessYearAddForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The year being edited; an accepted OK writes the new values straight into this object.
		/// </summary>
		private BusinessYear businessYear;
        private bool isNew;

		public BusinessYearAddForm(BusinessYear businessYear, bool isNew)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Member variables:
			this.isNew = isNew;
			this.businessYear = businessYear;

			// Assigning the identifier text can raise TextChanged and so run Validate before the
			// dialog is shown.
			LoadData();

            labelHeader.Text = this.Text;
            // Right-aligns the header caption 3 pixels from the form's right edge and lifts it 3
            // pixels.
            labelHeader.Location = new Point(this.Width - labelHeader.Width - 3, labelHeader.Location.Y - 3);
        }

		private void LoadData()
		{
			startCalendarCombo.Value = businessYear.StartDateTime;
			endCalendarCombo.Value = businessYear.EndDateTime;
			identifierTextBox.Text = businessYear.Identifier;
		}


		private void Validate(object sender, EventArgs e)
		{
			bool isSaveAllowed = true;

			//Check that identifier is not empty:
			if (identifierTextBox.Text.Trim() == "")
			{
				isSaveAllowed = false;
				this.identifierTextBox.BackColor = Color.MistyRose;
			}
				
			//Identifier is INVALID when new or when it is edited (check for duplicate identifier)
			//When it already exists, but is not edited, it is valid
			//Check if identifier is not already in use (as an identifier):
			else 
			{
				// Compares trimmed, upper-cased text, so changing "fy2020" to " FY2020" counts as
				// unchanged and skips the pool lookup.
				if (businessYear.Identifier.Trim().ToUpper() == identifierTextBox.Text.Trim().ToUpper())
				{
					this.identifierTextBox.BackColor = SystemColors.Window;
				}
				else
				{
					if (FibuSyncConfiguration.Instance.BusinessYearPool.IsBusinessYearNameInUse(identifierTextBox.Text))
					{
						isSaveAllowed = false;
						this.identifierTextBox.BackColor = Color.MistyRose;
					}
					else
					{
						this.identifierTextBox.BackColor = SystemColors.Window;
					}
				}
			}

			// OK stays disabled until a later edit passes, and MistyRose marks the refused box.
			this.okButton.Enabled = isSaveAllowed;
		}


		public String BusinessYearIdentifier
		{
			get
			{
				return this.identifierTextBox.Text;
			}
		}

		public DateTime StartDateTime
		{
			get
			{
				return this.startCalendarCombo.Value;
			}
		}

		public DateTime EndDateTime
		{
			get
			{
				return this.endCalendarCombo.Value;
			}
		}

        private void BusinessYearAddForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				// The candidate values go into the year itself before the checks, so the pool's
				// overlap test sees the new dates; the old values are kept for restoring.
				DateTime oldStartDateTime = this.businessYear.StartDateTime;
				DateTime oldEndDateTime = this.businessYear.EndDateTime;
				String oldIdentifier = this.businessYear.Identifier;
				this.businessYear.StartDateTime = this.startCalendarCombo.Value;
				this.businessYear.EndDateTime = this.endCalendarCombo.Value;
				this.businessYear.Identifier = identifierTextBox.Text;
				// Equal start and end dates pass; only a start after the end, such as a start one
				// day past the end, is refused.
				if (businessYear.StartDateTime > businessYear.EndDateTime)
				{
					MessageBox.Show(this,
						Resource.GetString("S053") , 
						Resource.GetString("S263"),
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
					// Cancelling the close keeps the dialog open so the user can correct the
					// dates.
					e.Cancel = true;
				}
				else if (FibuSyncConfiguration.Instance.BusinessYearPool.IsOverlappingExistingBusinessYears(businessYear))
				{
					MessageBox.Show(this,
						Resource.GetString("S055"), 
						Resource.GetString("S263"),
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
					e.Cancel = true;
				}
				// A refused year gets its old values back, so cancelling the dialog afterwards
				// leaves it as it was.
				if (e.Cancel)
				{
					this.businessYear.StartDateTime = oldStartDateTime;
					this.businessYear.EndDateTime = oldEndDateTime;
					this.businessYear.Identifier = oldIdentifier;
				}
			}
		}
	}
}
