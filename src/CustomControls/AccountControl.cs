using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using FIBUExport.Resources;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;

namespace FIBUGUI.CustomControls
{
	/// <summary>
	/// Zusammenfassung für Account.
	/// </summary>
	public partial class AccountControl : System.Windows.Forms.TextBox, IValidator
    {
        #region Delegates
        /// <summary>
        /// Raised only after a pick from the double-click dialog, never on typing.
        /// </summary>
        public event EventHandler OnAccountEntered;
        #endregion

        #region Attributes
        /// <summary>
        /// True once Currency is set; autocomplete and validation are then limited to that
        /// currency.
        /// </summary>
        private bool singelCurrency;
        private bool isValid;
        private string currency = "CHF";
        private bool mandatory = true;
        private bool autoValidationEnabled = true;
        #endregion

        #region Constructors
        /// <summary>
        /// Starts in multi-currency mode; the currency field stays at its default until Currency is
        /// set.
        /// </summary>
        public AccountControl()
        {
            Initialize();
        }

        public AccountControl( BorderStyle borderStyle )
        {
            this.BorderStyle = borderStyle;
            Initialize();
        }

        public AccountControl( string curr, BorderStyle borderStyle )
        {
            this.Currency = curr;
            this.BorderStyle = borderStyle;
            Initialize();
        }
        #endregion

        #region Helper Methods
        private void Initialize()
        {
			InitializeComponent();
            LoadAutoCompleteAccounts();
        }
        
        /// <summary>
        /// Lädt die Kontonummern als AutoCompleteVorlage
        /// </summary>
        private void LoadAutoCompleteAccounts()
        {// wenn der Mode none ist, dann keine AutoComplete Liste laden
            // Custom source is emptied so no stale suggestions remain when autocomplete is off.
            if ( this.AutoCompleteMode == AutoCompleteMode.None )
            {
                this.AutoCompleteCustomSource.Clear();
                return;
            }
            List<Account> accounts = null;
            if ( singelCurrency )
            {
                // Refresh is decided by count only, so swapping one account for another with the
                // same total leaves the old list in place.
                accounts
                    = FibuSyncConfiguration.Instance.AccountStructure.getAccountsByCurrency( currency );
            }
            else
            {
                accounts = FibuSyncConfiguration.Instance.AccountStructure.Accounts;
            }
            // wenn sich die Column geändert hat, muss die Liste neu erstellt werden
            if ( accounts.Count != this.AutoCompleteCustomSource.Count )
            {
                this.AutoCompleteCustomSource.Clear();
                List<string> accountNoList = new List<string>();
                foreach ( Account account in accounts )
                {
                    accountNoList.Add( account.AccountNo );
                }
                this.AutoCompleteCustomSource.AddRange( accountNoList.ToArray() );
            }
        }
		#endregion

        #region Event Methods

        private void AccountControl_TextChanged(object sender, System.EventArgs e)
        {
            // Validate fills Tag from the lookup, so the Account property below reads the result
            // of this validation.
            if ( autoValidationEnabled )
            {
                Validate();
            }
            // In multi-currency mode, a found account also sets the currency field through the
            // Account setter.
            Account account = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo( this.Text );
            if ( ( account != null ) && ( MultiCurrencies || account.Currency == currency ) )
            {
                this.Account = account;
            }
        }
        private void AccountControl_DoubleClick(object sender, EventArgs e)
        {
            GUI.Configuration.AccountManagement.AccountSelectForm form = new GUI.Configuration.AccountManagement.AccountSelectForm( this );
            if ( form.ShowDialog() == DialogResult.OK )
            {
                // The Account is set before Text, because the TextChanged triggered by Text
                // re-validates and overwrites Tag.
                this.Account = form.SelectedAccount;
                this.Text = form.SelectedAccount.AccountNo;
                LoadAutoCompleteAccounts();
                Validate();
                if ( OnAccountEntered != null )
                {
                    OnAccountEntered( this, EventArgs.Empty );
                    // Forwarded only when someone listens to OnAccountEntered, so hosts treat a
                    // dialog pick like pressing Enter.
                    OnKeyDown( new KeyEventArgs( Keys.Return ) ); // Enter-Key soll mit OK in der Maske gleichgesetzt werden
                }
            }
        }
        #endregion

        #region Override Methods
        protected override void OnPaint( PaintEventArgs pe )
        {
            base.OnPaint( pe );
        }
        #endregion

