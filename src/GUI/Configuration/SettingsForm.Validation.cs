/*
 * Validates the settings form's inputs and wires up its smaller event handlers. validateControls
 * re-checks every rule on each call. It colours failing controls MistyRose, resets passing ones to
 * the window colour, and enables saveButton only when no rule failed. Several TextChanged and
 * selection handlers call it, so the save button follows the current input. KeyPress handlers
 * filter characters as they are typed, but the regex checks in validateControls still judge the
 * whole text. The other handlers open dialogs, enable or disable dependent controls, and reload
 * the form after connector password changes, reading stored settings from
 * FibuSyncConfiguration.Instance.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export;
using FIBUExport.Resources;
using FIBUExport.Transformation.Export;
using FIBUGUI.GUI.Configuration.ConnectivityManagement;
using FIBUGUI.GUI.Export.Swift;

namespace FIBUGUI.GUI.Configuration
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Überprüft gewisse Controls und gibt den Speichern-Button frei.
        /// </summary>
        private void validateControls()
        {
            // Collects failures rather than returning early, so every control is recoloured on
            // each pass and a single failure leaves saveButton disabled at the end.
            bool everythingOk = true;

            this.recipient1Line4TextBox.Enabled = esrTypeRadioButton1.Checked;
            this.recipient1Line5TextBox.Enabled = esrTypeRadioButton1.Checked;

            this.recipient2Line1TextBox.Enabled = !esrTypeRadioButton1.Checked;
            this.recipient2Line2TextBox.Enabled = !esrTypeRadioButton1.Checked;
            this.recipient2Line3TextBox.Enabled = !esrTypeRadioButton1.Checked;
            this.recipient2Line4TextBox.Enabled = !esrTypeRadioButton1.Checked;
            this.recipient2Line5TextBox.Enabled = !esrTypeRadioButton1.Checked;

            // Check postAccountNoTextBox
            if (!this.postAccountNoTextBox.Text.Equals(string.Empty))
            {
                // An empty post account number is accepted. Otherwise the pattern is tested first,
                // and checkPostkontoNumber runs only for text that passes it. Either failure marks
                // the box the same way.
                if (!FIBUExport.Common.Util.checkPostkontoPattern(this.postAccountNoTextBox.Text))
                {
                    this.postAccountNoTextBox.BackColor = Color.MistyRose;
                    everythingOk = false;
                }
                else if (!FIBUExport.Common.Util.checkPostkontoNumber(this.postAccountNoTextBox.Text))
                {
                    this.postAccountNoTextBox.BackColor = Color.MistyRose;
                    everythingOk = false;
                }
                else
                    this.postAccountNoTextBox.BackColor = System.Drawing.SystemColors.Window;
            }
            else
                this.postAccountNoTextBox.BackColor = System.Drawing.SystemColors.Window;

            // Check internalUserNoTextBox
            Regex regex = new Regex("^[0-9]{6}$");
            // Requires exactly six digits: "012345" passes, while "12345", "1234567" or any text
            // with '-' fails, even though the KeyPress filter lets '-' be typed.
            if (regex.IsMatch(this.internalUserNoTextBox.Text))
                this.internalUserNoTextBox.BackColor = System.Drawing.SystemColors.Window;
            else
            {
                this.internalUserNoTextBox.BackColor = Color.MistyRose;
                everythingOk = false;
            }

            // Check topOffsetTextBox
            Regex topRegex = new Regex(@"^[\-+]{0,1}[0-9]{1,3}$");
            // Allows an optional single sign followed by one to three digits: "-12" and "+999"
            // pass, while "1000", "+-1" and an empty box fail. The KeyPress filter lets signs be
            // typed in any position, so "1-2" can be entered but is rejected here.
            if (topRegex.IsMatch(this.topOffsetTextBox.Text))
                this.topOffsetTextBox.BackColor = System.Drawing.SystemColors.Window;
            else
            {
                this.topOffsetTextBox.BackColor = Color.MistyRose;
                everythingOk = false;
            }

            // Check leftOffsetTextBox
            Regex leftRegex = new Regex(@"^[\-+]{0,1}[0-9]{1,3}$");
            // Same rule as the top offset, applied to the left offset.
            if (leftRegex.IsMatch(this.leftOffsetTextBox.Text))
                this.leftOffsetTextBox.BackColor = System.Drawing.SystemColors.Window;
            else
            {
                this.leftOffsetTextBox.BackColor = Color.MistyRose;
                everythingOk = false;
            }

            // Check importPathTextBox
            importPathTextBox.BackColor = SystemColors.Window;
            // The box is reset to the window colour first and checked only when it is non-blank
            // after trimming, so an empty import path is allowed and isPathValid decides the rest.
            string importPath = importPathTextBox.Text.Trim();
            if(!string.IsNullOrEmpty(importPath) && !isPathValid(importPath))
            {
                importPathTextBox.BackColor = Color.MistyRose;
                everythingOk = false;
            }

            // Check exportPathTextBox
            exportPathTextBox.BackColor = SystemColors.Window;
            // Same optional-path rule as the import path; an entry of only whitespace counts as
            // empty.
            string exportPath = exportPathTextBox.Text.Trim();
            if(!string.IsNullOrEmpty(exportPath) && !isPathValid(exportPath))
            {
                exportPathTextBox.BackColor = Color.MistyRose;
                everythingOk = false;
            }

            // Check exportFormatCombo
            exportFormatCombo.BackColor = SystemColors.Window;
            // An export format is required. The combo text is empty after
            // accountingProgramCombo_SelectionChangeCommitted clears it, so this fails until a
            // format is picked or auto-selected.
            if (string.IsNullOrEmpty(exportFormatCombo.Text))
            {
                exportFormatCombo.BackColor = Color.MistyRose;
                everythingOk = false;
            }

            //check receiptPathTextBox
            receiptPathTextBox.BackColor = SystemColors.Window;
            string receiptPath = receiptPathTextBox.Text.Trim();
            if (!string.IsNullOrEmpty(receiptPath) && !isPathValid(receiptPath))
            {
                receiptPathTextBox.BackColor = Color.MistyRose;
                everythingOk = false;
            }

            //check connWorkingPathTextBox
            connWorkingPathTextBox.BackColor = SystemColors.Window;
            string workingPath = connWorkingPathTextBox.Text.Trim();
            if (!string.IsNullOrEmpty(workingPath) && !isPathValid(workingPath))
            {
                connWorkingPathTextBox.BackColor = Color.MistyRose;
                everythingOk = false;
            }

            if(this.proxyActiveCheckBox.Checked)
            {
                // With the proxy active, an address that is empty or only whitespace fails. With
                // it inactive, the box is shown as valid whatever it holds.
                if(proxyAddressTextBox.Text.Trim().Length > 0)
                    proxyAddressTextBox.BackColor = SystemColors.Window;
                else
                {
                    proxyAddressTextBox.BackColor = Color.MistyRose;
                    everythingOk = false;
                }
            }
            else
                proxyAddressTextBox.BackColor = SystemColors.Window;

            if (this.mufelActiveCheckBox.Checked)
            {
                // File.Exists returns false for an empty or malformed path instead of throwing, so
                // a blank source box is flagged here. Only the tax-generated and no-tax sources
                // are checked for existence.
                if (File.Exists(this.pathMufelTaxGeneratedSourceTextBox.Text))
                    this.pathMufelTaxGeneratedSourceTextBox.BackColor = System.Drawing.SystemColors.Window;
                else
                {
                    this.pathMufelTaxGeneratedSourceTextBox.BackColor = Color.MistyRose;
                    everythingOk = false;
                }

                if (File.Exists(this.pathMufelNoTaxSourceTextBox.Text))
                    this.pathMufelNoTaxSourceTextBox.BackColor = System.Drawing.SystemColors.Window;
                else
                {
                    this.pathMufelNoTaxSourceTextBox.BackColor = Color.MistyRose;
                    everythingOk = false;
                }

                // Upper-casing makes the comparison ignore case, so "C:\Data\a.xlsx" and
                // "c:\data\A.XLSX" count as the same file.
                string taxGenerated = this.pathMufelTaxGeneratedSourceTextBox.Text.ToUpper();
                string taxManual = this.pathMufelTaxManualSourceTextBox.Text.ToUpper();
                string taxFree = this.pathMufelNoTaxSourceTextBox.Text.ToUpper();
                // Without braces, this condition guards only the following if/else, which requires
                // the three paths to differ pairwise. It is reached only if every earlier rule
                // passed; after an earlier failure the manual-source box keeps whatever colour it
                // had before.
                if (everythingOk)

                    if (taxGenerated != taxManual && taxGenerated != taxFree && taxManual != taxFree)
                    {
                        this.pathMufelTaxGeneratedSourceTextBox.BackColor = System.Drawing.SystemColors.Window;
                        this.pathMufelTaxManualSourceTextBox.BackColor = System.Drawing.SystemColors.Window;
                        this.pathMufelNoTaxSourceTextBox.BackColor = System.Drawing.SystemColors.Window;
                    }
                    else
                    {
                        this.pathMufelTaxGeneratedSourceTextBox.BackColor = Color.MistyRose;
                        this.pathMufelTaxManualSourceTextBox.BackColor = Color.MistyRose;
                        this.pathMufelNoTaxSourceTextBox.BackColor = Color.MistyRose;
                        everythingOk = false;
                    }

                // Column bounds must be one or more ASCII letters: "AB" passes, while "A1" and an
                // empty box fail.
                if (columnHeaderStartTextBox.Text.Length > 0)
                {
                    if (Regex.IsMatch(columnHeaderStartTextBox.Text, "^([A-Z]|[a-z])+$"))
                        columnHeaderStartTextBox.BackColor = SystemColors.Window;

                    else
                    {
                        columnHeaderStartTextBox.BackColor = Color.MistyRose;
                        everythingOk = false;
                    }
                }
                else
                {
                    columnHeaderStartTextBox.BackColor = Color.MistyRose;
                    everythingOk = false;
                }

                // The row start must be all digits, e.g. "3". Its result colours
                // rowHeaderEndTextBox as well, and that box's own text is not tested in this
                // method.
                if (rowHeaderStartTextBox.Text.Length > 0)
                {
                    if (Regex.IsMatch(rowHeaderStartTextBox.Text, "^[0-9]+$"))
                    {
                        rowHeaderStartTextBox.BackColor = SystemColors.Window;
                        rowHeaderEndTextBox.BackColor = SystemColors.Window;
                    }
                    else
                    {
                        rowHeaderStartTextBox.BackColor = Color.MistyRose;
                        rowHeaderEndTextBox.BackColor = Color.MistyRose;
                        everythingOk = false;
                    }
                }
                else
                {
                    rowHeaderStartTextBox.BackColor = Color.MistyRose;
                    rowHeaderEndTextBox.BackColor = Color.MistyRose;
                    everythingOk = false;
                }

                if (columnHeaderEndTextBox.Text.Length > 0)
                {
                    if (Regex.IsMatch(columnHeaderEndTextBox.Text, "^([A-Z]|[a-z])+$"))
                        columnHeaderEndTextBox.BackColor = SystemColors.Window;

                    else
                    {
                        columnHeaderEndTextBox.BackColor = Color.MistyRose;
                        everythingOk = false;
                    }
                }
                else
                {
                    columnHeaderEndTextBox.BackColor = Color.MistyRose;
                    everythingOk = false;
                }

                // Only the characters are checked, so any digit string passes, including "0".
                if (numberOfRowsTextBox.Text.Length > 0)
                {
                    if (Regex.IsMatch(numberOfRowsTextBox.Text, "^[0-9]+$"))
                        numberOfRowsTextBox.BackColor = SystemColors.Window;
                    else
                    {
                        numberOfRowsTextBox.BackColor = Color.MistyRose;
                        everythingOk = false;
                    }
                }
                else
                {
                    numberOfRowsTextBox.BackColor = Color.MistyRose;
                    everythingOk = false;
                }
            }

            // Check nktuAccMonthTextBox
            nktuAccMonthTextBox.BackColor = SystemColors.Window;
            string nktuAccMonth = nktuAccMonthTextBox.Text.Trim();
            DateTime parsedMonth;
            // The month is checked only when nktuActiveCheckBox is checked and the box is
            // non-blank. It must parse exactly as yyyyMM, so six digits ending in 13 fail, as does
            // a seven-digit value. The null provider means the current culture is used.
            if (nktuActiveCheckBox.Checked && nktuAccMonth.Length > 0 &&
                !DateTime.TryParseExact(nktuAccMonth, "yyyyMM", null, DateTimeStyles.None, out parsedMonth))
            {
                nktuAccMonthTextBox.BackColor = Color.MistyRose;
                everythingOk = false;
            }
            // Save button
            this.saveButton.Enabled = everythingOk;
        }
        /// <summary>
        /// Offset edits re-run the full validation, so the save button follows each keystroke.
        /// </summary>
        private void topOffsetTextBox_TextChanged(object sender, EventArgs e)
        {
            this.validateControls();
        }

        private void leftOffsetTextBox_TextChanged(object sender, EventArgs e)
        {
            this.validateControls();
        }

        /// <summary>
        /// Setting Handled drops the character. Digits, backspace and both signs pass in any
        /// position, and the regex check in validateControls then rejects misplaced signs.
        /// </summary>
        private void topOffsetTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar)    // Ziffern
                && e.KeyChar != (char)8     // Backspace
                && e.KeyChar != '+'
                && e.KeyChar != '-')     
                e.Handled = true;
        }

        private void leftOffsetTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar)    // Ziffern
                && e.KeyChar != (char)8     // Backspace
                && e.KeyChar != '+'
                && e.KeyChar != '-')     
                e.Handled = true;
        }

        /// <summary>
        /// Only limits which characters can be typed; the full number is still checked by
        /// validateControls.
        /// </summary>
        private void postAccountNoTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar)    // Ziffern
                && e.KeyChar != (char)8     // Backspace
                && e.KeyChar != '-') // juristische PKs können auch mit Strichen unterteilt sein.
                e.Handled = true;
        }

        private void internalUserNoTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar)    // Ziffern
                && e.KeyChar != (char)8     // Backspace
                && e.KeyChar != '-')     // Minus Zeichen von Arcinfo DOS
                e.Handled = true;
        }

        /// <summary>
        /// Selects a tab by its zero-based position in settingsTabControl.TabPages.
        /// </summary>
        public void setVisibleTabPage(int index)
        {
            settingsTabControl.SelectedTab = settingsTabControl.TabPages[index];
        }
       
        private void connectorCommonPwdButton_Click(object sender, EventArgs e)
        {
            // The connector settings object is cast to PasswordProtector, so the cast throws if it
            // is of another type. Only an OK result from the change dialog shows the information
            // message and calls Reload.
            ConnectorPwdChangeForm changeForm = new ConnectorPwdChangeForm((PasswordProtector)FibuSyncConfiguration.Instance.Settings.ConnectorSettings);
            if (changeForm.ShowDialog().Equals(DialogResult.OK))
            {
                MessageBox.Show(Resource.GetString("S848"),
                    Resource.GetString("S264"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.Reload();
            }
        }
                
        private void exportHelpPictureBox_Click(object sender, EventArgs e)
        {
            // The help form is reused. It is filled through getExportList and shown, owned by this
            // form, only while hidden, and it is brought to the front in either case.
            if (!exportHelpForm.Visible)
            {
                ExportHelper.Instance.getExportList(ExportGroup.Standard);
                exportHelpForm.Show(this);
            }

            exportHelpForm.BringToFront();
        }

        private void archivePathButton_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current text, and the text changes only on OK, so cancelling
            // keeps the previous path.
            this.folderBrowserDialog.SelectedPath = this.archivePathTextBox.Text;
            if (DialogResult.OK.Equals(this.folderBrowserDialog.ShowDialog(this)))
            {
                this.archivePathTextBox.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void archivingMethodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The archive path stays editable unless the selected item equals the localized text
            // of ArchivingMethod.Disabled, so the combo items must be those same resource strings
            // for the comparison to match.
            this.archivePathTextBox.Enabled = !this.archivingMethodComboBox.SelectedItem.Equals(Resource.GetEnumString(ArchivingMethod.Disabled));
        }

        private void connectorPwdResetButton_Click(object sender, EventArgs e)
        {
            // The result of ResetPassword picks the message. True shows the information box and
            // reloads the form; false shows the error box owned by this form and leaves the form
            // as it is.
            if (((PasswordProtector)FibuSyncConfiguration.Instance.Settings.ConnectorSettings).ResetPassword())
            {
                MessageBox.Show(Resource.GetString("S964"), 
                    Resource.GetString("S264"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.Reload();
            }
            else
                MessageBox.Show(this, 
                    Resource.GetString("S966"), 
                    Resource.GetString("S965"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
        }

        private void abacusEditCPCButton_Click(object sender, EventArgs e)
        {
            // Opened modally; its dialog result is not used here.
            SwiftCompanyPaymentCentreForm f = new SwiftCompanyPaymentCentreForm();
            f.ShowDialog(this);
        }

        private void autosaveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking restores the stored AutosaveInterval, or 5 when that is zero or negative.
            // Unchecking sets the value to 0, which needs the control's Minimum to allow 0,
            // because NumericUpDown rejects out-of-range values.
            bool isChecked = this.autosaveCheckBox.Checked;
            this.autosaveNumericUpDown.Enabled = isChecked;
            if (isChecked)
            {
                int interval = FibuSyncConfiguration.Instance.Settings.AutosaveInterval;
                this.autosaveNumericUpDown.Value = interval > 0 ? interval : 5;
            }
            else
                this.autosaveNumericUpDown.Value = 0;
        }

        private void autosaveNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Works together with the checkbox handler. Lowering the value below 1 unchecks the
            // box, and that handler disables the control and sets 0. The resulting ValueChanged
            // finds the box already unchecked, so CheckedChanged does not fire again and the
            // handlers stop.
            if (this.autosaveNumericUpDown.Value < 1)
                this.autosaveCheckBox.Checked = false;
        }

        /// <summary>
        /// Shared filter for digit-only boxes: everything except digits and backspace is dropped.
        /// </summary>
        private void NumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar)    // Ziffern
                && e.KeyChar != (char)8)     // Backspace
                e.Handled = true;
        }

       private void exportPathButton_Click(object sender, EventArgs e)
        {
           // getPath receives the current text, and its return value replaces it.
           exportPathTextBox.Text = getPath(exportPathTextBox.Text);
        }

        private void importPathButton_Click(object sender, EventArgs e)
        {
            importPathTextBox.Text = getPath(importPathTextBox.Text);
        }

        private void receiptPathButton_Click(object sender, EventArgs e)
        {
            receiptPathTextBox.Text = getPath(receiptPathTextBox.Text);
        }

        private void nktuActiveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both nktu inputs follow the checkbox. On unchecking, the month is cleared and
            // validation is re-run so saveButton reflects that the month rule no longer applies.
            bool isChecked = nktuActiveCheckBox.Checked;

            nktuValutaOffsetNumUpDown.Enabled = isChecked;
            nktuAccMonthTextBox.Enabled = isChecked;

            if (!isChecked)
            {
                nktuAccMonthTextBox.Text = string.Empty;
                this.validateControls();
            }
        }

        private void createPDFvoucherCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The open option can be changed only while PDF vouchers are created.
            this.openPDFvoucherCheckBox.Enabled = this.createPDFvoucherCheckBox.Checked;
        }

        private void exportFormatCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            FIBUExport.Transformation.Export.Export export = this.exportFormatCombo.SelectedItem as FIBUExport.Transformation.Export.Export;

            this.clientIdTextBox.Enabled = export != null && export.IsClientIdSupport; // Items.Clear() raises this with no selection
            this.validateControls();
        }

        private void connWorkingPathButton_Click(object sender, EventArgs e)
        {
            connWorkingPathTextBox.Text = getPath(connWorkingPathTextBox.Text);
        }
      
        private void accountingProgramCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The format list is rebuilt from AccountingPool for the chosen program, and the text
            // is cleared too so no earlier format remains. SelectionChangeCommitted fires only on
            // user selection, so programmatic changes to accountingProgramCombo do not rebuild the
            // list.
            exportFormatCombo.Items.Clear();
            exportFormatCombo.Text = string.Empty;
            AccountingProgram accountingProgram = accountingProgramCombo.SelectedItem as AccountingProgram;            
            exportFormatCombo.Items.AddRange(FibuSyncConfiguration.Instance.AccountingPool.GetExportsByAccountingProgram(accountingProgram).ToArray());
            
            // A single available format is selected automatically, which raises
            // exportFormatCombo_SelectedIndexChanged. With none or several, the empty text fails
            // validation until the user picks one.
            if (exportFormatCombo.Items.Count == 1)
                exportFormatCombo.SelectedIndex = 0;
            this.validateControls();
        }

        private void norvanixTabPage_Click(object sender, EventArgs e)
        {

        }

        private void selectKeyButton_Click(object sender, EventArgs e)
        {
            // The dialog starts in the configured CSV import path and accepts any file; the key
            // file box changes only on OK.
            openFileDialog1.InitialDirectory = FibuSyncConfiguration.Instance.Settings.CSVImportPath;
            openFileDialog1.Filter = "Key File | *.*";
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
                twintKeyFileTextBox.Text = openFileDialog1.FileName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, and the base form is
            // disposed in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
