/*
 * Lists the business years held by the configuration's pool in a grid and lets the user add, edit
 * and delete them. The grid's fourth column carries each BusinessYear object, which the selection
 * handler reads into selectedBusinessYear. Edit and delete act on that field and do nothing when
 * it is null. Edits and additions go through BusinessYearAddForm, and after every change the grid
 * is rebuilt from the pool so it shows the new order and values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using FIBUExport.Configuration;
using Janus.Windows.GridEX;
using FIBUExport;
using FIBUGUI.CustomControls;
using FIBUExport.Configuration.BusinessYearFolder;
using FIBUExport.Resources;

namespace FIBUGUI.GUI.Configuration.BusinessYearManagement
{
	public partial class BusinessYearSelectForm : System.Windows.Forms.Form
	{
		#region Fields
		/// <summary>
		/// The year behind the single selected row, or null when no row or several rows are
		/// selected.
		/// </summary>
		BusinessYear selectedBusinessYear;
		#endregion

		#region Constructor

		public BusinessYearSelectForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Load Data:
			LoadBusinessYearGridEX();

            labelHeader.Text = this.Text;
            // Right-aligns the header caption 3 pixels from the form's right edge.
            labelHeader.Location = new Point(this.Width - labelHeader.Width - 3, labelHeader.Location.Y - 3);
        } 

		#endregion //Constructor

		#region Methods

		private void LoadBusinessYearGridEX()
		{
			// Empties the table first so that a reload does not duplicate rows.
			businessYearTable.Clear();
            
            // Sorts the pool's own list in place, so the new order holds for every user of the
            // pool, not just this grid.
            FibuSyncConfiguration.Instance.BusinessYearPool.BusinessYears.Sort();
            foreach (BusinessYear businessYear in FibuSyncConfiguration.Instance.BusinessYearPool.BusinessYears)
			{
				// Values must follow the table's column order; the object goes last, at index 3,
				// where the selection handler reads it.
				businessYearTable.Rows.Add(new object[]{businessYear.Identifier, businessYear.StartDateTime, businessYear.EndDateTime, businessYear});
			}
		} 

		#endregion //Methods
		
		#region EventHandlers

		private void businessYearGridEX_SelectionChanged(object sender, EventArgs e)
		{
			// Only exactly one selected item yields a year; GetRow supplies that current row.
			if (businessYearGridEX.SelectedItems.Count == 1)
				this.selectedBusinessYear = (BusinessYear)((DataRowView)businessYearGridEX.GetRow().DataRow).Row[3];
			else
				selectedBusinessYear = null;
		}

		private void businessYearGridEX_DoubleClick(object sender, EventArgs e)
		{
			if (selectedBusinessYear != null)
			{
				// Also wired to the Edit context item. The dialog edits the selected year itself,
				// and its current name passes Validate because Validate compares against it.
				BusinessYearAddForm businessYearAddForm = new BusinessYearAddForm(selectedBusinessYear, false);

				if (businessYearAddForm.ShowDialog() == DialogResult.OK)
				{
					// The dialog's closing handler has already written these values into the same
					// object, so copying them again leaves them unchanged.
					this.selectedBusinessYear.Identifier = businessYearAddForm.BusinessYearIdentifier;
					this.selectedBusinessYear.StartDateTime = businessYearAddForm.StartDateTime;
					this.selectedBusinessYear.EndDateTime = businessYearAddForm.EndDateTime;
					LoadBusinessYearGridEX();
				}
			}
		}


		private void businessYearAddToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The new year joins the pool only after OK, so a cancelled dialog leaves the pool
			// untouched; the dialog's overlap check runs while the year is still outside the pool.
			BusinessYear businessYear = new BusinessYear();
			
			BusinessYearAddForm businessYearAddForm = new BusinessYearAddForm(businessYear, true);
			
			if (businessYearAddForm.ShowDialog() == DialogResult.OK)
			{
				businessYear.Identifier = businessYearAddForm.BusinessYearIdentifier;
				businessYear.StartDateTime = businessYearAddForm.StartDateTime;
				businessYear.EndDateTime = businessYearAddForm.EndDateTime;
				FibuSyncConfiguration.Instance.BusinessYearPool.AddBusinessYear(businessYear);
				LoadBusinessYearGridEX();
			}
		}

		private void businessYearDeleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (selectedBusinessYear != null)
			{
				if (MessageBox.Show(this, 
					String.Format(Resource.GetString("S058"), selectedBusinessYear.Identifier),
					Resource.GetString("S057"), 
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					FibuSyncConfiguration.Instance.BusinessYearPool.RemoveBusinessYear(selectedBusinessYear);
					// Clears the field so that SelectedBusinessYear no longer returns the removed
					// year.
					this.selectedBusinessYear = null;
					LoadBusinessYearGridEX();
				}
			}
		}
		#endregion //EventHandlers

		#region Public Properties

		public BusinessYear SelectedBusinessYear
		{
			get
			{
				return this.selectedBusinessYear;
			}
			// Only stores the field; it does not select a row in the grid.
			set
			{
				this.selectedBusinessYear = value;
			}
		} 

		#endregion

    }
}
