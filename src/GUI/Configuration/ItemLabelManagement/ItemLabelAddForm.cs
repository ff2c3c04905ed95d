using System;
using System.Drawing;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ItemLabelFolder;

namespace FIBUGUI.GUI.Configuration.ItemLabelManagement
{
    /// <summary>
    /// The ItemLabelAddForm is used to create and edit item labels.
    /// </summary>
    public partial class ItemLabelAddForm : Form
    {
        private ItemLabel itemLabel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemLabelAddForm"/> class.
        /// </summary>
        /// <param name="label">The item label to add.</param>
        public ItemLabelAddForm(ItemLabel label)
        {
            InitializeComponent();

            itemLabel = label;
            // itemLabel must be set before this call. A null label throws here.
            LoadItemLabelData();

            // create header text label
            labelHeader.Text = this.Text;
            // Right-aligns the header 6 px from the form's right edge and lifts it 3 px. For
            // example, a form 400 wide and a label 120 wide give X = 274.
            labelHeader.Location = new Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
        }

        private void LoadItemLabelData()
        {
            nameTextBox.Text = itemLabel.Name;
            descriptionTextBox.Text = itemLabel.Description;
            exampleLabel.BackColor = itemLabel.ItemLabelColor;
            colorDialog.Color = itemLabel.ItemLabelColor;
            // Setting Checked raises CheckedChanged only if it differs from the designer state.
            // That handler then sets the preview's font colour.
            invertFontColorCheckBox.Checked = itemLabel.InvertFontColor;
        }

        private void buttonInputFile_Click(object sender, EventArgs e)
        {
            // Only OK updates the preview. ItemLabelColor reads the dialog's Color, which was
            // seeded from the label in LoadItemLabelData, so an untouched dialog returns the
            // original colour.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                exampleLabel.BackColor = colorDialog.Color;
            }
        }

        private void invertFontColorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                exampleLabel.ForeColor = Color.White;
            }
            else
            {
                exampleLabel.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Wired to the name box's TextChanged only, so it also runs at load when the name text
        /// changes.
        /// </summary>
        private void ValidateForm(object sender, EventArgs e)
        {
            Boolean isValid = true;

            // Names are trimmed here and in ItemLabelName, so " A " and "A" count as the same
            // name.
            if (nameTextBox.Text.Trim() == String.Empty)
            {
                isValid = false;
                nameTextBox.BackColor = Color.MistyRose;
            }
            else if (!FibuSyncConfiguration.Instance.ItemLabelPool.IsItemLabelUnique(nameTextBox.Text.Trim(), itemLabel.Name))
            {
                // only check for name change
                isValid = false;
                nameTextBox.BackColor = Color.MistyRose;
            }
            else
            {
                nameTextBox.BackColor = SystemColors.Window;
            }

            okButton.Enabled = isValid;
        }

        private void okButton_Click(object sender, EventArgs e)
        {

        }

        #region public methods
        /// <summary>
        /// Gets the name of the item label.
        /// </summary>
        /// <value>The name of the item label.</value>
        public String ItemLabelName
        {
            get { return nameTextBox.Text.Trim(); }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public String Description
        {
            get { return descriptionTextBox.Text.Trim(); }
        }

        /// <summary>
        /// Gets the item label color.
        /// </summary>
        /// <value>The item label color.</value>
        public Color ItemLabelColor
        {
            get { return colorDialog.Color; }
        }

        /// <summary>
        /// Specifies if the font color has to be inverted.
        /// </summary>
        /// <value><c>true</c> if [invert font color]; otherwise, <c>false</c>.</value>
        public Boolean InvertFontColor
        {
            get { return invertFontColorCheckBox.Checked; }
        }
        #endregion
    }
}