		#region Properties
        public string Currency
        {
			get{ return this.currency; }
			set{ 
				bool change = false;
				// In multi-currency mode the list is always reloaded, even for the same currency,
				// because it still holds all accounts.
				if ( ( MultiCurrencies ) || ( this.currency != value ) )
				{ change = true; }
                // Setting any currency switches the control into single-currency mode.
                singelCurrency = true;
				currency = value;
				if( change )
				{
					LoadAutoCompleteAccounts();
				}
			}
		}
	    public bool MultiCurrencies
	    {
            get{ return !singelCurrency; }
            set{ singelCurrency = !value; }
	    }
        public bool AutoValidationEnabled
        { set{ this.autoValidationEnabled = value; } get { return this.autoValidationEnabled; } }
        public Account Account
        {
            set
            {
                this.Tag = value;
                // Currency follows the account only in multi-currency mode; a fixed currency is
                // never overwritten.
                if ( ( value != null ) && ( MultiCurrencies ) )
                {
                    this.currency = value.Currency;
                }
            }
            get
            {
                if ( this.Tag is Account )
                {
                    return ( Account )this.Tag;
                }
                return null;
            }
        }
        /// <summary>
        /// Definiert, ob der Eintrag zwingend vorhanden sein muss,
        /// oder ob sogar ein lehres Feld akzeptiert ist.
        /// </summary>
        public bool IsMandatory
	    {
            set
			{
				mandatory = value;
                Validate();
			}
            get{ return mandatory; }
	    }
		#endregion

        #region IValidator Member
        /// <summary>
        /// With auto-validation off, Text changes never update isValid, so it is recomputed here.
        /// </summary>
        public bool IsValid()
        {
            if ( !autoValidationEnabled )
            {
                Validate();
            }
            return isValid;
        }
        public bool Validate()
        {
            // Non-mandatory empty input counts as valid and clears any previously matched account.
            if ( mandatory || this.Text.Trim().Length > 0 )
            {// wenn Mandatory, dann gegen alle Kombinationen prüfen
                if ( singelCurrency )
				{
					isValid = ControlHelper.ValidateAccount( this, currency );
				}
				else
				{
					isValid = ControlHelper.ValidateAccount( this );
				}
			}
            else
            {
                isValid = true;
                this.Tag = null;
                this.BackColor = SystemColors.Window;
            }
            if ( Account != null )
            {
                toolTip.SetToolTip( this, Account.Description );
            }
            else if ( this.Text.Length > 0 )
            {
                toolTip.RemoveAll();
            }
            else
            {
                toolTip.SetToolTip( this, Resource.GetString( "S934" ) );
            }
            return isValid;
        }
        #endregion
    }

    /// <summary>
    /// Every check colours the control: Window when it passes, MistyRose when it fails.
    /// </summary>
    public class ControlHelper
    {

