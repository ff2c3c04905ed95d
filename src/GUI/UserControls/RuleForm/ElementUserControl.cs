/*
 * A single labelled text box row for one export element. Its label, index and mandatory flag come
 * from an ElementInfo. Every text change re-validates the input, tints the box, and raises
 * OnInputChanged. A click on the help icon is forwarded through OnHelpClicked. The owning control
 * reads IsValid and Value to validate and collect the row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FIBUGUI.GUI.UserControls.RuleForm {
    public partial class ElementUserControl : UserControl {

        #region member
        /// <summary>
        /// This default, index 0 and not mandatory, applies only when the parameterless constructor
        /// is used and Info is never set.
        /// </summary>
        private FIBUExport.Transformation.Export.ElementInfo info = new FIBUExport.Transformation.Export.ElementInfo(0, false);

        /// <summary>
        /// Starts out valid; setting Info marks an empty mandatory row invalid until its text is
        /// changed.
        /// </summary>
        private bool isValid = true;
        #endregion

        #region event_handling
        /// <summary>
        /// Both events are raised with this control as sender, so a subscriber can tell which row
        /// fired.
        /// </summary>
        public event EventHandler OnHelpClicked;

        public event EventHandler OnInputChanged;
        #endregion

        #region cstructor
        public ElementUserControl() {
            InitializeComponent();
        }

        public ElementUserControl(FIBUExport.Transformation.Export.ElementInfo info) {
            InitializeComponent();
            this.Info = info;
        }

        #endregion

        #region properties

        public FIBUExport.Transformation.Export.ElementInfo Info {
            get {
                return this.info;
            }
            // The setter only ever turns validity off and does not recolor the box. Validity and
            // color are fully recomputed only in elementTextBox_TextChanged.
            set {
                this.info = value;
                this.LabelName = this.info.Name;
                // When called from the constructor the text box is still empty, so every mandatory
                // row starts out invalid.
                if(this.info.IsMandatory && this.Value.Trim().Length == 0) {
                    this.isValid = false;
                }
            }
        }

        public String LabelName {
            get {
                return this.labelElement.Text;
            }
            set {
                this.labelElement.Text = value;
            }
        }

        public String Value {
            get {
                return this.elementTextBox.Text;
            }
            set {
                this.elementTextBox.Text = value;
            }
        }

        public Boolean IsValid {
            get {
                return this.isValid;
            }
        }

        public Int32 Index {
            get {
                return this.info.Index;
            }
        }
        #endregion

        #region textbox_handling_functions
        /// <summary>
        /// The mandatory-empty check comes first. Only non-empty or optional text is passed to
        /// VerifyPlaceholderInput, so an empty optional row still goes through that check.
        /// </summary>
        private void elementTextBox_TextChanged(object sender, EventArgs e) {
            Boolean isValid = true;

            if(this.info.IsMandatory && this.Value.Trim().Length == 0) {
                isValid = false;
            }

            if(isValid) {
                isValid = FIBUExport.Common.Util.VerifyPlaceholderInput(this.Value);
            }


            this.isValid = isValid;

            // Invalid input is shown in MistyRose; valid input gets the normal window color back.
            this.elementTextBox.BackColor = isValid ? SystemColors.Window : Color.MistyRose;

            if(this.OnInputChanged != null) {
                this.OnInputChanged(this, e);
            }
        }

        private void pictureBoxDebitElement_Click(object sender, EventArgs e) {
            if(this.OnHelpClicked != null) {
                this.OnHelpClicked(this, e);
            }
        }
        #endregion
    }
}
