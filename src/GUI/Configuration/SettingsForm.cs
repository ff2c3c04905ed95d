/*
 * Builds the settings dialog by copying every stored value into its control when the form is
 * constructed. The sources are the shared configuration singletons
 * (`FibuSyncConfiguration.Instance`, `MasterConfiguration.Instance`), the licence, the export
 * helper and the EFT endpoint registry. Simple values go straight into text boxes, check boxes,
 * pickers and combo boxes, while lists of amount sources, products, PMS endpoints, sequence
 * numbers and servers become rows in data tables behind grids. Empty transfer codes and service
 * parameters get fixed fallback values in their boxes only. The constructor writes nothing back to
 * the configuration, and it ends by calling `validateControls`, creating the export help window,
 * placing the header label and calling `Reload`.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Abrantix.EFTConnect;
using FIBUExport;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Configuration.CurrencyFolder;
using FIBUExport.Configuration.ProductFolder;
using FIBUExport.Resources;
using FIBUExport.Transformation.Export;
using FIBUExport.Transformation.Import;
using FIBUGUI.GUI.Export;
using FIBULicence;
using MessageBox = System.Windows.Forms.MessageBox;
using Util = FIBUExport.Common.Util;

#endregion

namespace FIBUGUI.GUI.Configuration
{
    /// <summary>
    ///     Eine Form um die Einstellungen zu verwalten.
    /// </summary>
    public partial class SettingsForm : Form
    {
        /// <summary>
        ///     Text of the connector password button when no password is set (kept from the designer).
        /// </summary>
        private string defaultConnectorPwdButtonText;

        /// <summary>
        ///     The export help window, created once in the constructor.
        /// </summary>
        private ExportHelpForm exportHelpForm;

        #region public

        /// <summary>
        ///     Erstellt ein SettingsForm Objekt
        /// </summary>
        public SettingsForm()
        {
            // Must run first, because it creates every control the rest of the constructor fills;
            // touching a control before it would hit an unassigned field.
            InitializeComponent();

            // set inital data for all fields
            var activeProgram =
                FibuSyncConfiguration.Instance.AccountingPool.GetAccountingProgram(
                    FibuSyncConfiguration.Instance.Settings.AccountingProgram);
            // The combo offers all accounting programs but selects the one resolved from the
            // stored program setting, and that same resolved program then limits the export
            // formats offered below.
            accountingProgramCombo.Items.AddRange(FibuSyncConfiguration.Instance.AccountingPool.AccountingPrograms
                .ToArray());
            accountingProgramCombo.SelectedItem = activeProgram;

            // fills all exportFormats in the exportFormat Combobox
            exportFormatCombo.Items.AddRange(
                FibuSyncConfiguration.Instance.AccountingPool.GetExportsByAccountingProgram(activeProgram).ToArray());

            // The format list holds only exports of the active program, so the current export
            // instance can only appear selected if it belongs to that program's list.
            exportFormatCombo.SelectedItem = ExportHelper.Instance.getExportInstance();

            // `DateTimePicker.Value` throws when the stored date falls outside the picker's
            // `MinDate`/`MaxDate`, which would abort construction of the whole form.
            activationDateTimePicker.Value = FibuSyncConfiguration.Instance.Settings.ActivationDate;
            deactivationDateTimePicker.Value = FibuSyncConfiguration.Instance.Settings.DeactivationDate;

            createPDFvoucherCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.CreatePDFvoucher;
            openPDFvoucherCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.OpenPDFvoucher;

            var bookingTextLimit = FibuSyncConfiguration.Instance.Settings.BookingTextLimit;
            // A limit of zero or less is shown as an empty box rather than a number; for example a
            // stored 0 gives "", while 120 gives "120".
            bookingTextLimitlTextBox.Text = bookingTextLimit > 0 ? bookingTextLimit.ToString() : string.Empty;

            checkBoxIban.Checked = FibuSyncConfiguration.Instance.Settings.IBANRechner;
            textBoxBLZ.Text = FibuSyncConfiguration.Instance.Settings.IbanBlz;
            checkBoxCamt053.Checked = FibuSyncConfiguration.Instance.Settings.Camt053;
            checkBoxCamt053Aggregation.Checked = FibuSyncConfiguration.Instance.Settings.Camt053Aggregation;

            // The Abacus port is numeric in the settings and shown through `ToString`, so the box
            // always holds digits after loading.
            clientIdTextBox.Text = FibuSyncConfiguration.Instance.Settings.ClientId;
            abacusHostTextBox.Text = FibuSyncConfiguration.Instance.Settings.AbacusViHostname;
            abacusPortTextBox.Text = FibuSyncConfiguration.Instance.Settings.AbacusViPortNo.ToString();
            abacusUserTextBox.Text = FibuSyncConfiguration.Instance.Settings.AbacusViUsername;

            // The lead currency list is built from the codes of every currency in the pool, in
            // pool order, before the stored lead currency code is selected among them.
            foreach (Currency currency in FibuSyncConfiguration.Instance.CurrencyPool.getCurrencies()) {
                comboLeadCurrency.Items.Add(currency.Code);
            }
            comboLeadCurrency.SelectedItem = FibuSyncConfiguration.Instance.Settings.LeadCurrency;

            // paths
            appPathTextBox.Text = MasterConfiguration.Instance.FibuRootPath;
            // Unlike the other paths, the configuration path comes from the master configuration's
            // path object and not from the synchronisation settings.
            configPathTextBox.Text = MasterConfiguration.Instance.FibuPath.APP_PATH;
            exportPathTextBox.Text = FibuSyncConfiguration.Instance.Settings.ExportPath;
            importPathTextBox.Text = FibuSyncConfiguration.Instance.Settings.ImportPath;
            receiptPathTextBox.Text = FibuSyncConfiguration.Instance.Settings.ReceiptPath;

            // proxy settings
            proxyActiveCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.UseProxy;
            proxyAddressTextBox.Text = FibuSyncConfiguration.Instance.Settings.Proxy;
            // Calls the check box handler directly so that whatever it derives from the check box
            // state is applied even when the assignment above left the value unchanged and so
            // raised no `CheckedChanged` event.
            proxyActiveCheckBox_CheckedChanged(null, null);

            // Each of the four transformation settings controls gets the same four values (booking
            // text, import path, export path, file extension) from the settings properties named
            // after its format.
            eftTransformationSettings.BookingText = FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT;
            esrTransformationSettings.BookingText = FibuSyncConfiguration.Instance.Settings.BookingTextDefaultESR;
            swiftTransformationSettings.BookingText = FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift;
            csvTransformationSettings.BookingText = FibuSyncConfiguration.Instance.Settings.BookingTextDefaultCSV;

            eftTransformationSettings.ImportPath = FibuSyncConfiguration.Instance.Settings.EFTImportPath;
            esrTransformationSettings.ImportPath = FibuSyncConfiguration.Instance.Settings.ESRImportPath;
            swiftTransformationSettings.ImportPath = FibuSyncConfiguration.Instance.Settings.SwiftImportPath;
            csvTransformationSettings.ImportPath = FibuSyncConfiguration.Instance.Settings.CSVImportPath;

            eftTransformationSettings.ExportPath = FibuSyncConfiguration.Instance.Settings.EFTExportPath;
            esrTransformationSettings.ExportPath = FibuSyncConfiguration.Instance.Settings.ESRExportPath;
            swiftTransformationSettings.ExportPath = FibuSyncConfiguration.Instance.Settings.SwiftExportPath;
            csvTransformationSettings.ExportPath = FibuSyncConfiguration.Instance.Settings.CSVExportPath;

            eftTransformationSettings.FileExtension = FibuSyncConfiguration.Instance.Settings.EFTDefaultFileExt;
            esrTransformationSettings.FileExtension = FibuSyncConfiguration.Instance.Settings.ESRDefaultFileExt;
            swiftTransformationSettings.FileExtension = FibuSyncConfiguration.Instance.Settings.SwiftDefaultFileExt;
            csvTransformationSettings.FileExtension = FibuSyncConfiguration.Instance.Settings.CSVDefaultFileExt;

            // Mufel
            mufelActiveCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.MufelExportSettings.MufelActive;
            // Both Mufel group boxes follow the check box, so with Mufel inactive their fields are
            // loaded but cannot be edited.
            mufelPathGroupBox.Enabled = mufelActiveCheckBox.Checked;
            mufelSettingsGroupBox.Enabled = mufelActiveCheckBox.Checked;

            pathMufelTaxGeneratedSourceTextBox.Text =
                FibuSyncConfiguration.Instance.Settings.MufelExportSettings.PathMufelFileTaxGenerated;
            pathMufelTaxManualSourceTextBox.Text =
                FibuSyncConfiguration.Instance.Settings.MufelExportSettings.PathMufelFileTaxManuel;
            pathMufelNoTaxSourceTextBox.Text =
                FibuSyncConfiguration.Instance.Settings.MufelExportSettings.PathMufelFileNoTax;

            // Header coordinates keep columns as text and rows as numbers converted with
            // `ToString`, so start and end are each split across a column box and a row box.
            columnHeaderStartTextBox.Text =
                FibuSyncConfiguration.Instance.Settings.MufelExportSettings.CoordinatesHeader.StartColumn;
            rowHeaderStartTextBox.Text =
                FibuSyncConfiguration.Instance.Settings.MufelExportSettings.CoordinatesHeader.StartRow.ToString();

            columnHeaderEndTextBox.Text =
                FibuSyncConfiguration.Instance.Settings.MufelExportSettings.CoordinatesHeader.EndColumn;
            rowHeaderEndTextBox.Text =
                FibuSyncConfiguration.Instance.Settings.MufelExportSettings.CoordinatesHeader.EndRow.ToString();

            numberOfRowsTextBox.Text =
                Convert.ToString(FibuSyncConfiguration.Instance.Settings.MufelExportSettings.NumberOfRows);

            // Integrity
            branchRuleIntegrityCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.IntegritySettings.TestBranches;
            // Adds one row per amount source in a fixed order: gross, net, commission, rounding,
            // original amount. Each row pairs the localized enum name with the flag saying whether
            // a rule for that source is required.
            amountSourceTable.Rows.Add(Resource.GetEnumString(AmountSourceType.GROSS),
                FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresGrossAmountRule);
            amountSourceTable.Rows.Add(Resource.GetEnumString(AmountSourceType.NET),
                FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresNetAmountRule);
            amountSourceTable.Rows.Add(Resource.GetEnumString(AmountSourceType.COMMISSION),
                FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresCommissionAmountRule);
            amountSourceTable.Rows.Add(Resource.GetEnumString(AmountSourceType.ROUNDING),
                FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresRoundingDifferenceRule);
            amountSourceTable.Rows.Add(Resource.GetEnumString(AmountSourceType.ORIGINALAMOUNT),
                FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresOriginalAmountRule);
            // The grid is refetched after the five rows are added so it shows the table contents
            // rather than its earlier empty state.
            amountSourceGridEX.Refetch();

            // Only active products are listed. The display name joins acquirer and brand with a
            // single space, so acquirer "A" and brand "B" give "A B", and the third column comes
            // from asking the integrity settings about that product id.
            foreach (Product product in FibuSyncConfiguration.Instance.ProductPool.ActiveProducts) {
                var requiresProduct =
                    FibuSyncConfiguration.Instance.Settings.IntegritySettings.requiresProduct(product.ProductId);
                productDataTable.Rows.Add(product.ProductId, product.AcquirerName + " " + product.Brand,
                    requiresProduct);
            }
            settlementIntegrityCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.IntegritySettings.TestSettlements;
            // Invoked by hand for the same reason as the proxy handler above, so that dependent
            // controls match the loaded branch check box even if its value did not change.
            branchRuleIntegrityCheckBox_CheckedChanged(null, EventArgs.Empty);

            // ESR
            switch ( FibuSyncConfiguration.Instance.Settings.ESRSettings.ESRType) {
                    case ESRType.ESR:
                        esrTypeRadioButton1.Checked= true;
                        break;
                    
                    case ESRType.ESR_Plus:
                        esrTypeRadioButton2.Checked = true;
                        break;
                    
                    // Only the two known ESR types are accepted; any other stored value throws
                    // here, and the form cannot be constructed.
                    default:
                        throw new Exception("unknown ESRType found");
            }

            // Two recipients with five address lines each are loaded one line per text box.
            recipient1Line1TextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line1;
            recipient1Line2TextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line2;
            recipient1Line3TextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line3;
            recipient1Line4TextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line4;
            recipient1Line5TextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line5;

            recipient2Line1TextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line1;
            recipient2Line2TextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line2;
            recipient2Line3TextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line3;
            recipient2Line4TextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line4;
            recipient2Line5TextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line5;

            postAccountNoTextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.PostAccountNo;
            internalUserNoTextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.InternalUserNo;

            esrTitleTextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.ESRTitle;
            esrTextTextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.ESRText;

            // Offsets are numeric settings shown as text via `ToString`.
            topOffsetTextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.TopOffset.ToString();
            leftOffsetTextBox.Text = FibuSyncConfiguration.Instance.Settings.ESRSettings.LeftOffset.ToString();

            // SWIFT            
            noSwiftDetailsCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.BriefIgnoredSwiftMessages;
            showESRCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.ShowESRIgnoredSwiftMessages;
            // The stored height is divided by 10 before it goes into the up-down control, so a
            // stored 150 is shown as 15. `NumericUpDown.Value` throws if the result lies outside
            // the control's `Minimum`/`Maximum`.
            maxHeightESRImageCMIntegerUpDown.Value = FibuSyncConfiguration.Instance.Settings.MaxHeightESRImageMM/10;
            showESRDetailedViewCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.ShowESRDetailedSwiftMessage;
            simplifyBookingTextEditModeCheckBox.Checked =
                FibuSyncConfiguration.Instance.Settings.SimplifyBookingTextEditMode;

            // Only properties of type `DateTime` are offered as the SWIFT booking date; all others
            // are skipped.
            foreach (ExtendedPropertyInfo propertyInfo in SwiftUmsatz.ExtendedPropertyInfoArray) {
                if (propertyInfo.PropertyType != typeof (DateTime)) {
                    continue;
                }

                // add itemt to combobox
                swiftBookingDateComboBox.Items.Add(propertyInfo.DisplayName, propertyInfo.PropertyName);

                // select item in combobox
                if (propertyInfo.PropertyName == FibuSyncConfiguration.Instance.Settings.SwiftBookingDatePropertyName) {
                    // The matching item was just appended, so its index is the last one. If no
                    // property name matches the stored one, nothing is selected.
                    swiftBookingDateComboBox.SelectedIndex = swiftBookingDateComboBox.Items.Count - 1;
                }
            }

            // Connectivity
            connWorkingPathTextBox.Text = FibuSyncConfiguration.Instance.Settings.ConnectorWorkPath;
            // Without the connectivity licence the connectivity tab is removed entirely, and the
            // default password button text is never captured, so that field stays null.
            if (Licence.Instance.EnableConnectivity)
            {
                defaultConnectorPwdButtonText = connectorPwdButton.Text;              
                toolTip.SetToolTip(connWorkingPathHelp, Resource.GetString("S1089"));
            }
            else
            {
                // remove the tab if not licenced
                settingsTabControl.TabPages.Remove(connectivitySettingsTabPage);
            }

            // These transfer codes and the service parameters below are loaded whether or not
            // connectivity is licensed, even though their tab may have been removed.
            Mt940textBox.Text = FibuSyncConfiguration.Instance.Settings.AAMt940;
            Camt053textBox.Text = FibuSyncConfiguration.Instance.Settings.AACamt053;
            Camt054textBox.Text = FibuSyncConfiguration.Instance.Settings.AACamt054;
            DtatextBox.Text = FibuSyncConfiguration.Instance.Settings.AADta;
            Pain001textBox.Text = FibuSyncConfiguration.Instance.Settings.AAPain001;
            Pain002textBox.Text = FibuSyncConfiguration.Instance.Settings.AAPain002;
            V11textBox.Text = FibuSyncConfiguration.Instance.Settings.AAV11;
            UbsCamt053textBox.Text = FibuSyncConfiguration.Instance.Settings.AAUbsCamt053;
            UbsMt940TextBox.Text = FibuSyncConfiguration.Instance.Settings.AAUbsMt940;
            UbsCamt054textBox.Text = FibuSyncConfiguration.Instance.Settings.AAUbsCamt054;
            UbsDtatextBox.Text = FibuSyncConfiguration.Instance.Settings.AAUbsDta;
            UbsPain001textBox.Text = FibuSyncConfiguration.Instance.Settings.AAUbsPain001;
            UbsPain002textBox.Text = FibuSyncConfiguration.Instance.Settings.AAUbsPain002;
            UbsV11textBox.Text = FibuSyncConfiguration.Instance.Settings.AAUbsV11;

            mt940ServiceName.Text = FibuSyncConfiguration.Instance.Settings.Mt940EbicsServiceName;
            mt940ServiceScope.Text = FibuSyncConfiguration.Instance.Settings.Mt940EbicsServiceScope;
            mt940ServiceOption.Text = FibuSyncConfiguration.Instance.Settings.Mt940EbicsServiceOption;
            mt940MsgName.Text = FibuSyncConfiguration.Instance.Settings.Mt940EbicsMsgName;
            mt940MsgVersion.Text = FibuSyncConfiguration.Instance.Settings.Mt940EbicsMsgVersion;
            mt940Container.Text = FibuSyncConfiguration.Instance.Settings.Mt940EbicsContainer; 

            camt53ServiceName.Text = FibuSyncConfiguration.Instance.Settings.Camt53EbicsServiceName;
            camt53ServiceScope.Text = FibuSyncConfiguration.Instance.Settings.Camt53EbicsServiceScope;
            camt53ServiceOption.Text = FibuSyncConfiguration.Instance.Settings.Camt53EbicsServiceOption;
            camt53MsgName.Text = FibuSyncConfiguration.Instance.Settings.Camt53EbicsMsgName;
            camt53MsgVersion.Text = FibuSyncConfiguration.Instance.Settings.Camt53EbicsMsgVersion;
            camt53Container.Text = FibuSyncConfiguration.Instance.Settings.Camt53EbicsContainer;

            camt54ServiceName.Text = FibuSyncConfiguration.Instance.Settings.Camt54EbicsServiceName;
            camt54ServiceScope.Text = FibuSyncConfiguration.Instance.Settings.Camt54EbicsServiceScope;
            camt54ServiceOption.Text = FibuSyncConfiguration.Instance.Settings.Camt54EbicsServiceOption;
            camt54MsgName.Text = FibuSyncConfiguration.Instance.Settings.Camt54EbicsMsgName;
            camt54MsgVersion.Text = FibuSyncConfiguration.Instance.Settings.Camt54EbicsMsgVersion;
            camt54Container.Text = FibuSyncConfiguration.Instance.Settings.Camt54EbicsContainer;

            pain001ServiceName.Text = FibuSyncConfiguration.Instance.Settings.Pain001EbicsServiceName;
            pain001ServiceScope.Text = FibuSyncConfiguration.Instance.Settings.Pain001EbicsServiceScope;
            pain001ServiceOption.Text = FibuSyncConfiguration.Instance.Settings.Pain001EbicsServiceOption;
            pain001MsgName.Text = FibuSyncConfiguration.Instance.Settings.Pain001EbicsMsgName;
            pain001MsgVersion.Text = FibuSyncConfiguration.Instance.Settings.Pain001EbicsMsgVersion;
            pain001Container.Text = FibuSyncConfiguration.Instance.Settings.Pain001EbicsContainer;

            pain002ServiceName.Text = FibuSyncConfiguration.Instance.Settings.Pain002EbicsServiceName;
            pain002ServiceScope.Text = FibuSyncConfiguration.Instance.Settings.Pain002EbicsServiceScope;
            pain002ServiceOption.Text = FibuSyncConfiguration.Instance.Settings.Pain002EbicsServiceOption;
            pain002MsgName.Text = FibuSyncConfiguration.Instance.Settings.Pain002EbicsMsgName;
            pain002MsgVersion.Text = FibuSyncConfiguration.Instance.Settings.Pain002EbicsMsgVersion;
            pain002Container.Text = FibuSyncConfiguration.Instance.Settings.Pain002EbicsContainer;

            v11BesrServiceName.Text = FibuSyncConfiguration.Instance.Settings.V11BesrEbicsServiceName;
            v11BesrServiceScope.Text = FibuSyncConfiguration.Instance.Settings.V11BesrEbicsServiceScope;
            v11BesrServiceOption.Text = FibuSyncConfiguration.Instance.Settings.V11BesrEbicsServiceOption;
            v11BesrMsgName.Text = FibuSyncConfiguration.Instance.Settings.V11BesrEbicsMsgName;
            v11BesrMsgVersion.Text = FibuSyncConfiguration.Instance.Settings.V11BesrEbicsMsgVersion;
            v11BesrContainer.Text = FibuSyncConfiguration.Instance.Settings.V11BesrEbicsContainer;

            // Any box left empty by the stored settings gets a fixed fallback code. Only the text
            // boxes change here; the stored settings keep their empty values. The UBS set uses the
            // same fallbacks as the first set except for the MT940 box.
            if (Mt940textBox.Text == string.Empty) {
                Mt940textBox.Text = "STA";
            }
            if (Camt053textBox.Text == string.Empty) {
                Camt053textBox.Text = "Z53";
            }
            if (Camt054textBox.Text == string.Empty) {
                Camt054textBox.Text = "Z54";
            }
            if (Pain001textBox.Text == string.Empty) {
                Pain001textBox.Text = "XE2";
            }
            if (Pain002textBox.Text == string.Empty) {
                Pain002textBox.Text = "Z01";
            }
            if (DtatextBox.Text == string.Empty) {
                DtatextBox.Text = "XKD";
            }
            if (V11textBox.Text == string.Empty) {
                V11textBox.Text = "ZB6";
            }
            if (UbsMt940TextBox.Text == string.Empty) {
                UbsMt940TextBox.Text = "ZK3";
            }
            if (UbsCamt053textBox.Text == string.Empty) {
                UbsCamt053textBox.Text = "Z53";
            }
            if (UbsCamt054textBox.Text == string.Empty) {
                UbsCamt054textBox.Text = "Z54";
            }
            if (UbsPain001textBox.Text == string.Empty) {
                UbsPain001textBox.Text = "XE2";
            }
            if (UbsPain002textBox.Text == string.Empty) {
                UbsPain002textBox.Text = "Z01";
            }
            if (UbsDtatextBox.Text == string.Empty) {
                UbsDtatextBox.Text = "XKD";
            }
            if (UbsV11textBox.Text == string.Empty) {
                UbsV11textBox.Text = "ZB6";
            }
            // The same empty-check is applied to the six service parameters of each message type.
            // Where the fallback is "", an empty field simply stays empty.
            if (mt940ServiceName.Text == string.Empty) {
                mt940ServiceName.Text = "EOP";
            }
            if (mt940ServiceScope.Text == string.Empty) {
                mt940ServiceScope.Text = "CH";
            }
            if (mt940ServiceOption.Text == string.Empty) {
                mt940ServiceOption.Text = "";
            }
            if (mt940MsgName.Text == string.Empty) {
                mt940MsgName.Text = "mt940";
            }
            if (mt940MsgVersion.Text == string.Empty) {
                mt940MsgVersion.Text = "";
            }
            if (mt940Container.Text == string.Empty) {
                mt940Container.Text = "";
            }
            if (camt53ServiceName.Text == string.Empty) {
                camt53ServiceName.Text = "EOP";
            }
            if (camt53ServiceScope.Text == string.Empty) {
                camt53ServiceScope.Text = "CH";
            }
            if (camt53ServiceOption.Text == string.Empty) {
                camt53ServiceOption.Text = "";
            }
            if (camt53MsgName.Text == string.Empty) {
                camt53MsgName.Text = "camt.053";
            }
            if (camt53MsgVersion.Text == string.Empty) {
                camt53MsgVersion.Text = "04";
            }
            if (camt53Container.Text == string.Empty) {
                camt53Container.Text = "ZIP";
            }
            if (camt54ServiceName.Text == string.Empty) {
                camt54ServiceName.Text = "REP";
            }
            if (camt54ServiceScope.Text == string.Empty) {
                camt54ServiceScope.Text = "CH";
            }
            if (camt54ServiceOption.Text == string.Empty) {
                camt54ServiceOption.Text = "";
            }
            if (camt54MsgName.Text == string.Empty) {
                camt54MsgName.Text = "camt.054";
            }
            if (camt54MsgVersion.Text == string.Empty) {
                camt54MsgVersion.Text = "04";
            }
            if (camt54Container.Text == string.Empty) {
                camt54Container.Text = "ZIP";
            }
            if (v11BesrServiceName.Text == string.Empty) {
                v11BesrServiceName.Text = "REP";
            }
            if (v11BesrServiceScope.Text == string.Empty) {
                v11BesrServiceScope.Text = "CH";
            }
            if (v11BesrServiceOption.Text == string.Empty) {
                v11BesrServiceOption.Text = "";
            }
            if (v11BesrMsgName.Text == string.Empty) {
                v11BesrMsgName.Text = "v11";
            }
            if (v11BesrMsgVersion.Text == string.Empty) {
                v11BesrMsgVersion.Text = "";
            }
            if (v11BesrContainer.Text == string.Empty) {
                v11BesrContainer.Text = "";
            }
            if (pain001ServiceName.Text == string.Empty) {
                pain001ServiceName.Text = "MCT";
            }
            if (pain001ServiceScope.Text == string.Empty) {
                pain001ServiceScope.Text = "CH";
            }
            if (pain001ServiceOption.Text == string.Empty) {
                pain001ServiceOption.Text = "";
            }
            if (pain001MsgName.Text == string.Empty) {
                pain001MsgName.Text = "pain.001";
            }
            if (pain001MsgVersion.Text == string.Empty) {
                pain001MsgVersion.Text = "03";
            }
            if (pain001Container.Text == string.Empty) {
                pain001Container.Text = "";
            }
            if (pain002ServiceName.Text == string.Empty) {
                pain002ServiceName.Text = "PSR";
            }
            if (pain002ServiceScope.Text == string.Empty) {
                pain002ServiceScope.Text = "CH";
            }
            if (pain002ServiceOption.Text == string.Empty) {
                pain002ServiceOption.Text = "";
            }
            if (pain002MsgName.Text == string.Empty) {
                pain002MsgName.Text = "pain.002";
            }
            if (pain002MsgVersion.Text == string.Empty) {
                pain002MsgVersion.Text = "03";
            }
            if (pain002Container.Text == string.Empty) {
                pain002Container.Text = "ZIP";
            }

            // Sonstiges
            advancedLoggingCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.AdvancedLogging;

            // The combo lists the localized archiving methods in the order `Enum.GetValues`
            // returns them. The selected index is the stored enum value cast to int, which picks
            // the right entry only while the enum values run 0, 1, 2, … without gaps.
            foreach (ArchivingMethod method in Enum.GetValues(typeof(ArchivingMethod)) as ArchivingMethod[]) {
                archivingMethodComboBox.Items.Add(Resource.GetEnumString(method));
            }
            archivingMethodComboBox.SelectedIndex = (int)FibuSyncConfiguration.Instance.Settings.ArchivingMethod;

            archivePathTextBox.Text = FibuSyncConfiguration.Instance.Settings.ArchivePath;

            // auotsave
            autosaveCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.IsAutosaveEnabled;
            // Like the other up-down controls below, assigning a stored value outside the
            // control's range throws `ArgumentOutOfRangeException`.
            autosaveNumericUpDown.Value = FibuSyncConfiguration.Instance.Settings.AutosaveInterval;

            bDayTimeShiftUpDown.Value = FibuSyncConfiguration.Instance.Settings.BusinessDayTimeShift;

            // Each EFT2CSV check box reflects the enabled flag of one record type, read through
            // `Util.IsRecordFlagEnabled`.
            eft2csv100CheckBox.Checked = Util.IsRecordFlagEnabled(EFT2CSVRecordType.Start);
            eft2csv200CheckBox.Checked = Util.IsRecordFlagEnabled(EFT2CSVRecordType.Details);
            eft2csv300CheckBox.Checked = Util.IsRecordFlagEnabled(EFT2CSVRecordType.BookingReferences);
            eft2csv400CheckBox.Checked = Util.IsRecordFlagEnabled(EFT2CSVRecordType.DetailsEMV);
            eft2csv700CheckBox.Checked = Util.IsRecordFlagEnabled(EFT2CSVRecordType.Chargebacks);
            eft2csv999CheckBox.Checked = Util.IsRecordFlagEnabled(EFT2CSVRecordType.End);
            eft2csvEnabledCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.EFT2CSVEnabled;
            eft2csvStartCSVTransformationCheckBox.Checked =
                FibuSyncConfiguration.Instance.Settings.EFT2CSVStartCSVTransformation;

            // One check box per EVR type, copied directly from the matching boolean setting.
            checkBoxEvr03.Checked = FibuSyncConfiguration.Instance.Settings.Evr03;
            checkBoxEvr04.Checked = FibuSyncConfiguration.Instance.Settings.Evr04;
            checkBoxEvr06.Checked = FibuSyncConfiguration.Instance.Settings.Evr06;
            checkBoxEvr07.Checked = FibuSyncConfiguration.Instance.Settings.Evr07;
            checkBoxEvr08.Checked = FibuSyncConfiguration.Instance.Settings.Evr08;
            checkBoxEvr30.Checked = FibuSyncConfiguration.Instance.Settings.Evr30;
            checkBoxEvr31.Checked = FibuSyncConfiguration.Instance.Settings.Evr31;
            checkBoxEvr99.Checked = FibuSyncConfiguration.Instance.Settings.Evr99;

            maxReimbMaxUpDown.Value = FibuSyncConfiguration.Instance.Settings.EFTMaxReimbursements;

            // The NKTU valuta offset goes into an up-down control, while the accounting period is
            // kept as plain text.
            nktuActiveCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.IsNKTU;
            nktuValutaOffsetNumUpDown.Value = FibuSyncConfiguration.Instance.Settings.NKTUValutaOffset;
            nktuAccMonthTextBox.Text = FibuSyncConfiguration.Instance.Settings.NKTUAccountingPeriod;
            checkBoxRafActive.Checked = FibuSyncConfiguration.Instance.Settings.IsRAF;

            // A single boolean setting controls the SWIFT single-document check box.
            swiftSingleDocCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.SwiftCreateSinglePDFs;

            #region EFT PMS Einstellungen

            // The endpoint map pairs each PMS endpoint with its active flag. The grid is enabled
            // when the map has any key, the DEFAULT entry included.
            IDictionary<EndpointPMS, bool> eftEndpoints = FIBUExport.Common.EftPMS.GetEndpoints();

            eftEndpointsGridEX.Enabled = eftEndpoints.Keys.Count >= 1;

            // Unter EFTConnect Einstellungen eintragen
            foreach (var endpointKvp in eftEndpoints) {
                EndpointPMS endpointPMS = endpointKvp.Key;
                var internalPMSName = Resource.GetEnumString(endpointPMS);

                // DEFAULT is never listed. For example, a map holding only DEFAULT enables the
                // grid but adds no rows to either table.
                if (endpointPMS != EndpointPMS.DEFAULT) {
                    bool pmsActiv = endpointKvp.Value;

                    // Tabelle der aktiven/nonaktiven PMS Systeme.
                    eftPMSTable.Rows.Add(endpointPMS, internalPMSName, pmsActiv);
                    // Sequence numbers are listed only for active endpoints: one row per client,
                    // holding the client key and its long sequence number, tagged with the
                    // endpoint and its localized name.
                    if (pmsActiv) {
                        // erstellt Liste aller Kunden zu einem PMS.
                        foreach (KeyValuePair<string, long> customerSeqNo in FIBUExport.Common.EftPMS.GetAllClientsWithSeqNo(endpointPMS)) {
                            // Füllt die Tabelle mit Seriennummern
                            eftSeqNumTable.Rows.Add(endpointPMS, internalPMSName, customerSeqNo.Key,
                                customerSeqNo.Value);
                        }
                    }
                }
            }

            #endregion

            #region TWINT
            // The TWINT private key setting is shown as-is in the key file text box.
            twintKeyFileTextBox.Text = FibuSyncConfiguration.Instance.Settings.TwintPrivateKey;
            #endregion

            #region CSV

            // Multi-voucher permission for CSV is a single boolean setting.
            csvAllowMultiVoucherCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.CSVAllowMultiVoucher;

            // CSV Server
            foreach (Server server in FibuSyncConfiguration.Instance.ServerPool.Servers) {
                // Defaults for a server without a stored setting: it is shown as not found, with
                // today's date as its last file date.
                var found = false;
                DateTime lastFileDate = DateTime.Today;
                // When the server settings list itself is null, no server rows are added at all,
                // not even unmatched ones.
                if (FibuSyncConfiguration.Instance.Settings.ServerSettings != null) {
                    var serverSetting =
                        FibuSyncConfiguration.Instance.Settings.ServerSettings.FirstOrDefault(
                            x => x.ServerId == server.Id);
                    // `FirstOrDefault` takes the first setting with a matching server id, so if
                    // ids repeat, later entries are ignored.
                    if (serverSetting != null) {
                        found = true;
                        lastFileDate = serverSetting.LastFileDate;
                    }

                    csvServerTable.Rows.Add(server.Id, server.Name, lastFileDate, found);
                }
            }

            #endregion
            // Runs only after every control holds its loaded value, so it sees the final state and
            // not the designer defaults.
            validateControls();

            // The help window is created once here and kept in the field for the life of this
            // form.
            exportHelpForm = new ExportHelpForm();

            //Labels resizen wenn texte zu kurz sind  
            this.labelHeader.Text = this.Text;
            // Right-aligns the header using its width after its text was set to the form title: x
            // = form width − label width − 6, and y is raised by 3. A form 800 wide with a
            // 200-wide label puts it at x = 594.
            labelHeader.Location = new System.Drawing.Point((this.Width) - this.labelHeader.Width - 6, this.labelHeader.Location.Y - 3);

            // Called last, after every field, table and the header are in place.
            Reload();
        }
        #endregion
    }
}
