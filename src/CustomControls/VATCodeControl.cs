/*
 * A text box for VAT codes that suggests the configured codes and revalidates on every text
 * change. Validation goes through ControlHelper.ValidateVATCode, which stores the looked-up
 * VATCode in Tag and tints the background. The tooltip then shows that code's description and
 * rate; typed but unknown text clears the tooltip, and empty text shows a resource hint.
 * Double-clicking opens a selection dialog. OK writes the chosen code and raises OnVATCodeEntered,
 * while Abort clears the box.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using FIBUExport.Resources;
using FIBUExport.Configuration;
using FIBUExport.Configuration.VATCodeFolder;

namespace FIBUGUI.CustomControls
{
	public partial class VATCodeControl : System.Windows.Forms.TextBox, IValidator
    {
		#region Delegates
		/// <summary>
		/// Raised only after a dialog pick, not when a code is typed.
		/// </summary>
		public event EventHandler OnVATCodeEntered;
		#endregion
		#region Attributes
        /// <summary>
        /// Starts true, so IsValid reports valid before any text is entered.
        /// </summary>
        private bool isValid = true;
        #endregion
        #region Constructors
        public VATCodeControl()
        {
			Initialize();
        }

        public VATCodeControl( BorderStyle borderStyle )
        {
            this.BorderStyle = borderStyle;
			Initialize();
        }
        #endregion
        #region Helper Methods
		private void Initialize()
		{
			InitializeComponent();
            // Suggestions are loaded once here and refreshed only after a dialog pick.
            LoadAutoCompleteVATCodes();
		}

        /// <summary>
        /// Lädt die VAT-Codes als AutoCompleteVorlage
        /// </summary>
        private void LoadAutoCompleteVATCodes()
        {
            List<VATCode> vatCodes = FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes;
            // wenn sich die Column geändert hat, muss die Liste neu erstellt werden
            if ( vatCodes.Count != this.AutoCompleteCustomSource.Count )
            {
                this.AutoCompleteCustomSource.Clear();
                List<string> vatCodeNumberList = new List<string>();
                foreach( VATCode vatCode in vatCodes )
                {
                    // Suggestions and a dialog pick both write Code into the
                    // text; both must match what the lookup expects.
                    vatCodeNumberList.Add( vatCode.Code );
                }
                this.AutoCompleteCustomSource.AddRange( vatCodeNumberList.ToArray() );
            }
        }
        #endregion
        #region Override Methods
        protected override void OnPaint( PaintEventArgs pe )
        {
            base.OnPaint( pe );
        }
		#endregion
        #region IValidator Member
        /// <summary>
        /// Returns the result cached by the last Validate without checking again.
        /// </summary>
        public bool IsValid()
        {
            return isValid;
        }
        public bool Validate()
        {
            // Empty text counts as valid and leaves Tag null.
            isValid = ControlHelper.ValidateVATCode( this );
			if ( this.Tag != null )
			{
                VATCode vatCode = ( VATCode )this.Tag;
                // A code with description "Standard" and rate 7.7 shows "Standard (7.7%)".
                toolTip.SetToolTip( this, string.Format( "{0} ({1}%)" , vatCode.Description, vatCode.Rate ));
			}
			else
			{
				// Unknown typed text gets no tooltip; an empty box shows the hint.
				if ( this.Text.Length > 0 )
				{
                    toolTip.RemoveAll();
				}
				else
				{
					toolTip.SetToolTip( this, Resource.GetString( "S935" ) );
				}
			}
            return isValid;
        }
        #endregion
        #region Event Methods
        private void VATCodeControl_TextChanged( object sender, EventArgs e )
        {
            // Every keystroke revalidates; this control has no switch to turn that off.
            Validate();
        }
        private void VATCodeControl_DoubleClick( object sender, EventArgs e )
        {
            GUI.Configuration.VATCodeManagement.VATCodeSelectForm form = new FIBUGUI.GUI.Configuration.VATCodeManagement.VATCodeSelectForm( this );
            DialogResult result = form.ShowDialog();
            if ( result == DialogResult.OK )
            {
				// Setting Text afterwards fires TextChanged, and Validate then replaces this Tag
				// with the lookup result. If the text is unchanged, no event fires and the
				// dialog's object stays.
				this.Tag = form.SelectedVATCode;
                this.Text = form.SelectedVATCode.Code;
				if ( OnVATCodeEntered != null )
				{
					OnVATCodeEntered( this, EventArgs.Empty );
				}
                // Rebuilds suggestions if the number of configured codes changed.
                LoadAutoCompleteVATCodes();
            }
            else if ( result == DialogResult.Abort )
            {
                // Clearing the text revalidates, which leaves the box valid and showing the empty
                // hint.
                this.Tag = null;
                this.Text = string.Empty;
            }
        }
		#endregion
    }
}
