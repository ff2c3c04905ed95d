/*
 * A text box for voucher number names that suggests the configured names and, unless auto
 * validation is switched off, revalidates on text change. ControlHelper.ValidateVoucherNumber
 * resets Tag and the background, then looks up non-empty text that is not the S128 resource text.
 * Empty text and the S128 text are valid with Tag left null. The tooltip shows the matched entry's
 * name, start value and current value, and falls back to a resource hint. Double-clicking opens a
 * selection dialog seeded with the current Tag. OK writes the selected name, or the S128 text when
 * nothing was selected, while Abort writes the S128 text.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using FIBUExport.Resources;
using FIBUExport.Configuration;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUExport.Configuration.VoucherNumberFolder;

namespace FIBUGUI.CustomControls
{
    public partial class VoucherNumberControl : System.Windows.Forms.TextBox, IValidator
    {
        #region Delegates
        /// <summary>
        /// Raised only after the dialog returns OK.
        /// </summary>
        public event EventHandler OnVoucherNumberEntered;
        #endregion
        #region Attributes
        /// <summary>
        /// Starts true so IsValid reports valid before the first validation.
        /// </summary>
        private bool isValid = true;
        /// <summary>
        /// When false, text changes do not revalidate, and IsValid keeps returning the last cached
        /// result until Validate is called.
        /// </summary>
        private bool autoValidationEnabled = true;
        #endregion
        #region Constructors
        public VoucherNumberControl()
        {
            InitializeComponent();
            // Suggestions are loaded once at construction and refreshed after dialog picks.
            LoadAutoCompleteValues();
        }
        #endregion
        #region Override Methods
        protected override void OnPaint( PaintEventArgs pe )
        {
            base.OnPaint( pe );
        }
        #endregion
        #region Helper Methods

        /// <summary>
        /// Lädt die Belegnummern als AutoCompleteVorlage
        /// </summary>
        private void LoadAutoCompleteValues()
        {
            // foreach over this non-generic list casts each element to VoucherNumber, so any
            // element of another type throws.
            ArrayList values = FibuSyncConfiguration.Instance.VoucherNumberPool.VoucherNumbers;
            // wenn sich die Column geändert hat, muss die Liste neu erstellt werden
            if ( values.Count != this.AutoCompleteCustomSource.Count )
            {
                this.AutoCompleteCustomSource.Clear();
                List<string> accountNoList = new List<string>();
                foreach( VoucherNumber voucherNumber in values )
                {
                    accountNoList.Add( voucherNumber.Name );
                }
                this.AutoCompleteCustomSource.AddRange( accountNoList.ToArray() );
            }
        }
        #endregion
        #region IValidator Member
        public bool IsValid()
        {
            // Does not revalidate, even when auto validation is off.
            return isValid;
        }
        public bool Validate()
        {
            // Tag is non-null afterwards only for a name found in the pool.
            isValid = ControlHelper.ValidateVoucherNumber( this );
            if ( this.Tag != null )
            {
				VoucherNumber prevVchCode = ( VoucherNumber )this.Tag;
                // An entry named "A" with start 1 and current 42 shows "A (1/42)".
                toolTip.SetToolTip( this, string.Format( "{0} ({1}/{2})" , prevVchCode.Name, prevVchCode.StartValue, prevVchCode.CurrentValue ));
            }
			else
			{
                // Unlike the VAT control, unknown typed text also gets the hint.
                toolTip.SetToolTip( this, Resource.GetString( "S953" ) );
			}
            return isValid;
        }
        #endregion
        #region Properties
        public bool AutoValidationEnabled
        { set{ this.autoValidationEnabled = value; } get { return this.autoValidationEnabled; } }
        #endregion
        #region Event Methods
        /// <summary>
        /// Wired to this control's TextChanged in its designer file despite the VATCode names.
        /// </summary>
        private void VATCodeControl_TextChanged( object sender, System.EventArgs e )
        {
            if ( autoValidationEnabled )
            {
                Validate();
            }
        }
        private void VATCodeControl_DoubleClick( object sender, EventArgs e )
        {
            GUI.Configuration.VoucherNumberManagement.VoucherNumberSelectForm form
                = new FIBUGUI.GUI.Configuration.VoucherNumberManagement.VoucherNumberSelectForm( ( VoucherNumber )this.Tag, true );
            DialogResult result = form.ShowDialog();
            if ( result == DialogResult.OK )
            {
                if ( form.SelectedVoucherNumber != null )
                {
                    // Setting Text may trigger Validate, which sets Tag from the lookup. The
                    // assignment below then overwrites it with the dialog's object.
                    this.Text = form.SelectedVoucherNumber.Name;
                }
                else
                {
                    // The S128 text represents "no voucher number" and validates without a Tag.
                    this.Text = Resource.GetString( "S128" );
                }
                this.Tag = form.SelectedVoucherNumber;
                if ( OnVoucherNumberEntered != null )
                {
                    OnVoucherNumberEntered( this, EventArgs.Empty );
                }
                // Rebuilds suggestions if the number of configured names changed.
                LoadAutoCompleteValues();
            }
            else if ( result == DialogResult.Abort )
            {
                // Tag is cleared first; the S128 text then validates as valid with no Tag.
                this.Tag = null;
                this.Text = Resource.GetString( "S128" );
            }
        }
        #endregion
    }

}
