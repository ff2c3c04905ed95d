/*
 * Edits a single Product in a dialog. The constructor copies the product's values into the
 * controls, and every text change re-runs Validate, which tints empty or non-numeric boxes and
 * enables OK only when all five text boxes pass. Clicking OK writes the control values back into
 * the Product given to the constructor, adds it to the shared product pool and serializes the
 * whole pool to products.xml. The OK button's DialogResult then closes the dialog with OK, which
 * callers check before reloading their view.
 */
#region Using Directives

using FIBUExport.Configuration;
using FIBUExport.Configuration.ProductFolder;
using FIBUExport.Resources;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion Using Directives

namespace FIBUGUI.GUI.Configuration.ProductManagement
{
    /// <summary>
    /// This class is an user interface to add a new product and save it in the
    /// configuration file.
    /// </summary>
    public class ProductAddForm : Form
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the ProductAddForm class.
        /// </summary>
        public ProductAddForm(Product product)
        {
            // Required to support the Windows Form Designer
            InitializeComponent();

            // The product must be stored before LoadData, which reads it. LoadData must run after
            // InitializeComponent, because it fills the controls created there. Each text it
            // changes raises TextChanged, so Validate sets the OK button state from the loaded
            // values.
            this.product = product;
            LoadData();

            // The header label shows the window title and is pinned to the right edge with a 6
            // pixel margin, 3 pixels higher than designed. For example, a 400 pixel wide form and
            // a 120 pixel label give x = 274.
            labelHeader.Text = Text;
            labelHeader.Location = new Point(Width - labelHeader.Width - 6, (labelHeader.Location.Y - 3));
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether the acquirer product will be active or not
        /// </summary>
        /// <value>True if the product is active, otherwise False</value>
        public bool IsActive
        {
            get
            {
                return activeCheckBox.Checked;
            }
        }

        /// <summary>
        /// Gets the Acquirer Id
        /// </summary>
        /// <value>The id of the acquirer</value>
        public string AcquirerId
        {
            get
            {
                return acquirerIdTextBox.Text;
            }
        }

        /// <summary>
        /// Gets the Acquirer Name
        /// </summary>
        /// <value>The name of the acquirer</value>
        public string AcquirerName
        {
            get
            {
                return acquirerNameTextBox.Text;
            }
        }

        /// <summary>
        /// Gets the Product Brand
        /// </summary>
        /// <value>The brand of the product</value>
        public string Brand
        {
            get
            {
                return brandTextBox.Text;
            }
        }

        /// <summary>
        /// Gets the Card Type
        /// </summary>
        /// <value>The card type of the product</value>
        public int CardType
        {
            // Trims the box text and converts it. Convert.ToInt32 throws on blank or non-integer
            // text; Validate keeps OK disabled while this box fails IsNumeric, so okButton_Click
            // can read it.
            get
            {
                return Convert.ToInt32(cardtypeTextBox.Text.Trim());
            }
        }

        /// <summary>
        /// Gets the Product Id
        /// </summary>
        /// <value>The identification number of the product</value>
        public int ProductId
        {
            // Uses the same conversion as CardType; blank or overflowing text would throw here,
            // which is why Validate disables OK for it.
            get
            {
                return Convert.ToInt32(productIdTextBox.Text.Trim());
            }
        }

        /// <summary>
        /// Gets the valuta offset for the product
        /// </summary>
        /// <value>The valuta offset for the product</value>
        public int ValutaOffset
        {
            get
            {
                // The spinner is limited to -99 through 99 in InitializeComponent, so the result
                // always fits an int.
                return Convert.ToInt32(valutaOffsetNumUpDown.Value);
            }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Resource clean up
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Private Methods

        #region Private Methods
        
        /// <summary>
        /// Loads the data
        /// </summary>
        private void LoadData()
        {
            // Copies each Product value into its control. The product id and card type are shown
            // as decimal text so that ProductId and CardType can parse them back.
            productIdTextBox.Text = product.ProductId.ToString();
            acquirerNameTextBox.Text = product.AcquirerName.ToString();
            brandTextBox.Text = product.Brand;
            acquirerIdTextBox.Text = product.AcquirerId;
            cardtypeTextBox.Text = product.CardType.ToString();
            activeCheckBox.Checked = product.Active;
            // Assigning a value outside the spinner's -99 to 99 range throws
            // ArgumentOutOfRangeException.
            valutaOffsetNumUpDown.Value = product.ValutaOffset;
        }

        #endregion Private Methods

        #region Private Methods

        /// <summary>
        /// Designer-generated layout. TextChanged on all five text boxes goes to Validate, and
        /// KeyPress on the product id and card type boxes goes to DigitIdTextBox_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductAddForm));
            this.acquirerNameTextBox = new System.Windows.Forms.TextBox();
            this.brandTextBox = new System.Windows.Forms.TextBox();
            this.acquirerIdTextBox = new System.Windows.Forms.TextBox();
            this.productIdTextBox = new System.Windows.Forms.TextBox();
            this.acquirerNameLabel = new System.Windows.Forms.Label();
            this.brandLabel = new System.Windows.Forms.Label();
            this.acquirerIdLabel = new System.Windows.Forms.Label();
            this.productIdLabel = new System.Windows.Forms.Label();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.cardtypeTextBox = new System.Windows.Forms.TextBox();
            this.cardTypeLabel = new System.Windows.Forms.Label();
            this.activeCheckBox = new System.Windows.Forms.CheckBox();
            this.activeLabel = new System.Windows.Forms.Label();
            this.valutaOffsetLabel = new System.Windows.Forms.Label();
            this.valutaOffsetNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valutaOffsetNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // acquirerNameTextBox
            // 
            resources.ApplyResources(this.acquirerNameTextBox, "acquirerNameTextBox");
            this.acquirerNameTextBox.Name = "acquirerNameTextBox";
            this.acquirerNameTextBox.TextChanged += new System.EventHandler(this.Validate);
            // 
            // brandTextBox
            // 
            resources.ApplyResources(this.brandTextBox, "brandTextBox");
            this.brandTextBox.Name = "brandTextBox";
            this.brandTextBox.TextChanged += new System.EventHandler(this.Validate);
            // 
            // acquirerIdTextBox
            // 
            resources.ApplyResources(this.acquirerIdTextBox, "acquirerIdTextBox");
            this.acquirerIdTextBox.Name = "acquirerIdTextBox";
            this.acquirerIdTextBox.TextChanged += new System.EventHandler(this.Validate);
            // 
            // productIdTextBox
            // 
            resources.ApplyResources(this.productIdTextBox, "productIdTextBox");
            this.productIdTextBox.Name = "productIdTextBox";
            this.productIdTextBox.TextChanged += new System.EventHandler(this.Validate);
            this.productIdTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DigitIdTextBox_KeyPress);
            // 
            // acquirerNameLabel
            // 
            resources.ApplyResources(this.acquirerNameLabel, "acquirerNameLabel");
            this.acquirerNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.acquirerNameLabel.Name = "acquirerNameLabel";
            // 
            // brandLabel
            // 
            resources.ApplyResources(this.brandLabel, "brandLabel");
            this.brandLabel.BackColor = System.Drawing.Color.Transparent;
            this.brandLabel.Name = "brandLabel";
            // 
            // acquirerIdLabel
            // 
            resources.ApplyResources(this.acquirerIdLabel, "acquirerIdLabel");
            this.acquirerIdLabel.BackColor = System.Drawing.Color.Transparent;
            this.acquirerIdLabel.Name = "acquirerIdLabel";
            // 
            // productIdLabel
            // 
            resources.ApplyResources(this.productIdLabel, "productIdLabel");
            this.productIdLabel.BackColor = System.Drawing.Color.Transparent;
            this.productIdLabel.Name = "productIdLabel";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.okButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.okButton.Image = global::FIBUGUI.Properties.Resources.check2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.ForeColor = System.Drawing.Color.White;
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // cardtypeTextBox
            // 
            resources.ApplyResources(this.cardtypeTextBox, "cardtypeTextBox");
            this.cardtypeTextBox.Name = "cardtypeTextBox";
            this.cardtypeTextBox.TextChanged += new System.EventHandler(this.Validate);
            this.cardtypeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DigitIdTextBox_KeyPress);
            // 
            // cardTypeLabel
            // 
            resources.ApplyResources(this.cardTypeLabel, "cardTypeLabel");
            this.cardTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.cardTypeLabel.Name = "cardTypeLabel";
            // 
            // activeCheckBox
            // 
            resources.ApplyResources(this.activeCheckBox, "activeCheckBox");
            this.activeCheckBox.Name = "activeCheckBox";
            this.activeCheckBox.UseVisualStyleBackColor = true;
            // 
            // activeLabel
            // 
            resources.ApplyResources(this.activeLabel, "activeLabel");
            this.activeLabel.BackColor = System.Drawing.Color.Transparent;
            this.activeLabel.Name = "activeLabel";
            // 
            // valutaOffsetLabel
            // 
            resources.ApplyResources(this.valutaOffsetLabel, "valutaOffsetLabel");
            this.valutaOffsetLabel.BackColor = System.Drawing.Color.Transparent;
            this.valutaOffsetLabel.Name = "valutaOffsetLabel";
            // 
            // valutaOffsetNumUpDown
            // 
            resources.ApplyResources(this.valutaOffsetNumUpDown, "valutaOffsetNumUpDown");
            this.valutaOffsetNumUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.valutaOffsetNumUpDown.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.valutaOffsetNumUpDown.Name = "valutaOffsetNumUpDown";
            // 
            // ProductAddForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage4;
            this.Controls.Add(this.valutaOffsetNumUpDown);
            this.Controls.Add(this.valutaOffsetLabel);
            this.Controls.Add(this.activeLabel);
            this.Controls.Add(this.activeCheckBox);
            this.Controls.Add(this.cardtypeTextBox);
            this.Controls.Add(this.cardTypeLabel);
            this.Controls.Add(this.acquirerNameTextBox);
            this.Controls.Add(this.brandTextBox);
            this.Controls.Add(this.acquirerIdTextBox);
            this.Controls.Add(this.productIdTextBox);
            this.Controls.Add(this.acquirerNameLabel);
            this.Controls.Add(this.brandLabel);
            this.Controls.Add(this.acquirerIdLabel);
            this.Controls.Add(this.productIdLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductAddForm";
            this.ShowInTaskbar = false;
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valutaOffsetNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Validates the entered data
        /// </summary>
        private void Validate(object sender, EventArgs e)
        {
            // Every box is checked on every change, whichever box raised the event, and one flag
            // collects all results. A failing box turns MistyRose, and a passing one returns to
            // the system window color.
            bool isValid = true;

            // The id must be non-blank after trimming and must parse as Int32. So "  " fails, and
            // so does text too large for an int, such as 99999999999.
            if (productIdTextBox.Text.Trim() == "" || !IsNumeric(productIdTextBox.Text))
            {
                isValid = false;
                productIdTextBox.BackColor = Color.MistyRose;
            }
            else
            {
                productIdTextBox.BackColor = SystemColors.Window;
            }

            // The acquirer name, brand and acquirer id only need non-blank text after trimming.
            if (acquirerNameTextBox.Text.Trim() == "")
            {
                isValid = false;
                acquirerNameTextBox.BackColor = Color.MistyRose;
            }
            else
            {
                acquirerNameTextBox.BackColor = SystemColors.Window;
            }

            if (brandTextBox.Text.Trim() == "")
            {
                isValid = false;
                brandTextBox.BackColor = Color.MistyRose;
            }
            else
            {
                brandTextBox.BackColor = SystemColors.Window;
            }

            if (acquirerIdTextBox.Text.Trim() == "")
            {
                isValid = false;
                acquirerIdTextBox.BackColor = Color.MistyRose;
            }
            else
            {
                acquirerIdTextBox.BackColor = SystemColors.Window;
            }

            // Card type gets the same blank and Int32 check as the product id.
            if (cardtypeTextBox.Text.Trim() == "" || !IsNumeric(cardtypeTextBox.Text))
            {
                isValid = false;
                cardtypeTextBox.BackColor = Color.MistyRose;
            }
            else
            {
                cardtypeTextBox.BackColor = SystemColors.Window;
            }

            // OK stays disabled until all five checks pass, which keeps okButton_Click from
            // parsing invalid numbers.
            okButton.Enabled = isValid;
        }

        /// <summary>
        /// Checks if the value is a number
        /// </summary>
        /// <returns>True if the value is a number, otherwise False</returns>
        private Boolean IsNumeric(String value)
        {
            // Int32.Parse throws on null, non-numeric or out-of-range text, and any exception maps
            // to false. Text with a leading sign, such as "-5", still parses.
            try
            {
                // Try to convert string to integer
                Int32.Parse(value);
                return (true);
            }
            catch
            {
                // Parsing failed
                return (false);
            }
        }

        /// <summary>
        /// Key Press Event method: Allows only digit characters
        /// </summary>
        private void DigitIdTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key other than a digit or Backspace is marked handled and dropped, so typing
            // cannot add letters or a minus sign. Text that arrives without a key press is still
            // checked by Validate.
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != (char)Keys.Back))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The ok button click event method to save the changes
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The values are written into the Product handed to the constructor, not into a new
            // object.
            product.ProductId = ProductId;
            product.AcquirerId = AcquirerId;
            product.AcquirerName = AcquirerName;
            product.Brand = Brand;
            product.CardType = CardType;
            product.Active = IsActive;
            product.ValutaOffset = ValutaOffset;

            // The product is added to the shared pool, and then the whole pool is written to
            // products.xml.
            FibuSyncConfiguration.Instance.ProductPool.addProduct(product);
            FibuSyncConfiguration.Instance.serializePool("products.xml", FibuSyncConfiguration.Instance.ProductPool);
        }

        #endregion Private Methods

        #region Private Fields

        private System.ComponentModel.IContainer components;
        private CustomControls.AppButton cancelButton;
        private TextBox acquirerNameTextBox;
        private TextBox brandTextBox;
        private TextBox acquirerIdTextBox;
        private TextBox productIdTextBox;
        private Label acquirerNameLabel;
        private Label brandLabel;
        private Label acquirerIdLabel;
        private Label productIdLabel;
        private CustomControls.AppButton okButton;
        private CustomControls.AppPanel panelHeader;
        private CustomControls.AppLabel labelHeader;
        /// <summary>
        /// This is the product given to the constructor; LoadData reads from it and okButton_Click
        /// writes back to it.
        /// </summary>
        private Product product;
        private TextBox cardtypeTextBox;
        private Label cardTypeLabel;
        private Label activeLabel;
        private CheckBox activeCheckBox;
        private NumericUpDown valutaOffsetNumUpDown;
        private Label valutaOffsetLabel;

        #endregion Private Fields
    }
}
