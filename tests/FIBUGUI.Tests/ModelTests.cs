/*
 * Drives the configuration dialogs on an STA thread and checks what they change. Some tests then
 * write the whole configuration to a temporary folder and read it back to check what was stored.
 * Each test pushes a fresh configuration onto FibuSyncConfiguration.Instance in the constructor
 * and pops it in Dispose, so the tests share that stack and sit in one xUnit collection, which
 * keeps them from running in parallel. Forms are filled by setting the Text of named fields, and
 * buttons are judged by Enabled. Private handlers are invoked by name, and queued FormDriver
 * answers stand in for the user at message boxes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.BusinessYearFolder;
using FIBUExport.Configuration.CurrencyFolder;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.ItemLabelFolder;
using FIBUExport.Configuration.OperatorFolder;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUExport.Configuration.VoucherNumberFolder;
using Xunit;

namespace FIBUGUI.Tests
{
    /// <summary>
    /// The configuration model: each pool through the dialog that edits it, the pools' rules, and the
    /// round trip through the configuration files.
    /// </summary>
    [Collection("Config")]
    public class ModelTests : IDisposable
    {
        /// <summary>
        /// The configuration pushed for this test. Setup data and dialog edits must land here,
        /// because Reload serializes this object.
        /// </summary>
        private readonly FibuSyncConfiguration cfg;
        /// <summary>
        /// A GUID in "N" format gives each test instance its own folder, so saved files from
        /// different tests never mix.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ModelTests_" + Guid.NewGuid().ToString("N"));

        public ModelTests()
        {
            // pushInstance makes a new configuration current, and the test's data goes into it;
            // Dispose pops it so the previous one comes back.
            cfg = FibuSyncConfiguration.Instance.pushInstance();
        }

        public void Dispose()
        {
            // Reload pops and pushes once per call, so the stack depth stays one above its start
            // and this single pop balances it however often Reload ran.
            FibuSyncConfiguration.Instance.popInstance();
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        /// <summary>Writes the whole configuration into a folder and reads it back as the current one.</summary>
        private FibuSyncConfiguration Reload()
        {
            // This always saves the object held in cfg, not an earlier reloaded one, so calling
            // Reload twice, as the account test does, saves and loads the same data again.
            cfg.serialize(folder);
            // The pop and push put the loaded configuration in place as Instance, so code under
            // test that reads Instance afterwards sees the reloaded data.
            FibuSyncConfiguration.Instance.popInstance();
            FibuSyncConfiguration loaded = FibuSyncConfiguration.Instance.pushInstance();
            loaded.deserialize(folder);
            return loaded;
        }

        private static void Type(Form form, string box, string text)
        {
            // The asserts that follow read okButton's Enabled right after this, so the forms'
            // validation must react to the Text change itself.
            FormDriver.Field<Control>(form, box).Text = text;
        }

        private static bool Enabled(Form form, string button)
        {
            return FormDriver.Field<Control>(form, button).Enabled;
        }

        [Fact]
        public void AccountAddFormAddsAnAccountOncePerNumber()
        {
            // FormDriver.Sta runs the block on an STA thread, which Windows Forms controls need.
            FormDriver.Sta(() =>
            {
                using (var form = new FIBUGUI.GUI.Configuration.AccountManagement.AccountAddForm(new Account()))
                {
                    form.Show();
                    Type(form, "accountNumberTextBox", "1020");
                    Type(form, "descriptionTextBox", "Bank");
                    Assert.True(Enabled(form, "okButton"));
                    FormDriver.Call(form, "okButton_Click");
                }
                // Number 1020 was saved by the first form, so this form keeps OK disabled even
                // with a different description: account numbers are unique.
                using (var second = new FIBUGUI.GUI.Configuration.AccountManagement.AccountAddForm(new Account()))
                {
                    second.Show();
                    Type(second, "accountNumberTextBox", "1020");
                    Type(second, "descriptionTextBox", "Other");
                    Assert.False(Enabled(second, "okButton"));
                }
                using (var quick = new FIBUGUI.GUI.Configuration.AccountManagement.AccountAddForm(new Account()))
                {
                    quick.Show();
                    Type(quick, "accountNumberTextBox", "1030");
                    Type(quick, "descriptionTextBox", "Cash");
                    // okNewButton saves the entry and leaves the form open, so the same form can
                    // take the next entry.
                    FormDriver.Call(quick, "okNewButton_Click");
                    // the number just saved, typed again, updates that account
                    Type(quick, "accountNumberTextBox", "1030");
                    Type(quick, "descriptionTextBox", "Petty cash");
                    FormDriver.Call(quick, "okButton_Click");
                }
            });
            // Reading "Petty cash" back under 1030 shows the second OK replaced the account
            // instead of adding a second one.
            Assert.Equal("Petty cash", Reload().AccountStructure.getAccountByAccountNo("1030").Description);

            Account account = Reload().AccountStructure.getAccountByAccountNo("1020");
            Assert.Equal("Bank", account.Description);
            // The test never sets a currency, yet the saved account has CHF.
            Assert.Equal("CHF", account.Currency);
        }

        [Fact]
        public void VATCodeAddFormRefusesAnotherCodesNameAndTheCallerStoresTheCode()
        {
            var stored = new VATCode { Code = "V1", Description = "Standard", Rate = 7.7m };
            cfg.VATCodeStructure.AddVATCode(stored);
            FormDriver.Sta(() =>
            {
                var vatCode = new VATCode();
                using (var form = new FIBUGUI.GUI.Configuration.VATCodeManagement.VATCodeAddForm(vatCode))
                {
                    form.Show();
                    // "v1" differs from the stored "V1" only in case, and OK stays disabled, so
                    // codes are compared ignoring case.
                    Type(form, "vatCodeTextBox", "v1");
                    Type(form, "descriptionTextBox", "Reduced");
                    Type(form, "rateTextBox", "2.5");
                    Type(form, "coefficientTextBox", "1");
                    Assert.False(Enabled(form, "okButton"));
                    Type(form, "vatCodeTextBox", "V2");
                    Assert.True(Enabled(form, "okButton"));
                    // The form does not write into the VATCode it was given; the caller copies its
                    // properties back before storing the code.
                    vatCode.Code = form.Code;
                    vatCode.Description = form.Description;
                    vatCode.Rate = form.Rate;
                    vatCode.Coefficient = form.Coefficient;
                    vatCode.VATType = form.VATType;
                }
                // The same object is added twice, and the reloaded count of 2 (V1 and V2) shows
                // the repeat add left no duplicate.
                cfg.VATCodeStructure.AddVATCode(vatCode);
                cfg.VATCodeStructure.AddVATCode(vatCode);
            });

            VATCodeStructure loaded = Reload().VATCodeStructure;
            Assert.Equal(2, loaded.VATCodes.Count);
            Assert.Equal(2.5m, loaded.GetByVATCode("V2").Rate);
            // Looking up "v1" finds the code stored as "V1", and its Guid survives the save and
            // load.
            Assert.Equal(stored.Guid, loaded.GetByVATCode("v1").Guid);
        }

        [Fact]
        public void ItemLabelAddFormKeepsNamesUnique()
        {
            var label = new ItemLabel { Name = "Red", ItemLabelColor = System.Drawing.Color.Red };
            cfg.ItemLabelPool.Add(label);
            cfg.ItemLabelPool.Add(new ItemLabel { Name = "Blue" });
            FormDriver.Sta(() =>
            {
                using (var form = new FIBUGUI.GUI.Configuration.ItemLabelManagement.ItemLabelAddForm(label))
                {
                    form.Show();
                    // The form edits this label itself, so its own name in other case is accepted;
                    // "BLUE" matches the other label ignoring case and is refused.
                    Type(form, "nameTextBox", "red");
                    Assert.True(Enabled(form, "okButton"));
                    Type(form, "nameTextBox", "BLUE");
                    Assert.False(Enabled(form, "okButton"));
                }
            });

            ItemLabel loaded = Reload().ItemLabelPool.ItemLabels.Single(l => l.Name == "Red");
            // Colours are compared by ARGB value, because Color equality also compares names and
            // known-colour state, which need not survive the round trip.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), loaded.ItemLabelColor.ToArgb());
            // The loaded label is a different object but must still compare equal to the original.
            Assert.Equal(label, loaded);
        }

        [Fact]
        public void CurrencyAddFormStoresOneEntryPerCode()
        {
            FormDriver.Sta(() =>
            {
                // Both passes enter the same code with different rates; the single EUR entry with
                // rate 1.2 shows the second OK replaced the first.
                foreach (string rate in new[] { "1.1", "1.2" })
                {
                    using (var form = new FIBUGUI.GUI.Configuration.CurrencyManagement.CurrencyAddForm(new Currency()))
                    {
                        form.Show();
                        var codes = FormDriver.Field<Janus.Windows.EditControls.UIComboBox>(form, "currencyComboBox");
                        // This picks the combo item whose Value is "EUR"; First throws if the list
                        // does not offer it.
                        codes.SelectedIndex = Enumerable.Range(0, codes.Items.Count).First(i => (string)codes.Items[i].Value == "EUR");
                        Type(form, "rateTextBox", rate);
                        Type(form, "baseRateTextBox", "1.0");
                        Assert.True(Enabled(form, "okButton"));
                        FormDriver.Call(form, "okButton_Click");
                    }
                }
            });

            Currency euro = Reload().CurrencyPool.getCurrencies().Single(c => c.Code == "EUR");
            Assert.Equal(1.2, euro.ExchangeRate);
            // CHF is among the codes of the reloaded configuration although no test step added it.
            Assert.Contains("CHF", FibuSyncConfiguration.Instance.CurrencyPool.getCurrencyCodes());
        }

        [Fact]
        public void ProductAddFormWritesTheProductFile()
        {
            // APP_PATH and the current client are set here and restored in finally, because other
            // tests read the same shared settings.
            MasterConfiguration.Instance.FibuPath.APP_PATH = folder;
            string client = Util.CurrentClient;
            Util.CurrentClient = "Client";
            try
            {
                FormDriver.Sta(() =>
                {
                    using (var form = new FIBUGUI.GUI.Configuration.ProductManagement.ProductAddForm(new Product()))
                    {
                        form.Show();
                        Type(form, "productIdTextBox", "42");
                        Type(form, "acquirerNameTextBox", "Acquirer");
                        Type(form, "brandTextBox", "Card");
                        Type(form, "acquirerIdTextBox", "A1");
                        Type(form, "cardtypeTextBox", "3");
                        FormDriver.Call(form, "okButton_Click");
                    }
                });
                string file = Path.Combine(MasterConfiguration.Instance.FibuPath.CONFIG_PATH, "products.xml");
                // The file is read with XmlSerializer directly, not through Reload, which shows
                // that OK alone wrote products.xml under CONFIG_PATH.
                var pool = (ProductPool)new System.Xml.Serialization.XmlSerializer(typeof(ProductPool)).Deserialize(File.OpenText(file));
                Product product = pool.getProductById(42);
                Assert.Equal("Card", product.Brand);
                Assert.Equal(3, product.CardType);
            }
            finally
            {
                Util.CurrentClient = client;
                MasterConfiguration.Instance.FibuPath.APP_PATH = null;
            }
        }

        /// <summary>Runs the form's FormClosing handler as OK does; true when it keeps the form open.</summary>
        private static bool RefusesOk(Form form, string handler)
        {
            // OK is set first, so the handler runs the checks for the OK case; Cancel set to true
            // means the form refuses to close.
            form.DialogResult = DialogResult.OK;
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Instance | NonPublic finds the private handler; a wrong name yields null and the
            // Invoke throws.
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, closing });
            return closing.Cancel;
        }

        [Fact]
        public void BusinessYearAddFormRefusesOverlappingYears()
        {
            // The existing year covers every day of 2024, inclusive of 31 December.
            var existing = new BusinessYear { Identifier = "2024", StartDateTime = new DateTime(2024, 1, 1), EndDateTime = new DateTime(2024, 12, 31) };
            cfg.BusinessYearPool.AddBusinessYear(existing);
            FormDriver.Sta(() =>
            {
                var year = new BusinessYear();
                using (var driver = new FormDriver().Answer(DialogResult.OK))
                using (var form = new FIBUGUI.GUI.Configuration.BusinessYearManagement.BusinessYearAddForm(year, true))
                {
                    form.Show();
                    // Padding with spaces does not get past the duplicate check, so the identifier
                    // is compared trimmed.
                    Type(form, "identifierTextBox", " 2024 ");
                    Assert.False(Enabled(form, "okButton"));
                    Type(form, "identifierTextBox", "2025");
                    var start = FormDriver.Field<Janus.Windows.CalendarCombo.CalendarCombo>(form, "startCalendarCombo");
                    var end = FormDriver.Field<Janus.Windows.CalendarCombo.CalendarCombo>(form, "endCalendarCombo");
                    // the last day of 2024 overlaps; the day after does not
                    start.Value = new DateTime(2024, 12, 31);
                    end.Value = new DateTime(2025, 12, 30);
                    Assert.True(RefusesOk(form, "BusinessYearAddForm_FormClosing"));
                    // Pending at zero confirms the queued OK answer was taken by the message box
                    // shown on refusal.
                    Assert.Equal(0, driver.Pending);
                    start.Value = new DateTime(2025, 1, 1);
                    Assert.False(RefusesOk(form, "BusinessYearAddForm_FormClosing"));
                }
                // an edited year does not overlap itself; a refused edit leaves it as it was
                using (var driver = new FormDriver().Answer(DialogResult.OK))
                using (var form = new FIBUGUI.GUI.Configuration.BusinessYearManagement.BusinessYearAddForm(existing, false))
                {
                    form.Show();
                    Assert.False(RefusesOk(form, "BusinessYearAddForm_FormClosing"));
                    FormDriver.Field<Janus.Windows.CalendarCombo.CalendarCombo>(form, "startCalendarCombo").Value = new DateTime(2025, 1, 1);
                    Assert.True(RefusesOk(form, "BusinessYearAddForm_FormClosing"));
                    // After the refused change the object still starts on 1 Jan 2024, so the form
                    // writes dates back only when OK is accepted.
                    Assert.Equal(new DateTime(2024, 1, 1), existing.StartDateTime);
                }
            });
        }

        [Fact]
        public void VoucherNumberSelectFormResetsAnEditedSequence()
        {
            var sequence = new VoucherNumber { Name = "Bank", StartValue = "B-001", CurrentValue = "B-001" };
            cfg.VoucherNumberPool.AddVoucherNumber(sequence);
            // getNextVoucherNumber returns the current value and then advances it: B-001 is handed
            // out and B-002 becomes current.
            Assert.Equal("B-001", sequence.getNextVoucherNumber());
            Assert.Equal("B-002", sequence.CurrentValue);
            FormDriver.Sta(() =>
            {
                using (var rename = new FIBUGUI.GUI.Configuration.VoucherNumberManagement.VoucherNumberAddForm(sequence))
                {
                    rename.Show();
                    // renaming keeps the running number
                    Type(rename, "descriptionTextBox", "Bank 2");
                    // Typing a new name leaves the form's CurrentValue at B-002, so renaming keeps
                    // the running number.
                    Assert.Equal("B-002", rename.CurrentValue);
                }
                // Then runs this block on the VoucherNumberAddForm that the edit menu opens: it
                // presses reset and accepts with OK.
                using (var driver = new FormDriver().Then<FIBUGUI.GUI.Configuration.VoucherNumberManagement.VoucherNumberAddForm>(add =>
                {
                    FormDriver.Call(add, "resetButton_Click");
                    add.DialogResult = DialogResult.OK;
                }))
                using (var form = new FIBUGUI.GUI.Configuration.VoucherNumberManagement.VoucherNumberSelectForm(sequence, false))
                {
                    form.Show();
                    // The selection must be set before the edit handler runs, since that handler
                    // edits the selected sequence.
                    form.SelectedVoucherNumber = sequence;
                    FormDriver.Call(form, "voucherNumberEditToolStripMenuItem_Click");
                    Assert.Equal(0, driver.Pending);
                }
            });

            // The lowercase "bank" still finds the sequence, and its value is back at the start
            // value B-001 after the reset.
            Assert.Equal("B-001", Reload().VoucherNumberPool.GetByName("bank").CurrentValue);
        }

        [Fact]
        public void BranchEditFormRefusesAnotherBranchsNumber()
        {
            var central = new CPCentral { CentralId = "C" };
            var first = new CPBranch { LocationId = "L1", BranchId = "B1", FilialNummer = 1 };
            var second = new CPBranch { LocationId = "L2", BranchId = "B2", FilialNummer = 2 };
            central.CPBranches.Add(first);
            central.CPBranches.Add(second);
            cfg.OrganizationStructure.CPCentrals.Add(central);
            FormDriver.Sta(() =>
            {
                using (var driver = new FormDriver().Answer(DialogResult.OK))
                using (var form = new FIBUGUI.GUI.Configuration.BranchEditForm(second))
                {
                    form.Show();
                    // Branch number 1 belongs to the first branch, so closing with OK is refused
                    // and the warning is answered by the queued OK.
                    Type(form, "filialNummerTextBox", "1");
                    Assert.True(RefusesOk(form, "BranchEditForm_FormClosing"));
                    Assert.Equal(0, driver.Pending);
                }
            });
        }

        [Fact]
        public void AccountsInUseByARuleOrAVATCodeAreKnown()
        {
            var bank = new Account { AccountNo = "1020" };
            var vat = new Account { AccountNo = "2200" };
            cfg.AccountStructure.addAccount(bank);
            cfg.AccountStructure.addAccount(vat);
            // The VAT code refers to its account only by number, while the rule holds the Account
            // object itself.
            cfg.VATCodeStructure.AddVATCode(new VATCode { Code = "V", AccountNo = "2200" });
            cfg.EFTBookingStructure.AddBookingRule(new EFTBookingRule { Description = "R", SourceAccount = bank });

            FibuSyncConfiguration loaded = Reload();
            Account loadedBank = loaded.AccountStructure.getAccountByAccountNo("1020");
            Account loadedVat = loaded.AccountStructure.getAccountByAccountNo("2200");
            Assert.True(loaded.AccountStructure.IsAccountInRule(loadedBank));
            // After loading, the rule's source account is the same instance as the one in the
            // account structure, not a separate copy.
            Assert.Same(loadedBank, loaded.EFTBookingStructure.BookingRules[0].SourceAccount);
            // Each check is tied to its own kind of use: the bank account is used only by a rule,
            // the VAT account only by a VAT code.
            Assert.False(loaded.AccountStructure.IsAccountInVATCode(loadedBank));
            Assert.False(loaded.AccountStructure.IsAccountInRule(loadedVat));
            Assert.True(loaded.AccountStructure.IsAccountInVATCode(loadedVat));
        }

        [Fact]
        public void RemovingAnItemLabelTakesItOffTheRules()
        {
            var label = new ItemLabel { Name = "Check" };
            var voucher = new VoucherNumber { Name = "V" };
            cfg.ItemLabelPool.Add(label);
            cfg.VoucherNumberPool.AddVoucherNumber(voucher);
            var rule = new EFTBookingRule { Description = "R", ItemLabel = label, VoucherNumber = voucher };
            cfg.EFTBookingStructure.AddBookingRule(rule);
            Assert.True(cfg.ItemLabelPool.IsItemLabelInUse(label));
            Assert.True(cfg.VoucherNumberPool.IsVoucherNumberInRule(voucher));

            // Removing the label also clears the rule's reference, so no rule is left pointing to
            // a label the pool no longer holds.
            cfg.ItemLabelPool.Remove(label);
            Assert.Null(rule.ItemLabel);
            Assert.Empty(cfg.ItemLabelPool.ItemLabels);
        }

        [Fact]
        public void DataTypesFindAndConvertValuesWrittenInTheirPattern()
        {
            CultureInfo culture = new CultureInfo("de-CH");
            var amount = new DataTypeAmount();
            // The pattern is built from the format string and culture; with de-CH the apostrophe
            // groups thousands, so "1'234.50" is found inside the text and converts to 1234.50.
            string regex = RegExHelper.GetRegExPattern(amount, "#'###.##", culture);
            string found = System.Text.RegularExpressions.Regex.Match("Total 1'234.50 CHF", regex).Value;
            Assert.Equal(1234.50m, amount.Convert(found, "#'###.##", culture));
            var date = new DataTypeDate();
            string day = System.Text.RegularExpressions.Regex.Match("am 05.03.2024 bezahlt", RegExHelper.GetRegExPattern(date, "dd.MM.yyyy", culture)).Value;
            Assert.Equal(new DateTime(2024, 3, 5), date.Convert(day, "dd.MM.yyyy", culture));
            // An impossible date such as 31 February converts to null, not to an exception.
            Assert.Null(date.Convert("31.02.2024", "dd.MM.yyyy", culture));
            // The operator fetched by this identifier tests text against a regular expression:
            // "INV-2024-17" starts with INV- and digits, so it matches.
            Operator regexOperator = OperatorHelper.Instance.getOperatorInstance("7C1E5E77-AE48-4ecc-B08D-556C0FBA2855");
            Assert.True(regexOperator.Evaluate("INV-2024-17", @"^INV-\d+"));
            // An unbalanced parenthesis makes the pattern invalid.
            Assert.False(RegExHelper.IsValid("(unclosed"));
        }
    }
}