		/// <summary>
		/// Prüft ob die Kontonummer existiert und setzt den Hintergrund rot wenn sie nicht existiert.
		/// </summary>
		/// <returns>Gibt true wenn der Account chon existiert, false wenn nicht</returns>
		public static bool ValidateAccount(AccountControl accountCtrl)
		{
			bool exists=true;
            // Tag is replaced by the lookup result, so an account that no longer matches is
            // dropped.
            accountCtrl.Tag = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo( accountCtrl.Text );
            if ( accountCtrl.Tag != null )
            {
                accountCtrl.BackColor = SystemColors.Window;
            }
            else
            {
                accountCtrl.BackColor = Color.MistyRose;
                exists = false;
            }
			return exists;
		}
		/// <summary>
		/// Prüft ob die Kontonummer existiert und setzt den Hintergrund rot wenn sie nicht existiert.
		/// </summary>
		/// <returns>Gibt true wenn der Account chon existiert, false wenn nicht</returns>
		public static bool ValidateAccount(AccountControl accountCtrl, string currency)
		{
			bool exists = true;
            // Matches the number only together with the currency, so a valid number in another
            // currency fails here.
            accountCtrl.Tag = FibuSyncConfiguration.Instance.AccountStructure.getValidatedAccount( accountCtrl.Text, currency );
			if( accountCtrl.Tag != null )
			{
                accountCtrl.BackColor = SystemColors.Window;
			}
			else
			{
                accountCtrl.BackColor = Color.MistyRose;
				exists = false;
			}
			return exists;
		}
		/// <summary>
		/// Prüft, ob zwei Konti nicht identisch sind
		/// </summary>
		/// <returns>Gibt true, wenn sie nicht identisch sind</returns>
		public static bool ValidateEqualityAccounts(AccountControl debitElement, AccountControl creditElement)
		{
			bool valid = true;
			// Two empty Tags are not flagged; only an identical resolved account on both sides
			// fails.
			if( debitElement.Tag != null && debitElement.Tag.Equals( creditElement.Tag ) ) // if one Element is null, then equalitycheck is not possible
			{
				debitElement.BackColor = Color.MistyRose;
				creditElement.BackColor = Color.MistyRose;
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Prüft die Konti, ob die Nummer existieren. Setzt den Hintergrund rot wenn sie nicht existiert.
		/// </summary>
		/// <returns>Gibt true wenn alle Accounts existieren, false wenn mindestens einer nicht existiert</returns>
		public static bool ValidateAccounts(AccountControl debitElement, AccountControl creditElement)
		{
			bool valid = true;
			// Both controls are validated without short-circuit, so each gets its colour and
			// tooltip.
			if( !debitElement.Validate() )
			{
				valid = false;
			}
			if( !creditElement.Validate() )
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Prüft, ob die VATCode-Kombination vorhanden ist
        /// und setzt den Hintergrund rot wenn sie nicht existiert.
		/// </summary>
		/// <returns>Gibt true wenn die VAT-Kombination existiert, false wenn nicht</returns>
        public static bool ValidateVATCode( VATCodeControl vatControl )
        {
            bool valid = true;
            vatControl.Tag = FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode( vatControl.Text );
            // leere VATCodes erlauben
            if ((vatControl.Text.Trim() == string.Empty) || (vatControl.Tag != null))
            {
                vatControl.BackColor = SystemColors.Window;
            }
            else
            {
                vatControl.BackColor = Color.MistyRose;
                valid = false;
            }
            return valid;
        }
		/// <summary>
		/// Prüft, ob die Kombination der VATCodes vorhanden ist
		/// und setzt den Hintergrund rot wenn sie nicht existiert.
		/// </summary>
		/// <returns>Gibt true wenn beide VAT-Code-Kombinationen existieren, false wenn einer nicht existiert</returns>
		public static bool ValidateVATCodes(VATCodeControl debitVAT, VATCodeControl creditVAT)
		{
			bool valid = true;
			if( !debitVAT.Validate() )
			{
				valid = false;
			}
			if( !creditVAT.Validate() )
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Prüft, ob die Belegnummer vorhanden ist
		/// und setzt den Hintergrund rot wenn sie nicht existiert.
		/// </summary>
		/// <returns>Gibt true wenn die Belegnummer leer ist oder existiert, false wenn nicht</returns>
        public static bool ValidateVoucherNumber( VoucherNumberControl voucherControl )
        {
            bool valid = true;
            voucherControl.Tag = null;
            voucherControl.BackColor = SystemColors.Window;
            // The "S128" placeholder text, set by the dialog for no selection, is treated like an
            // empty field.
            if (( voucherControl.Text.Trim().Length > 0)
                && ( voucherControl.Text != Resource.GetString( "S128" ) ) )
            {
                voucherControl.Tag = FibuSyncConfiguration.Instance.VoucherNumberPool.GetByName( voucherControl.Text );
                if (voucherControl.Tag == null) 
                {
                    valid = false;
                    voucherControl.BackColor = Color.MistyRose;
                }
            }
            return valid;
        }

        // das TextBox-Control für das DataGrid
        public static void CustomEditInitEvent( Janus.Windows.GridEX.InitCustomEditEventArgs e )
        {
            if ( e.EditControl is TextBox )
            {
                TextBox control = ( TextBox )e.EditControl;
                // A non-zero EditChar means editing began with a keystroke, so that character
                // replaces the content and the caret goes to the end.
                if ( e.EditChar != 0)
                {
                    control.Text = e.EditChar.ToString();
                    control.SelectionStart = control.Text.Length;
                }
                else
                {
                    if ( e.Value == null )
                    {
                        control.Text = string.Empty;
                    }
                    else
                    {
                        control.Text = e.Value.ToString();
                    }
                    // Opened without a keystroke: the existing value is fully selected so typing
                    // replaces it.
                    control.SelectionLength = control.Text.Length;
                }
            }
        }

        public static void CustomEditEndEvent( Janus.Windows.GridEX.EndCustomEditEventArgs e )
        {
            CustomEditEndEvent( e, false );
        }

        /// <summary>
        /// Speichert den Wert des Controls gegebenenfalls, sonst canceln.
        /// </summary>
        public static void CustomEditEndEvent( Janus.Windows.GridEX.EndCustomEditEventArgs e, bool validValueRequired )
        {
            if ( e.EditControl != null )
            {
                bool valid = true;
                // The stored value is always the trimmed text, even when no validator check runs.
                object value = e.EditControl.Text.Trim();
                if ( validValueRequired && e.EditControl is IValidator )
                {
                    valid = ( ( IValidator )e.EditControl ).IsValid();
                }
                if ( valid )
                {
                    e.Value = value;
                }
                else
                {
                    // An invalid entry cancels the update so the grid keeps its old cell value.
                    e.CancelUpdate = true;
                }
            }
        }
	}
}
