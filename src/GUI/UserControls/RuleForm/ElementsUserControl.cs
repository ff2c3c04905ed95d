/*
 * The account, VAT and extra element inputs for one side of a booking rule. Element 1 is the fixed
 * account box, and elements 2 and up are ElementUserControl rows. These rows are created from
 * ExportHelper's element table and held in elementList by index inside a flow panel. DCFlag sets
 * the title and decides whether SetBookingRule reads the rule itself or its first detail rule.
 * TransformationType can turn off account and VAT validation. All input changes are funnelled
 * through AnyInputTextChanged into one OnInputChanged event for the host form.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUGUI.Classes;
using FIBUGUI.GUI.Export;
using FIBUGUI.GUI.UserControls.RuleForm;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUExport.Resources;
using FIBUExport.Configuration;
using FIBUExport.Transformation.Export;

#endregion

namespace FIBUGUI.GUI.UserControls.RuleForm
{
	public partial class ElementsUserControl : System.Windows.Forms.UserControl
	{
		private TransformationType transformationType;
		private DCFlagType dcFlag;
        /// <summary>
        /// Element definitions keyed by element index. Index 1 describes the account box and has no
        /// row; the field initializer has filled it before the constructor calls InitElements.
        /// </summary>
        private Dictionary<int, ElementInfo> elements = ExportHelper.Instance.getExportElements();
	
		private BookingTextHelpForm bookingTextHelpForm;
        private Boolean validateAll = true;

        /// <summary>
        /// Holds only rows for indexes 2 and above, keyed by the same index as elements.
        /// </summary>
        private Dictionary<int, ElementUserControl> elementList = new Dictionary<int, ElementUserControl>();

        #region private_fields
        private Label labelTitle;
        private Label labelElement1;
        private Label labelVAT;
        private CheckBox vatInclusiveCheckBox;
        private CustomControls.VATCodeControl vatTextBox;
        private CustomControls.AccountControl element1TextBox;
        private FlowLayoutPanel elementsPanel;
        private CustomControls.AppButton addElementButton;
        private PictureBox pictureBoxAccount;
        #endregion
        #region event_handling
        public event EventHandler OnInputChanged;
        #endregion

        #region cstructor
        public ElementsUserControl()
		{
            InitializeComponent();

            this.SetTitle();

            this.InitElements();
            this.addElementButton.Visible = false;
        }
        #endregion

        /// <summary>
        /// Requires the element table to contain index 1, since the indexer throws otherwise.
        /// </summary>
        public void InitElements() {

            this.element1TextBox.IsMandatory = this.elements[1].IsMandatory;
            this.element1TextBox.OnAccountEntered += this.AnyInputTextChanged;

            // Caps the number of rows created at start. Index 1 adds no row, so for indexes 1 to
            // 6, rows 2 to 5 are built and the loop stops before 6.
            int maxElements = 4;

            foreach(ElementInfo info in elements.Values) {
                if(elementList.Count >= maxElements) {
                    break;
                }
                this.addElement(info);
            }
        }		
		
		public void SetBookingRule(BookingRule ruleToEdit)
		{
            this.SetBookingRule(ruleToEdit, true);
        }

        /// <summary>
        /// For a non-DEBIT flag with no detail rules, localRule keeps its defaults, so only the
        /// unset elements are passed to SetValue.
        /// </summary>
        public void SetBookingRule(BookingRule ruleToEdit, bool inclAccount) {

            BookingRuleBasics localRule = new BookingRuleBasics();

            if (DCFlag == DCFlagType.DEBIT)
            {
                localRule.Element1 = ruleToEdit.Element1;
                localRule.Element2 = ruleToEdit.Element2;
                localRule.Element3 = ruleToEdit.Element3;
                localRule.Element4 = ruleToEdit.Element4;
                localRule.Element5 = ruleToEdit.Element5;
                localRule.VATCode = ruleToEdit.VATCode;
                localRule.VATExclusive = ruleToEdit.VATExclusive;
            }
            else if (ruleToEdit.DetailRules.Count > 0)
            {
                DetailRule rule = (DetailRule)ruleToEdit.DetailRules[0];
                localRule.Element1 = rule.Element1;
                localRule.Element2 = rule.Element2;
                localRule.Element3 = rule.Element3;
                localRule.Element4 = rule.Element4;
                localRule.Element5 = rule.Element5;
                localRule.VATCode = rule.VATCode;
                localRule.VATExclusive = rule.VATExclusive;
            }

            if (inclAccount && localRule.Element1 != null) {
                element1TextBox.Tag = localRule.Element1;
                // The Account property reads the Tag, and the Text shows the number. Setting
                // SelectedText replaces the current selection instead of the whole text.
                element1TextBox.SelectedText = localRule.Element1.AccountNo;
            }

            // Indexes without a row are ignored by SetValue. Each value that is set fires that
            // row's TextChanged, which re-validates it and raises OnInputChanged.
            this.SetValue(2, localRule.Element2);
            this.SetValue(3, localRule.Element3);
            this.SetValue(4, localRule.Element4);
            this.SetValue(5, localRule.Element5);

            if (localRule.VATRequired) {
                this.vatTextBox.Tag = localRule.VATCode;
                this.vatTextBox.SelectedText = localRule.VATCode.Code;
                this.vatInclusiveCheckBox.Enabled = true;
                // The checkbox shows "inclusive", so it is the inverse of the rule's VATExclusive
                // flag.
                this.vatInclusiveCheckBox.Checked = !localRule.VATExclusive;
            }
        }
        

		private void SetTitle() 
		{
            // Any flag other than DEBIT gets the second title.
            labelTitle.Text = this.DCFlag == DCFlagType.DEBIT ? Resource.GetString("S256") : Resource.GetString("S257");
		}

        #region properties
        public String Title
        {
            get 
            {
                return this.labelTitle.Text;
            }
        }

        /// <summary>
        /// When false, ValidateElements skips the account and VAT boxes, and the VAT checkbox is
        /// enabled for any non-empty VAT text.
        /// </summary>
        public bool ValidateAll {
            get {
                return validateAll;
            } set {
                this.validateAll = value;
            }
        }

		public DCFlagType DCFlag
		{
			get 
			{
				return this.dcFlag;
			}
			set
			{				
				this.dcFlag = value;
				this.SetTitle();
			}
		}
		
		public TransformationType TransformationType
		{
			get 
			{
				return this.transformationType;
			}
			set
			{
				this.transformationType = value;
                
                // Setting EXPORT_SWIFT forces ValidateAll to false. A later ValidateAll assignment
                // can turn it back on, but other types leave it unchanged.
                if (transformationType == TransformationType.EXPORT_SWIFT) {
                    validateAll = false;
                    pictureBoxAccount.Visible = true;
                }
            }
		}
		
		public CustomControls.AccountControl AccountTextBox 
		{
			get
			{
				return this.element1TextBox;
			}
		}

        public CustomControls.VATCodeControl VATTextBox {
            get {
                return this.vatTextBox;
            }
        }

        #endregion

		#region Get/SetValue
		
		public Account Account 
		{
			get
			{
				if (element1TextBox.Tag is Account)
				{
					return (Account) element1TextBox.Tag;
				}
				return null;
			}
		}

        public String AccountText 
		{
			get
			{
				return element1TextBox.Text;
			}
		}

		public VATCode VATCode 
		{
			get
			{
				if (vatTextBox.Tag is VATCode)
				{
					return (VATCode)vatTextBox.Tag;
				}
				return null;
			}
		}
        public String VATCodeText 
		{
			get
			{
                return this.vatTextBox.Text;
			}
		}

		public bool VATExclusive
		{
			get
			{
				return !vatInclusiveCheckBox.Checked;
			}
		}

        /// <summary>
        /// Index 1 reads the account box. Indexes without a row return an empty string, and all
        /// values are trimmed.
        /// </summary>
        public string GetValue(int index) {
            if(index == 1) {
                return this.element1TextBox.Text.Trim();
            } else {
                if(!elementList.ContainsKey(index)) {
                    return string.Empty;
                }
                return elementList[index].Value.Trim();
            }
        }

        public void SetValue(int index, string value) {
            if(elementList.ContainsKey(index)) {
                elementList[index].Value = value;
            }
        }
#endregion

        /// <summary>
        /// The checks run in a fixed order, account first, then VAT, then each row, and the method
        /// returns false at the first failure.
        /// </summary>
        public bool ValidateElements() {
            if(validateAll) {
                if(!this.element1TextBox.IsValid()) {
                    return false;
                }
                if(!this.vatTextBox.IsValid()) {
                    return false;
                }
            }
            
            foreach(ElementUserControl elementUserControl in elementList.Values) {
                if(!elementUserControl.IsValid) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Indexes of 1 or less are ignored. The button is removed and re-added around the new row
        /// so it always stays last in the flow panel, and it is re-added only while a free index
        /// remains.
        /// </summary>
        private void addElement(ElementInfo info) {
            if(info.Index > 1) {
                this.HideAddElementButton();
                ElementUserControl ctrl = new ElementUserControl(info);
                ctrl.OnHelpClicked += this.helpPictureBox_Click;
                ctrl.OnInputChanged += this.AnyInputTextChanged;
                this.elementsPanel.Controls.Add(ctrl);

                elementList.Add(ctrl.Index, ctrl);

                this.ShowAddElementButton();
            }
        }

        private void ShowAddElementButton() {
            if(this.GetNextIndex() > 0) {
                this.elementsPanel.Controls.Add(this.addElementButton);
            }
        }

        private void HideAddElementButton() {
            this.elementsPanel.Controls.Remove(this.addElementButton);
        }

        /// <summary>
        /// Returns the first index of 2 or more that has no row, or 0 when none is left. For
        /// example, with indexes 1 to 6 and rows 2 to 5 it returns 6.
        /// </summary>
        private Int32 GetNextIndex() {
            if(elementList.Count < elements.Count) {
                foreach(Int32 index in elements.Keys) {
                    if(index < 2) {
                        continue;
                    }
                    if(!elementList.ContainsKey(index)) {
                        return index;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// The button is in the panel only when GetNextIndex is positive, so the lookup uses an
        /// existing index.
        /// </summary>
        private void addElementButton_Click(object sender, EventArgs e) {
            this.addElement(this.elements[this.GetNextIndex()]);
        }

        /// <summary>
        /// Creates the help form with the given HTML or updates the one that already exists. A form
        /// created here is reused by helpPictureBox_Click.
        /// </summary>
        public void SetHelpHtml(string html) {
            if(bookingTextHelpForm == null) {
                bookingTextHelpForm = new BookingTextHelpForm(html);
            } else {
                bookingTextHelpForm.SetHTML(html);
            }            
        }

        /// <summary>
        /// Shared by the account help icon and every row's help icon. The form is created lazily
        /// with the current transformation type, then shown if hidden and brought to front.
        /// </summary>
        private void helpPictureBox_Click(object sender, System.EventArgs e) {
                if (bookingTextHelpForm == null) {
                    bookingTextHelpForm = new BookingTextHelpForm(this.transformationType);
                }

                if (!bookingTextHelpForm.Visible) {
                    bookingTextHelpForm.Show(this);
                }
                bookingTextHelpForm.BringToFront();
        }

		#region AnyElementSelected
        /// <summary>
        /// The VAT inclusive checkbox is enabled only for non-empty VAT text that is valid, or for
        /// any non-empty text when ValidateAll is off. Every source, including rows and account
        /// entry, is re-raised with this control as sender.
        /// </summary>
        private void AnyInputTextChanged(object sender, System.EventArgs e) {            
            if(sender == this.vatTextBox) {
                if(this.vatTextBox.Text.Trim().Length > 0) {
                    if(this.validateAll) {
                        this.vatInclusiveCheckBox.Enabled = this.vatTextBox.IsValid();
                    } else {
                        this.vatInclusiveCheckBox.Enabled = true;
                    }
                } else {
                    this.vatInclusiveCheckBox.Enabled = false;
                }
            }
            if (this.OnInputChanged != null) {
                this.OnInputChanged(this, e);
            }
        }
		#endregion
    }
}
