/*
 * Shows the VAT codes from the shared configuration in a grid and lets the user pick one, either
 * by double-clicking a row or by selecting it and confirming. Each grid row carries the VATCode
 * object itself in its sixth column, so selection, edit and delete all act on the same instances
 * the configuration holds. The field selectedVATCode is the state shared by the handlers: the
 * constructor seeds it from the calling control, grid events and add/delete update it, and callers
 * read it through SelectedVATCode after the dialog closes. Every change to the codes ends in
 * LoadVATCodeGridEX, which rebuilds the table and restores the selection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FIBUGUI.Classes;
using FIBUGUI.CustomControls;
using FIBUExport.Resources;
using Janus.Windows.GridEX;
using FIBUExport;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUExport.Configuration;
using FIBUGUI.Properties;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.CommandBars;

namespace FIBUGUI.GUI.Configuration.VATCodeManagement
{
    public partial class VATCodeSelectForm : Form
    {
        /// <summary>
        /// Null when nothing is chosen; the OK button is enabled only while this is set by a load
        /// or a single-row selection.
        /// </summary>
        private VATCode selectedVATCode;

        public VATCodeSelectForm(VATCodeControl vatCodeCtrl)
        {
            InitializeComponent();

            // The preselection is taken only when the control's Tag holds a VATCode; any other Tag
            // leaves the form opening with nothing selected.
            if (vatCodeCtrl.Tag != null && vatCodeCtrl.Tag is VATCode)
            {
                selectedVATCode= ((VATCode)vatCodeCtrl.Tag);
            }
            //Set up header
           this.labelHeader.Text = this.Text;
           // Right-aligns the header label with a 6-pixel margin and lifts it 3 pixels from its
           // designer position.
           this.labelHeader.Location = new Point(this.Width - this.labelHeader.Width -6, labelHeader.Location.Y - 3);
        }

        #region Form Handling EventHandler

        private void VATCodeSelectForm_Load(object sender, EventArgs e)
        {
            LoadVATCodeGridEX(selectedVATCode);
        }

        /// <summary>
        /// Clears and refills the table rather than updating rows, so it must run after any add,
        /// edit or delete to show the new state.
        /// </summary>
        private void LoadVATCodeGridEX(VATCode selectedVATCode)
        {

            vatCodeDataTable.Clear();

            // Sorts the configuration's own list in place, so the shared list itself is reordered
            // and not just the grid.
            FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes.Sort();
            foreach (VATCode vatCode in FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes)
            {
                // Values follow the table's column order: code, description, rate, coefficient,
                // account number, then the VATCode object that the handlers read back as Row[5].
                vatCodeDataTable.Rows.Add(vatCode.Code, vatCode.Description, vatCode.Rate, vatCode.Coefficient, vatCode.AccountNo, vatCode);
            }
            vatCodeGridEX.SelectedItems.Clear();
            if (selectedVATCode != null)
            {
                // Looks up the row by its code text, so after an edit that changed the code the
                // search uses the new value.
                GridEXFilterCondition vatCodeCondition = new GridEXFilterCondition(vatCodeGridEX.RootTable.Columns["code"], ConditionOperator.Equal, selectedVATCode.Code);
               this.vatCodeGridEX.Find(vatCodeCondition, 0, 1);
               okButton.Enabled = true;
            }
            else
            {
                okButton.Enabled = false;
            }
        }

        private void vatCodeGridEX_DoubleClick(object sender, EventArgs e)
        {
            if (vatCodeGridEX.SelectedItems.Count == 1)
            {
                // Row[5] is the VATCode reference, so the caller receives the configuration's
                // instance, not a copy.
                selectedVATCode = ((VATCode)((DataRowView)vatCodeGridEX.GetRow().DataRow).Row[5]);

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void vatCodeGridEX_SelectionChanged(object sender, EventArgs e)
        {
            if (vatCodeGridEX.SelectedItems.Count == 1)
            {
                selectedVATCode = ((VATCode)((DataRowView)vatCodeGridEX.GetRow().DataRow).Row[5]);
                okButton.Enabled = true;
            }
            else
            {
                okButton.Enabled = false;
            }
        }

        #endregion

        #region ContextMenu Arbeiten
        private void vatCodeAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VATCode newVATCode = new VATCode();
            VATCodeAddForm newVatCode = new VATCodeAddForm(newVATCode);
            // When the add dialog is cancelled, the new VATCode is dropped and the configuration
            // is left unchanged.
            if (newVatCode.ShowDialog().Equals(DialogResult.OK))
            {
                newVATCode.Code = newVatCode.Code;
                newVATCode.Description = newVatCode.Description;
                newVATCode.Rate = newVatCode.Rate;
                newVATCode.Coefficient = newVatCode.Coefficient;
                newVATCode.VATType = newVatCode.VATType;
                newVATCode.AccountNo = newVatCode.AccountNo;

                FibuSyncConfiguration.Instance.VATCodeStructure.AddVATCode(newVATCode);

                // Makes the newly added code the current choice so that it is preselected after
                // the reload.
                this.selectedVATCode = newVATCode;

                LoadVATCodeGridEX(newVATCode);
            }
        }

        public VATCode SelectedVATCode
        {
            get
            {
                return this.selectedVATCode;
            }
        }

        private void vatCodeEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (vatCodeGridEX.SelectedItems.Count == 1)
            {
                // Editing changes this object in place, so the configuration entry changes with
                // it; nothing is swapped or re-added.
                VATCode vats = ((VATCode)((DataRowView)vatCodeGridEX.GetRow().DataRow).Row[5]);

                VATCodeAddForm selVATCode = new VATCodeAddForm(vats);

                if (selVATCode.ShowDialog().Equals(DialogResult.OK))
                {
                    vats.Code = selVATCode.Code;
                    vats.Description = selVATCode.Description;
                    vats.Rate = selVATCode.Rate;
                    vats.Coefficient = selVATCode.Coefficient;
                    vats.VATType = selVATCode.VATType;
                    vats.AccountNo = selVATCode.AccountNo;

                    // The reload re-sorts the list, so a changed code may move to a new row
                    // position.
                    LoadVATCodeGridEX(vats);
                }
            }
        }

        private void vatCodeDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.vatCodeGridEX.SelectedItems.Count == 1)
            {
                //Ist dieser VATCode in einer Regel?
                if (!FibuSyncConfiguration.Instance.VATCodeStructure.IsVATCodeInRule(((VATCode)((DataRowView)vatCodeGridEX.GetRow().DataRow).Row[5])))
                {
                    // Deletion is offered only after the rule check above passes, and it still
                    // asks for a Yes before removing.
                    if (MessageBox.Show(this, Resource.GetString("S073"),
                        Resource.GetString("S477"), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    {
                        VATCode removedVATCode = ((VATCode)((DataRowView)vatCodeGridEX.GetRow().DataRow).Row[5]);
                        FibuSyncConfiguration.Instance.VATCodeStructure.RemoveVATCode(removedVATCode);
                        // Clears the choice if the removed code was the selected one, so
                        // SelectedVATCode cannot return a code no longer in the configuration.
                        if (removedVATCode == selectedVATCode) selectedVATCode = null;
                        LoadVATCodeGridEX(selectedVATCode);
                    }
                }
                else
                {
                    MessageBox.Show(this, Resource.GetString("S074"), Resource.GetString("S477"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            //Ist kein VATCode in der Tabelle oder kein markierter vorhanden so wird Edit und Delete ausgeblendet
            if (this.vatCodeGridEX.SelectedItems.Count < 1 || this.vatCodeDataTable.Rows.Count < 1)
            {
                this.vatCodeEditToolStripMenuItem.Visible = false;
                this.vatCodeDeleteToolStripMenuItem.Visible = false;
            }
            else
            {
                // With several rows selected neither branch changes the items, so they keep
                // whatever visibility they had from the previous opening.
                if (this.vatCodeGridEX.SelectedItems.Count == 1)
                {
                    this.vatCodeEditToolStripMenuItem.Visible = true;
                    this.vatCodeDeleteToolStripMenuItem.Visible = true;
                }
            }
        }
        #endregion

        private void okButton_Click(object sender, EventArgs e)
        {
        }
        
    }
}
