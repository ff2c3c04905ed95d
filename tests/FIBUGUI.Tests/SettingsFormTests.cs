/*
 * Drives the settings window tab by tab inside FormDriver.Sta. Each test loads a fresh client and
 * types into private controls it finds by field name. It watches Save turn off for a bad entry and
 * back on for a good one. It then saves, reads the settings file back and compares both the
 * Settings object and the reopened controls. Settings reads through FibuSyncConfiguration.Instance
 * on every access, so after SaveAndReopen it shows what came back from the file, not the in-memory
 * edits.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ProductFolder;
using FIBUGUI.GUI.Configuration;
using FIBUGUI.GUI.Export;
using FIBUGUI.GUI.Export.Swift;
using FIBUGUI.GUI.UserControls;
using Xunit;

namespace FIBUGUI.Tests
{
    /// <summary>
    /// The settings window on a loaded client (behind the licence: the form is created directly): each
    /// tab saves through its Save button (serializeSettings), shows the saved values when opened again
    /// after the settings file was read back, and keeps Save disabled for an entry its checks refuse.
    /// </summary>
    [Collection("Config")]
    public class SettingsFormTests
    {
        private static Settings Settings
        {
            // Read fresh each time, so assertions after SaveAndReopen see the settings as
            // deserialize left them.
            get { return FibuSyncConfiguration.Instance.Settings; }
        }

        private static SettingsForm Open()
        {
            SettingsForm form = new SettingsForm();
            form.Show();
            return form;
        }

        private static T Get<T>(SettingsForm form, string name) where T : Control
        {
            return FormDriver.Field<T>(form, name);
        }

        private static void Type(SettingsForm form, string name, string text)
        {
            // Setting Text raises TextChanged, which is how the form's checks learn of the entry,
            // just as if it were typed.
            Get<Control>(form, name).Text = text;
        }

        private static bool CanSave(SettingsForm form)
        {
            // The Save button's Enabled state shows whether the form's checks accept every entry
            // on every tab.
            return Get<Button>(form, "saveButton").Enabled;
        }

        /// <summary>
        /// Fills the one entry a new client lacks (the internal user number), clicks Save, reads the
        /// settings file back and opens the window again.
        /// </summary>
        private static SettingsForm SaveAndReopen(SettingsForm form)
        {
            // A new client fails only this check, so once six digits are entered Save must be
            // enabled. If it is not, the entry under test was refused.
            Type(form, "internalUserNoTextBox", "123456");
            Assert.True(CanSave(form));
            // PerformClick acts only on an enabled button; the assertion before it makes sure the
            // click is not silently skipped.
            Get<Button>(form, "saveButton").PerformClick();
            form.Dispose();
            // Reading the file back into the shared configuration makes the reopened window show
            // only what was actually saved.
            FibuSyncConfiguration.Instance.deserialize();
            return Open();
        }

        [Fact]
        public void CommonTabSavesItsValues()
        {
            FormDriver.Sta(() =>
            {
                ConfigurationFormTests.LoadNewClient();
                string folder = MasterConfiguration.Instance.FibuPath.CONFIG_PATH;
                SettingsForm form = Open();
                // A folder that does not exist is refused as import path, and Save turns off.
                Type(form, "importPathTextBox", Path.Combine(folder, "missing"));
                Assert.False(CanSave(form));
                Type(form, "importPathTextBox", folder);
                Type(form, "bookingTextLimitlTextBox", "40");
                // Turning off PDF voucher creation also turns off opening the voucher: after
                // reload OpenPDFvoucher is false and its checkbox is disabled.
                Get<CheckBox>(form, "createPDFvoucherCheckBox").Checked = false;
                // The help icon opens the list of export formats beside the window.
                FormDriver.Call(form, "exportHelpPictureBox_Click");
                Assert.True(FormDriver.Field<ExportHelpForm>(form, "exportHelpForm").Visible);
                // Disposed here: Mono keeps an owned form open past its owner, and a later Application.Exit would wait on it.
                FormDriver.Field<ExportHelpForm>(form, "exportHelpForm").Dispose();

                using (form = SaveAndReopen(form))
                {
                    // The path is kept as typed, both in the settings and in the reopened text
                    // box.
                    Assert.Equal(folder, Settings.ImportPath);
                    Assert.Equal(folder, Get<TextBox>(form, "importPathTextBox").Text);
                    Assert.Equal("40", Get<TextBox>(form, "bookingTextLimitlTextBox").Text);
                    Assert.False(Settings.OpenPDFvoucher);
                    Assert.False(Get<CheckBox>(form, "openPDFvoucherCheckBox").Enabled);
                }
            });
        }

        [Fact]
        public void TransformationTabSavesItsValues()
        {
            FormDriver.Sta(() =>
            {
                ConfigurationFormTests.LoadNewClient();
                SettingsForm form = Open();
                // With NKTU active, 202613 is refused as accounting month, while 202605 is
                // accepted below.
                Type(form, "nktuAccMonthTextBox", "202613");
                Get<CheckBox>(form, "nktuActiveCheckBox").Checked = true;
                Assert.False(CanSave(form));
                Type(form, "nktuAccMonthTextBox", "202605");
                // With NKTU at most five reimbursements are kept.
                Get<NumericUpDown>(form, "maxReimbMaxUpDown").Value = 8;
                // The Swift booking text lives in a user control of its own, so it is set through
                // its BookingText property rather than a text box.
                FormDriver.Field<TransformationSettingsControl>(form, "swiftTransformationSettings").BookingText = "Statement";
                Get<CheckBox>(form, "eft2csv300CheckBox").Checked = true;
                Get<CheckBox>(form, "checkBoxEvr07").Checked = true;

                using (form = SaveAndReopen(form))
                {
                    // The 8 entered is saved as 5 because NKTU is active.
                    Assert.Equal(5, Settings.EFTMaxReimbursements);
                    Assert.Equal("202605", Get<TextBox>(form, "nktuAccMonthTextBox").Text);
                    Assert.Equal("Statement", FormDriver.Field<TransformationSettingsControl>(form, "swiftTransformationSettings").BookingText);
                    Assert.True(Get<CheckBox>(form, "eft2csv300CheckBox").Checked);
                    Assert.True(Get<CheckBox>(form, "checkBoxEvr07").Checked);
                    // No control sets this on the tab, yet the saved settings carry ValueDate as
                    // the Swift booking date property.
                    Assert.Equal("ValueDate", Settings.SwiftBookingDatePropertyName);
                }
            });
        }

        [Fact]
        public void ExportTabSavesItsValues()
        {
            FormDriver.Sta(() =>
            {
                ConfigurationFormTests.LoadNewClient();
                string folder = MasterConfiguration.Instance.FibuPath.CONFIG_PATH;
                string taxed = Path.Combine(folder, "taxed.xls"), untaxed = Path.Combine(folder, "untaxed.xls");
                // Both MUFEL source files are created empty because the form refuses paths that do
                // not exist for them. The manual source, manual.xls, is never created and is still
                // accepted.
                File.WriteAllText(taxed, "");
                File.WriteAllText(untaxed, "");
                SettingsForm form = Open();
                Type(form, "abacusHostTextBox", "localhost");
                Type(form, "abacusPortTextBox", "4711");
                Get<CheckBox>(form, "mufelActiveCheckBox").Checked = true;
                Type(form, "pathMufelTaxGeneratedSourceTextBox", taxed);
                Type(form, "pathMufelNoTaxSourceTextBox", taxed);
                Type(form, "pathMufelTaxManualSourceTextBox", "");
                // The three MUFEL files must differ.
                Assert.False(CanSave(form));
                Type(form, "pathMufelNoTaxSourceTextBox", untaxed);
                // The header start row typed here, 3, is saved as the header coordinates' EndRow.
                Type(form, "rowHeaderStartTextBox", "3");
                Type(form, "pathMufelTaxManualSourceTextBox", Path.Combine(folder, "manual.xls"));
                // "edit CPC" opens the payment centres of the company.
                using (FormDriver driver = new FormDriver())
                {
                    // The driver closes the payment centre window as soon as it opens; Pending 0
                    // proves it did open.
                    driver.Then<SwiftCompanyPaymentCentreForm>(d => d.Close());
                    FormDriver.Call(form, "abacusEditCPCButton_Click");
                    Assert.Equal(0, driver.Pending);
                }

                using (form = SaveAndReopen(form))
                {
                    // The port typed as text is stored as the integer 4711.
                    Assert.Equal(4711, Settings.AbacusViPortNo);
                    Assert.Equal("localhost", Get<TextBox>(form, "abacusHostTextBox").Text);
                    // The MUFEL path group is enabled on reopening because the active MUFEL flag
                    // was saved.
                    Assert.True(Get<GroupBox>(form, "mufelPathGroupBox").Enabled);
                    Assert.Equal(untaxed, Get<TextBox>(form, "pathMufelNoTaxSourceTextBox").Text);
                    Assert.Equal(3, Settings.MufelExportSettings.CoordinatesHeader.EndRow);
                }
            });
        }

        [Fact]
        public void IntegrityTabSavesItsValues()
        {
            FormDriver.Sta(() =>
            {
                ConfigurationFormTests.LoadNewClient();
                // The product is added and written before the window opens, so the product table
                // has exactly one row to mark as mandatory.
                FibuSyncConfiguration.Instance.ProductPool.addProduct(new Product { ProductId = 7, Brand = "Card", Active = true });
                FibuSyncConfiguration.Instance.serialize();
                SettingsForm form = Open();
                Get<CheckBox>(form, "branchRuleIntegrityCheckBox").Checked = true;
                // The grids' DataTables are edited directly. Setting row 1, column 1 of the amount
                // source table turns on RequiresNetAmountRule after saving, and the product row's
                // mandatory flag makes product 7 required.
                FormDriver.Field<DataTable>(form, "amountSourceTable").Rows[1][1] = true;
                FormDriver.Field<DataTable>(form, "productDataTable").Rows[0]["mandatory"] = true;

                using (form = SaveAndReopen(form))
                {
                    Assert.True(Settings.IntegritySettings.RequiresNetAmountRule);
                    Assert.True(Settings.IntegritySettings.requiresProduct(7));
                    Assert.True((bool)FormDriver.Field<DataTable>(form, "productDataTable").Rows[0]["mandatory"]);
                    Assert.True(Get<Control>(form, "productGridEX").Enabled);
                }
            });
        }

        [Fact]
        public void EsrTabSavesItsValues()
        {
            FormDriver.Sta(() =>
            {
                ConfigurationFormTests.LoadNewClient();
                SettingsForm form = Open();
                // The internal user number has six digits, the post account its check digit.
                Type(form, "internalUserNoTextBox", "12345");
                // Five digits are refused, so Save stays off.
                Assert.False(CanSave(form));
                Type(form, "postAccountNoTextBox", "01-12345-7");
                // A post account number with a wrong check digit is marked with a MistyRose
                // background.
                Assert.Equal(System.Drawing.Color.MistyRose, Get<TextBox>(form, "postAccountNoTextBox").BackColor);
                // The last part is replaced by the value calcModulo10 gives for 01012345, which
                // the form accepts.
                Type(form, "postAccountNoTextBox", "01-12345-" + Util.calcModulo10("01012345"));
                // The second ESR type option is saved as ESR_Plus.
                Get<RadioButton>(form, "esrTypeRadioButton2").Checked = true;
                Type(form, "recipient2Line1TextBox", "Bank");
                // A negative top offset is allowed and kept as -12.
                Type(form, "topOffsetTextBox", "-12");

                using (form = SaveAndReopen(form))
                {
                    Assert.Equal(ESRType.ESR_Plus, Settings.ESRSettings.ESRType);
                    Assert.True(Get<RadioButton>(form, "esrTypeRadioButton2").Checked);
                    Assert.Equal("Bank", Get<TextBox>(form, "recipient2Line1TextBox").Text);
                    // The number SaveAndReopen typed, 123456, is what the reopened form shows.
                    Assert.Equal("123456", Get<TextBox>(form, "internalUserNoTextBox").Text);
                    Assert.Equal(-12, Settings.ESRSettings.TopOffset);
                }
            });
        }

        [Fact]
        public void AdvancedTabSavesItsValues()
        {
            FormDriver.Sta(() =>
            {
                ConfigurationFormTests.LoadNewClient();
                SettingsForm form = Open();
                // An active proxy needs an address.
                Get<CheckBox>(form, "proxyActiveCheckBox").Checked = true;
                // Checking the proxy box with an empty address turns Save off.
                Assert.False(CanSave(form));
                Type(form, "proxyAddressTextBox", "localhost:3128");
                // The combo box items follow the ArchivingMethod order, so the enum value can
                // serve as the index.
                Get<ComboBox>(form, "archivingMethodComboBox").SelectedIndex = (int)ArchivingMethod.Copy;
                Type(form, "archivePathTextBox", MasterConfiguration.Instance.FibuPath.CONFIG_PATH);
                Get<CheckBox>(form, "autosaveCheckBox").Checked = false;
                Get<NumericUpDown>(form, "bDayTimeShiftUpDown").Value = -3;

                using (form = SaveAndReopen(form))
                {
                    Assert.Equal("localhost:3128", Get<TextBox>(form, "proxyAddressTextBox").Text);
                    Assert.Equal(ArchivingMethod.Copy, Settings.ArchivingMethod);
                    // With Copy as the archiving method, the archive path box is enabled on
                    // reopening.
                    Assert.True(Get<TextBox>(form, "archivePathTextBox").Enabled);
                    Assert.False(Settings.IsAutosaveEnabled);
                    Assert.False(Get<CheckBox>(form, "autosaveCheckBox").Checked);
                    // A negative business-day time shift, -3, is kept.
                    Assert.Equal(-3, Get<NumericUpDown>(form, "bDayTimeShiftUpDown").Value);
                }
            });
        }

        [Fact]
        public void ConnectivityTabStaysClosedWithoutTheLicence()
        {
            FormDriver.Sta(() =>
            {
                ConfigurationFormTests.LoadNewClient();
                using (SettingsForm form = Open())
                {
                    // The licence stand-in refuses connectivity: the tab with the connector password is removed.
                    Assert.DoesNotContain(Get<TabPage>(form, "connectivitySettingsTabPage"), Get<TabControl>(form, "settingsTabControl").TabPages.Cast<TabPage>());
                }
            });
        }
    }
}
