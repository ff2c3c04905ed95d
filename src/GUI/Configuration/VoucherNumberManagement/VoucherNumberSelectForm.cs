/*
 * Lists the voucher numbers from the shared configuration pool in a grid and lets the user pick
 * one, add one, edit one through VoucherNumberAddForm, or delete one that no rule uses. The
 * selectedVoucherNumber field holds the shared state. A constructor or the property setter seeds
 * it, the grid's selection and double-click handlers update it, and the edit handler acts on it.
 * The caller reads it through SelectedVoucherNumber after the dialog closes. Each change to the
 * pool is followed by a rebuild of the table, which is passed the entry to highlight.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using FIBUExport.Resources;
using FIBUExport.Configuration;
using FIBUExport.Configuration.VoucherNumberFolder;
using Janus.Windows.GridEX;

namespace FIBUGUI.GUI.Configuration.VoucherNumberManagement
{
	public partial class VoucherNumberSelectForm : Form
	{
		VoucherNumber selectedVoucherNumber;
				
		public VoucherNumberSelectForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			labelHeader.Text = this.Text;
			labelHeader.Location = new Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
		}
		
		public VoucherNumberSelectForm(VoucherNumber selectedVoucherNumber, bool ruleWizardView)
			: this()
		{
			this.selectedVoucherNumber = selectedVoucherNumber;
			// The extra button closes the dialog with DialogResult.Abort, so the caller can tell
			// this choice apart from OK and Cancel.
			this.buttonNoVoucherNumber.Visible = ruleWizardView;
		}
		
		void LoadVoucherNumberGridEX(VoucherNumber selectedVoucherNumber)
		{
			this.voucherNumberTable.Clear();
			
			foreach (VoucherNumber voucherNumber in FibuSyncConfiguration.Instance.VoucherNumberPool.VoucherNumbers)
			{
				// Column order matters here. Index 3 holds the VoucherNumber object itself, which
				// the selection, double-click and delete handlers read back with Row[3]. The Guid
				// column is built from Id, and the search below matches on it.
				this.voucherNumberTable.Rows.Add(new object[] {
				                                 	voucherNumber.Name,
				                                 	voucherNumber.StartValue.ToString(),
				                                 	voucherNumber.CurrentValue.ToString(),
				                                    voucherNumber,
				                                 	new Guid(voucherNumber.Id)});
			}
			
			if (selectedVoucherNumber != null)
			{
				GridEXFilterCondition fc =
					new GridEXFilterCondition(this.voucherNumberGridEX.RootTable.Columns["Guid"], ConditionOperator.Equal, new Guid(selectedVoucherNumber.Id));
				
				this.voucherNumberGridEX.Find(fc,0,1);
			}
		}
		
		void VoucherNumberSelectForm_Load(object sender, EventArgs e)
		{
			// The grid is filled on Load rather than in the constructor, so a selection assigned
			// through SelectedVoucherNumber after construction is still highlighted.
			LoadVoucherNumberGridEX(this.selectedVoucherNumber);
		}
		
		void voucherNumberGridEX_SelectionChanged(object sender, EventArgs e)
		{
			if (this.voucherNumberGridEX.SelectedItems.Count == 1)
			{
				this.selectedVoucherNumber = (VoucherNumber)((DataRowView)this.voucherNumberGridEX.GetRow().DataRow).Row[3];
			}
			else
			{
				this.selectedVoucherNumber = null;
			}
		}
		
		void voucherNumberAddToolStripMenuItem_Click(object sender, EventArgs e)
		{
			VoucherNumber newVoucherNumber = new VoucherNumber();
			
			VoucherNumberAddForm voucherNumberManagementAddForm = new VoucherNumberAddForm(newVoucherNumber);
			
			// The values are copied and the entry is added to the pool only on OK, so a cancelled
			// dialog leaves the pool untouched.
			if (voucherNumberManagementAddForm.ShowDialog() == DialogResult.OK)
			{
				newVoucherNumber.Name = voucherNumberManagementAddForm.VoucherNumberName;
				newVoucherNumber.StartValue = voucherNumberManagementAddForm.StartValue;
				newVoucherNumber.CurrentValue = voucherNumberManagementAddForm.CurrentValue;
				FibuSyncConfiguration.Instance.VoucherNumberPool.AddVoucherNumber(newVoucherNumber);
				LoadVoucherNumberGridEX(newVoucherNumber);
			}
		}
		
		void voucherNumberGridEX_DoubleClick(object sender, EventArgs e)
		{
			if (this.voucherNumberGridEX.SelectedItems.Count == 1)
			{
				this.selectedVoucherNumber = (VoucherNumber)((DataRowView)this.voucherNumberGridEX.GetRow().DataRow).Row[3];
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		
		void voucherNumberEditToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.selectedVoucherNumber != null)
			{
				VoucherNumber editVoucherNumber = this.selectedVoucherNumber;
				VoucherNumberAddForm voucherNumberManagementAddForm = new VoucherNumberAddForm(editVoucherNumber);
				
				if (voucherNumberManagementAddForm.ShowDialog() == DialogResult.OK)
				{
					// The entry is changed in place, so the pool sees the change without a second
					// add. reset() runs after the new values are assigned, and only when the reset
					// button was pressed in the dialog.
					editVoucherNumber.Name = voucherNumberManagementAddForm.VoucherNumberName;
					editVoucherNumber.StartValue = voucherNumberManagementAddForm.StartValue;
					editVoucherNumber.CurrentValue = voucherNumberManagementAddForm.CurrentValue;
					if (voucherNumberManagementAddForm.IsReset)
					{
						editVoucherNumber.reset();
					}
					LoadVoucherNumberGridEX(editVoucherNumber);
				}
			}
		}
		
		void voucherNumberDeleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.voucherNumberGridEX.SelectedItems.Count == 1)
			{
				// An entry referenced by a rule is not removed; the user gets a message instead.
				// Any other entry needs a Yes answer before it is removed.
				if (!FibuSyncConfiguration.Instance.VoucherNumberPool.IsVoucherNumberInRule((VoucherNumber)((DataRowView)this.voucherNumberGridEX.GetRow().DataRow).Row[3]))
				{
					if (MessageBox.Show(this, Resource.GetString("S188"), Resource.GetString("S477"),
					                    MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
					{
						FibuSyncConfiguration.Instance.VoucherNumberPool.RemoveVoucherNumber((VoucherNumber)((DataRowView)this.voucherNumberGridEX.GetRow().DataRow).Row[3]);
						// Reloading with null skips the search, so no row is located after a
						// delete.
						LoadVoucherNumberGridEX(null);
					}
				}
				else
				{
					MessageBox.Show(this, Resource.GetString("S189"), Resource.GetString("S477"),
					                MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
		
		public VoucherNumber SelectedVoucherNumber
		{
			get { return this.selectedVoucherNumber; }
			set { this.selectedVoucherNumber = value; }
		}
		
		void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Edit and delete are hidden when nothing is selected or the table is empty, and shown
			// when exactly one row is selected. With several rows selected, neither branch runs
			// and the visibility from the previous opening is kept.
			if (this.voucherNumberGridEX.SelectedItems.Count < 1 || this.voucherNumberTable.Rows.Count < 1)
			{
				voucherNumberEditToolStripMenuItem.Visible = false;
				voucherNumberDeleteToolStripMenuItem.Visible = false;
			}
			else if (this.voucherNumberGridEX.SelectedItems.Count == 1)
			{
				voucherNumberEditToolStripMenuItem.Visible = true;
				voucherNumberDeleteToolStripMenuItem.Visible = true;
			}
		}
	}
}
