/*
 * Edits a branch in a dialog: the constructor copies the given CPBranch into the text boxes, the
 * caller reads the edited values back through the read-only properties, and closing with OK is
 * refused while another branch already uses the entered filial number. The filial number box
 * accepts only digits and backspace, and OK stays enabled only while that box holds a numeric
 * value.
 */
using FIBUExport.Configuration;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Common;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FIBUExport.Resources;
using FIBUGUI.Properties;
using FIBUGUI.Classes;
using FIBUGUI.GUI;
using FIBUGUI.CustomControls;

namespace FIBUGUI.GUI.Configuration
{
    /// <summary>
    /// The <c>BranchEditForm</c> class represents a branch editor.
    /// </summary>
    public partial class BranchEditForm : Form
    {
        /// <summary>
        /// Branch being edited; its BranchId tells the closing check which match is the branch
        /// itself.
        /// </summary>
        private CPBranch branch;

        /// <summary>
        /// Constructor.
        /// </summary>
        public BranchEditForm(CPBranch branch)
        {
            InitializeComponent();

            this.branch = branch;

            // Must follow InitializeComponent, since it writes into the text boxes created there.
            LoadData();

            //Titel im Kopfbereich setzen
            labelHeader.Text = this.Text;
            // Right-aligns the header 6 pixels from the form's right edge and lifts it 3 pixels,
            // e.g. form width 400 and label width 120 give X = 274.
            labelHeader.Location = new Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
        }

        public void LoadData()
        {
            nameTextBox.Text = branch.CommonName;
            streetTextBox.Text = branch.Street;
            plzTextBox.Text = branch.PostalCode;
            cityTextBox.Text = branch.City;
            branchIdTextBox.Text = branch.BranchId;
            filialNummerTextBox.Text = branch.FilialNummer.ToString();
        }

        /// <summary>
        /// Pasted text does not raise KeyPress, so TextChanged checks the content again.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Prüfen, ob es sich um ein Zahlen- oder ein Backspace-Zeichen handelt (ASCII 8) 
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                // es handelt sich um ein nicht erlaubtes Zeichen, also löschen 
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty or whitespace-only text also disables OK.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            bool sicht;
            if (filialNummerTextBox.Text.Trim() != "")
            {
                if (!Util.isNumeric(filialNummerTextBox.Text))
                {
                    sicht = false;
                }
                else
                {
                    sicht = true;
                }
            }
            else
                sicht = false;
            
            this.okButton.Enabled = sicht;
        }

        #region Propertys
        public string BranchName
        {
            get
            {
                return nameTextBox.Text;
            }
        }

        public string BranchStreet
        {
            get
            {
                return streetTextBox.Text;
            }
        }

        public string BranchPLZ
        {
            get
            {
                return plzTextBox.Text;
            }
        }

        public string BranchCity
        {
            get
            {
                return cityTextBox.Text;
            }
        }

        public string BranchId
        {
            get
            {
                return branchIdTextBox.Text;
            }
        }

        /// <summary>
        /// long.Parse throws on empty text or values beyond the long range, e.g. 20 digits.
        /// </summary>
        public long BranchFilialNummer
        {
            get
            {
                return long.Parse(filialNummerTextBox.Text);
            }
        }
        #endregion

        /// <summary>
        /// Only an OK close is checked: a branch found with the same filial number blocks closing
        /// with message S052 unless it has this branch's BranchId; with no branch, any match
        /// blocks. Setting e.Cancel keeps the dialog open for correction.
        /// </summary>
        private void BranchEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                FIBUExport.Configuration.OrganizationFolder.CPBranch geanderteFilial = FIBUExport.Configuration.FibuSyncConfiguration.Instance.OrganizationStructure.getCPBranchByFilialNummer(BranchFilialNummer);
                if (geanderteFilial != null)
                {
                    if (branch != null)
                    {
                        if (!geanderteFilial.BranchId.Equals(branch.BranchId))
                        {
                            MessageBox.Show(Resource.GetString("S052"));
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resource.GetString("S052"));
                        e.Cancel = true;
                    }
                    
                }
                
            }
        }
    }
}
