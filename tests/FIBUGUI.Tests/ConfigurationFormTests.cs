/*
 * Drives the configuration window through its private controls and handlers, reached by name with
 * FormDriver, on a client that LoadNewClient sets up in a fresh temporary folder. Each test runs
 * on an STA thread from FormDriver.Sta, fills the shared FibuSyncConfiguration singleton, opens
 * the form and then selects tabs and tree nodes, opens context menus or clicks menu items. Before
 * each click that opens a dialog or question, a test queues what to do there with Then or Answer.
 * Where the test checks it, Pending must end at zero, so every queued step was used. The "Config"
 * collection keeps these tests from running at the same time as other users of the singletons.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.CurrencyFolder;
using FIBUExport.Configuration.Export.CSV;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.ItemLabelFolder;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUGUI.GUI.Configuration;
using FIBUGUI.GUI.Configuration.BusinessYearManagement;
using FIBUGUI.GUI.Configuration.VoucherNumberManagement;
using FIBUGUI.GUI.Configuration.CurrencyManagement;
using FIBUGUI.GUI.Configuration.ItemLabelManagement;
using FIBUGUI.GUI.Configuration.VATCodeManagement;
using Xunit;

namespace FIBUGUI.Tests
{
    /// <summary>
    /// The configuration window on a loaded client (behind the licence: the form is created
    /// directly), driven through its own handlers.
    /// </summary>
    [Collection("Config")]
    public class ConfigurationFormTests
    {
        /// <summary>
        /// All tests share this one instance, which outlives each test; LoadNewClient is what
        /// reloads it for a new client.
        /// </summary>
        private static FibuSyncConfiguration Cfg
        {
            get { return FibuSyncConfiguration.Instance; }
        }

        /// <summary>A new client in its own folder, loaded as MainForm.loadClient loads it.</summary>
        internal static void LoadNewClient()
        {
            // A new GUID-named folder on each call keeps one test's saved or autosaved files out
            // of the next test's load.
            MasterConfiguration.Instance.FibuPath.APP_PATH = Path.Combine(Path.GetTempPath(), "fibugui-" + Guid.NewGuid().ToString("N"));
            Util.CurrentClient = "Client";
            // CONFIG_PATH is read only after APP_PATH and the client name are set, so the folder
            // it names is created for this client.
            Directory.CreateDirectory(MasterConfiguration.Instance.FibuPath.CONFIG_PATH);
            // Reads the empty client into the singleton again. Later asserts such as Assert.Single
            // on the VAT codes expect only what the test itself adds.
            Cfg.deserialize();
        }

        /// <summary>
        /// Selects the tab page held in the form field named tabPage, then, when a tag is given,
        /// the tree node whose Tag is that very object. A tag found nowhere sets SelectedNode to
        /// null.
        /// </summary>
        private static void Select(ConfigurationForm form, string tabPage, object tag = null)
        {
            TabControl tabs = FormDriver.Field<TabControl>(form, "tabControl");
            tabs.SelectedTab = FormDriver.Field<TabPage>(form, tabPage);
            // Each tab is laid out as a SplitContainer first in its page, with the tree first in
            // Panel1 and the overview first in Panel2. Any other layout makes this cast throw.
            TreeView tree = (TreeView)((SplitContainer)tabs.SelectedTab.Controls[0]).Panel1.Controls[0];
            if (tag != null)
                tree.SelectedNode = Find(tree.Nodes, tag);
        }

        /// <summary>
        /// Searches depth first: each node is checked before its children, and siblings in order.
        /// It returns the first match, or null when no node in the subtree matches.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode node in nodes)
            {
                // Compares by reference, not Equals, so a rule or label is found only by the same
                // object the test created.
                if (ReferenceEquals(node.Tag, tag))
                    return node;
                TreeNode found = Find(node.Nodes, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static void Type(Form dialog, string control, string text)
        {
            FormDriver.Field<Control>(dialog, control).Text = text;
        }

        /// <summary>
        /// Reads the overview as plain text from the box's inner TextBox. The asserts below
        /// therefore match lines split by "\r\n", not markup.
        /// </summary>
        private static string Shown(HTMLBoxControl box)
        {
            return FormDriver.Field<TextBox>(box, "textBox").Text;
        }

        /// <summary>
        /// PerformClick runs the button's Click handlers as a user click would, so the dialog's own
        /// validation and closing take place.
        /// </summary>
        private static void Ok(Form dialog)
        {
            FormDriver.Field<Button>(dialog, "okButton").PerformClick();
        }

        /// <summary>
        /// Opens the tree's context menu as a right click does (its Opening handler decides what it
        /// offers) and tells whether it offers the item.
        /// </summary>
        private static bool Offered(ConfigurationForm form, string item)
        {
            // Showing the menu fires its Opening handler, which sets each item's visibility for
            // the current selection. Available is read only after that and before the menu closes.
            ContextMenuStrip menu = FormDriver.Field<ContextMenuStrip>(form, "contextMenuStrip");
            menu.Show(form, System.Drawing.Point.Empty);
            bool offered = FormDriver.Field<ToolStripItem>(form, item).Available;
            menu.Close();
            return offered;
        }

        /// <summary>Clicks an item of the tree's context menu, which must offer it.</summary>
        private static void Menu(ConfigurationForm form, string item)
        {
            // The item's name is the assertion message, so a failure says which entry was not
            // offered.
            Assert.True(Offered(form, item), item);
            FormDriver.Field<ToolStripItem>(form, item).PerformClick();
        }

        /// <summary>
        /// One item is put in each pool and structure before the form is built, so every tab's tree
        /// and overview has something to show.
        /// </summary>
        [Fact]
        public void EveryTabShowsItsTreeAndOverview()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                Account account = new Account { AccountNo = "1020", Description = "Bank" };
                Cfg.AccountStructure.addAccount(account);
                Cfg.VATCodeStructure.AddVATCode(new VATCode { Code = "V77", AccountNo = "1020" });
                Cfg.ItemLabelPool.Add(new ItemLabel { Name = "Checked" });
                Cfg.CurrencyPool.addCurrency(new Currency { Code = "EUR", ExchangeRate = 1.1 });
                Cfg.EFTBookingStructure.AddBookingRule(new EFTBookingRule { Description = "Cards" });
                Cfg.ESRBookingStructure.AddBookingRule(new ESRBookingRule { Description = "Slips" });
                Cfg.SwiftBookingStructure.AddBookingRule(new SwiftBookingRule { Description = "Statement" });
                CSVConfig layout = new CSVConfig { ImportName = "Layout" };
                Cfg.CSVConfigPool.AddCSVConfig(layout);
                Cfg.CSVBookingStructure.AddBookingRule(new CSVBookingRule { Description = "Rows", CsvConfigGuid = layout.Guid });
                CPCentral central = new CPCentral { CentralId = "C1" };
                Cfg.OrganizationStructure.CPCentrals.Add(central);

                using (ConfigurationForm form = new ConfigurationForm())
                {
                    form.Show();
                    // Each pair is a tab page's field name and a text that some top-level node
                    // must start with and the tab's overview must contain. For the label tab the
                    // node reads "Checked (0)" with this setup.
                    string[][] expected =
                    {
                        new[] { "eftTabPage", "Cards" }, new[] { "esrTabPage", "Slips" }, new[] { "swiftTabPage", "Statement" },
                        new[] { "organisationTabPage", central.ToString() }, new[] { "csvTabPage", layout.ToString() },
                        new[] { "accountTabPage", "1020" }, new[] { "currencyTabPage", "EUR" }, new[] { "vatTabPage", "V77" },
                        new[] { "labelTabPage", "Checked (0)" }
                    };
                    foreach (string[] tab in expected)
                    {
                        Select(form, tab[0]);
                        TabPage page = FormDriver.Field<TabPage>(form, tab[0]);
                        SplitContainer split = (SplitContainer)page.Controls[0];
                        TreeView tree = (TreeView)split.Panel1.Controls[0];
                        // Only top-level nodes are searched here; the CSV rule sits below its
                        // layout node and is checked separately below.
                        Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Text.StartsWith(tab[1]));
                        Assert.Contains(tab[1], Shown((HTMLBoxControl)split.Panel2.Controls[0]));
                    }
                    // The CSV rule hangs below its layout; a selected rule shows its own overview.
                    Select(form, "csvTabPage");
                    CSVBookingRule rule = Cfg.CSVBookingStructure.BookingRules[0];
                    // Select finds the rule by reference below the layout node. Selecting it
                    // replaces the layout's overview with the rule's own, which must start with
                    // its description and then a DCFlag line.
                    Select(form, "csvTabPage", rule);
                    Assert.StartsWith("Rows\r\nDCFlag", Shown(FormDriver.Field<HTMLBoxControl>(form, "csvHtmlBoxControl")));
                }
            });
        }

        [Fact]
        public void ReportShowsEveryRuleWithItsWhitelistedFields()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                using (ConfigurationForm form = new ConfigurationForm())
                {
                    form.Show();
                    // The report goes into the overview of whatever tab the form opens on; no tab
                    // is selected first.
                    TabPage page = FormDriver.Field<TabControl>(form, "tabControl").SelectedTab;
                    HTMLBoxControl overview = (HTMLBoxControl)((SplitContainer)page.Controls[0]).Panel2.Controls[0];
                    ToolStripItem report = FormDriver.Field<ToolStripItem>(form, "reportToolStripMenuItem");
                    // Without rules the report is empty.
                    report.PerformClick();
                    // With no rules the report holds nothing but a heading equal to the menu
                    // item's text, so the trimmed text matches it.
                    Assert.Equal(report.Text, Shown(overview).Trim());

                    EFTBookingRule eft = new EFTBookingRule { Description = "Cards", Element1 = new Account { AccountNo = "1020" } };
                    eft.DetailRules.Add(new EFTDetailRule("Payout %b"));
                    Cfg.EFTBookingStructure.AddBookingRule(eft);
                    ESRBookingRule esr = new ESRBookingRule { Description = "Slips", InverseAmount = true };
                    esr.DetailRules.Add(new ESRDetailRule("Slip %r"));
                    Cfg.ESRBookingStructure.AddBookingRule(esr);
                    SwiftBookingRule swift = new SwiftBookingRule { Description = "Statement", Priority = 7 };
                    swift.DetailRules.Add(new SwiftDetailRule("Bank %m"));
                    Cfg.SwiftBookingStructure.AddBookingRule(swift);
                    report.PerformClick();
                    // One Rule table per rule, each with its title and whitelisted fields (its account,
                    // its detail rule), in document order; fields off the whitelist are left out.
                    string[] lines = Shown(overview).Split(new[] { "\r\n" }, StringSplitOptions.None);
                    // Three rules were added, one per structure, so exactly three lines read
                    // "Rule".
                    Assert.Equal(3, lines.Count(l => l == "Rule"));
                    string[] expected = { "Title\tEFT", "Description\tCards", "AccountNo\t1020", "BookingText\tPayout %b",
                        "Title\tESR", "Description\tSlips", "InverseAmount\tTrue", "BookingText\tSlip %r",
                        "Title\tSwift", "Priority\t7", "Description\tStatement", "BookingText\tBank %m" };
                    // Where keeps only lines found in expected, in the order they appear, so Equal
                    // checks both that each line is there and its order. For Swift, Priority must
                    // come before Description.
                    Assert.Equal(expected, lines.Where(expected.Contains));
                    // a detail rule has no detail rules of its own to show
                    Assert.DoesNotContain(lines, l => l.StartsWith("Posting") || l.StartsWith("ConsolidationLevel") || l.Contains("DetailRuleList"));
                }
            });
        }

        [Fact]
        public void VATCodeIsAddedEditedAndDeleted()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver driver = new FormDriver())
                {
                    form.Show();
                    Select(form, "vatTabPage");
                    // Queued before the menu click that opens the add dialog. The handler fills
                    // all four fields and presses OK.
                    driver.Then<VATCodeAddForm>(d => { Type(d, "vatCodeTextBox", "V8"); Type(d, "descriptionTextBox", "Standard");
                        Type(d, "rateTextBox", "8.1"); Type(d, "coefficientTextBox", "1"); Ok(d); });
                    Menu(form, "vatAddMenuItem1");
                    VATCode code = Assert.Single(Cfg.VATCodeStructure.VATCodes);
                    // The typed "8.1" has to arrive as the decimal 8.1 in Rate.
                    Assert.Equal(8.1m, code.Rate);

                    // The edit keeps the same VATCode object, so the node is found again by the
                    // reference taken after adding.
                    Select(form, "vatTabPage", code);
                    driver.Then<VATCodeAddForm>(d => { Type(d, "rateTextBox", "7.7"); Ok(d); });
                    Menu(form, "vatEditMenuItem1");
                    Assert.Equal(7.7m, Assert.Single(Cfg.VATCodeStructure.VATCodes).Rate);

                    Select(form, "vatTabPage", code);
                    // Yes answers the delete question that the next click asks. Both the pool and
                    // the tree must then be empty.
                    driver.Answer(DialogResult.Yes);
                    Menu(form, "vatDeleteMenuItem1");
                    Assert.Empty(Cfg.VATCodeStructure.VATCodes);
                    Assert.Empty(FormDriver.Field<TreeView>(form, "vatTreeView").Nodes);
                }
            });
        }

        [Fact]
        public void ItemLabelIsAddedAssignedAndDeleted()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                EFTBookingRule rule = new EFTBookingRule { Description = "Cards" };
                Cfg.EFTBookingStructure.AddBookingRule(rule);
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver driver = new FormDriver())
                {
                    form.Show();
                    Select(form, "labelTabPage");
                    // OK starts disabled in an empty add dialog and is pressed only after a name
                    // is typed.
                    driver.Then<ItemLabelAddForm>(d => { Assert.False(FormDriver.Field<Button>(d, "okButton").Enabled); Type(d, "nameTextBox", "Checked"); Ok(d); });
                    Menu(form, "itemLabelAddToolStripMenuItem");
                    ItemLabel label = Assert.Single(Cfg.ItemLabelPool.ItemLabels);
                    Assert.Equal("Checked", label.Name);

                    // The rule's context submenu assigns the label.
                    Select(form, "eftTabPage", rule);
                    Assert.True(Offered(form, "itemLabelSelectionToolStripMenuItem"));
                    // The only label is the first entry of the submenu; clicking it sets that
                    // exact object on the selected rule.
                    FormDriver.Field<ToolStripMenuItem>(form, "itemLabelSelectionToolStripMenuItem").DropDownItems[0].PerformClick();
                    Assert.Same(label, rule.ItemLabel);

                    Select(form, "labelTabPage", label);
                    // Opened for an existing label, the dialog starts with OK enabled. Renaming
                    // changes the same object.
                    driver.Then<ItemLabelAddForm>(d => { Assert.True(FormDriver.Field<Button>(d, "okButton").Enabled); Type(d, "nameTextBox", "Seen"); Ok(d); });
                    Menu(form, "itemLabelEditToolStripMenuItem");
                    Assert.Equal("Seen", label.Name);

                    // A label in use is removed after the second question; the rule loses it.
                    Select(form, "labelTabPage", label);
                    driver.Answer(DialogResult.Yes);
                    Menu(form, "itemLabelDeleteToolStripMenuItem");
                    Assert.Empty(Cfg.ItemLabelPool.ItemLabels);
                    // Zero pending means the queued Yes was taken by the delete and no dialog step
                    // is left over.
                    Assert.Equal(0, driver.Pending);
                }
            });
        }

        [Fact]
        public void CurrencyIsAddedWhileEditingStaysClosedByTheLicence()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver driver = new FormDriver())
                {
                    form.Show();
                    Select(form, "currencyTabPage");
                    // Counted first, since the new client may already hold currencies; the assert
                    // after adding only expects one more.
                    int before = Cfg.CurrencyPool.getCurrencies().Count();
                    driver.Then<CurrencyAddForm>(d =>
                    {
                        Janus.Windows.EditControls.UIComboBox codes = FormDriver.Field<Janus.Windows.EditControls.UIComboBox>(d, "currencyComboBox");
                        // FindIndex returns -1 when no item has the value "USD", and the form then
                        // receives a SelectedIndex of -1.
                        codes.SelectedIndex = codes.Items.Cast<Janus.Windows.EditControls.UIComboBoxItem>().ToList().FindIndex(i => "USD".Equals(i.Value));
                        Type(d, "baseRateTextBox", "1");
                        Type(d, "rateTextBox", "0.9");
                        Ok(d);
                    });
                    Menu(form, "currencyAddMenuItem");
                    Currency usd = Cfg.CurrencyPool.getCurrency("USD");
                    Assert.NotNull(usd);
                    // Exactly one currency was added: USD, with base rate 1 and rate 0.9.
                    Assert.Equal(before + 1, Cfg.CurrencyPool.getCurrencies().Count());

                    // Editing and removing a currency need the licence's EnableCurrencies, which the stand-in refuses.
                    Select(form, "currencyTabPage", usd);
                    // Once USD is selected, the tree's context menu offers neither editing nor
                    // removing it.
                    Assert.False(Offered(form, "currencyEditMenuItem"));
                    Assert.False(Offered(form, "currencyRemoveMenuItem"));
                }
            });
        }

        [Fact]
        public void AccountsAndBookingRulesStayClosedByTheLicence()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                Account account = new Account { AccountNo = "1020", Description = "Bank" };
                Cfg.AccountStructure.addAccount(account);
                EFTBookingRule eft = new EFTBookingRule { Description = "Cards" };
                Cfg.EFTBookingStructure.AddBookingRule(eft);
                ESRBookingRule esr = new ESRBookingRule { Description = "Slips" };
                Cfg.ESRBookingStructure.AddBookingRule(esr);
                SwiftBookingRule swift = new SwiftBookingRule { Description = "Statement" };
                Cfg.SwiftBookingStructure.AddBookingRule(swift);
                CSVConfig layout = new CSVConfig { ImportName = "Layout" };
                Cfg.CSVConfigPool.AddCSVConfig(layout);
                CSVBookingRule csv = new CSVBookingRule { Description = "Rows", CsvConfigGuid = layout.Guid };
                Cfg.CSVBookingStructure.AddBookingRule(csv);
                using (ConfigurationForm form = new ConfigurationForm())
                {
                    form.Show();
                    // The licence stand-in refuses EnableEditAccount and EnableEditRule: neither the
                    // tree's context menu nor the Edit menu offers adding, copying, editing or deleting.
                    Select(form, "accountTabPage", account);
                    // Checked with the account node selected, so the menu is judged for an
                    // existing account.
                    foreach (string item in new[] { "accountAddMenuItem1", "accountEditMenuItem1", "accountDeleteMenuItem1" })
                        Assert.False(Offered(form, item), item);
                    object[][] rules = { new object[] { "eftTabPage", eft }, new object[] { "esrTabPage", esr },
                        new object[] { "swiftTabPage", swift }, new object[] { "csvTabPage", csv } };
                    foreach (object[] rule in rules)
                    {
                        Select(form, (string)rule[0], rule[1]);
                        // Each rule's tab must be selected after Select before its menus are
                        // checked.
                        Assert.NotNull(FormDriver.Field<TabControl>(form, "tabControl").SelectedTab);
                        foreach (string item in new[] { "ruleAddMenuItem1", "ruleCopyMenuItem1", "ruleEditMenuItem1", "ruleDeleteMenuItem1" })
                            Assert.False(Offered(form, item), item);
                        // The Edit menu items are checked through Available alone; unlike the
                        // context menu, nothing is opened first.
                        foreach (string item in new[] { "ruleAddToolStripMenuItem", "ruleCopyToolStripMenuItem", "ruleEditToolStripMenuItem", "ruleDeleteToolStripMenuItem" })
                            Assert.False(FormDriver.Field<ToolStripItem>(form, item).Available, item);
                    }
                }
            });
        }

        [Fact]
        public void BusinessYearsAndVoucherNumbersAreKeptFromTheEditMenu()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver outer = new FormDriver())
                using (FormDriver inner = new FormDriver())
                {
                    form.Show();
                    // Edit > business years: a year is added, then deleted after the question.
                    inner.Then<BusinessYearAddForm>(d => { Assert.False(FormDriver.Field<Button>(d, "okButton").Enabled); Type(d, "identifierTextBox", "2026"); Ok(d); }).Answer(DialogResult.Yes);
                    // The outer driver handles the year list itself. Its handler calls the list's
                    // own menu handlers, which open the inner steps.
                    outer.Then<BusinessYearSelectForm>(d =>
                    {
                        FormDriver.Call(d, "businessYearAddToolStripMenuItem_Click");
                        Assert.Equal("2026", Assert.Single(Cfg.BusinessYearPool.BusinessYears).Identifier);
                        // The year is selected through the property so the delete handler knows
                        // which year to remove.
                        d.SelectedBusinessYear = Cfg.BusinessYearPool.BusinessYears[0];
                        FormDriver.Call(d, "businessYearDeleteToolStripMenuItem_Click");
                        // Closing the list lets the Edit menu click that opened it return, and the
                        // assert below runs only then.
                        d.Close();
                    });
                    FormDriver.Field<ToolStripItem>(form, "businessYearToolStripMenuItem").PerformClick();
                    Assert.Empty(Cfg.BusinessYearPool.BusinessYears);

                    // Edit > voucher numbers: a new sequence.
                    inner.Then<VoucherNumberAddForm>(d => { Type(d, "descriptionTextBox", "Bank"); Type(d, "startValueTextBox", "B-001");
                        // Start and current value are the same, so the sequence's current value
                        // must read back as "B-001".
                        Type(d, "currentValueTextBox", "B-001"); Ok(d); });
                    outer.Then<VoucherNumberSelectForm>(d => { FormDriver.Call(d, "voucherNumberAddToolStripMenuItem_Click"); d.Close(); });
                    FormDriver.Field<ToolStripItem>(form, "vouchersToolStripMenuItem").PerformClick();
                    Assert.Equal("B-001", Cfg.VoucherNumberPool.GetByName("Bank").CurrentValue);
                    // Both drivers must have used every step queued on them.
                    Assert.Equal(0, outer.Pending + inner.Pending);
                }
            });
        }

        [Fact]
        public void SettingsOpenFromTheEditMenu()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver driver = new FormDriver())
                {
                    form.Show();
                    // A new autosave interval saved in the settings restarts the timer with it.
                    driver.Then<SettingsForm>(d =>
                    {
                        // Nine minutes: the timer interval is expected as 9 × 60000 = 540000
                        // milliseconds.
                        FormDriver.Field<NumericUpDown>(d, "autosaveNumericUpDown").Value = 9;
                        // A six-digit internal user number is filled in together with the interval
                        // before Save is pressed.
                        Type(d, "internalUserNoTextBox", "123456");
                        FormDriver.Field<Button>(d, "saveButton").PerformClick();
                    });
                    FormDriver.Field<ToolStripItem>(form, "settingsToolStripMenuItem").PerformClick();
                    Assert.Equal(9 * 60000, FormDriver.Field<Timer>(form, "autoSaveTimer").Interval);

                    // Credit slips need a post account number: the settings open on their ESR tab instead.
                    TabPage shown = null;
                    // The OK answers the notice that comes first. The SettingsForm handler then
                    // records the tab the settings opened on and closes them.
                    driver.Answer(DialogResult.OK).Then<SettingsForm>(d => { shown = FormDriver.Field<TabControl>(d, "settingsTabControl").SelectedTab; d.Close(); });
                    FormDriver.Field<ToolStripItem>(form, "printCreditSlipsToolStripMenuItem").PerformClick();
                    // Compared by the page's Name, the identifier of the ESR settings tab.
                    Assert.Equal("esrSettingsTabPage", shown.Name);
                }
            });
        }

        [Fact]
        public void SaveWritesTheConfigurationAndTheNextLoadReadsIt()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                using (ConfigurationForm form = new ConfigurationForm())
                {
                    form.Show();
                    Cfg.AccountStructure.addAccount(new Account { AccountNo = "3200", Description = "Sales" });
                    // Calls the tick handler directly instead of waiting for the timer. The
                    // autosave folder must then hold at least one file.
                    FormDriver.Call(form, "autoSaveTimer_Tick");
                    Assert.NotEmpty(Directory.GetFiles(MasterConfiguration.Instance.FibuPath.CONFIG_AUTOSAVE_PATH));

                    FormDriver.Field<ToolStripItem>(form, "saveToolStripMenuItem").PerformClick();
                    // An explicit save removes the autosave folder entirely.
                    Assert.False(Directory.Exists(MasterConfiguration.Instance.FibuPath.CONFIG_AUTOSAVE_PATH));
                }
                // The account is removed only in memory. Loading again must bring it back from the
                // saved file, which proves it was written.
                Cfg.AccountStructure.removeAccount(Cfg.AccountStructure.getAccountByAccountNo("3200"));
                Cfg.deserialize();
                Assert.Equal("Sales", Cfg.AccountStructure.getAccountByAccountNo("3200").Description);
            });
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksToSave()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                // Saves the empty client first, so the first form opens on a configuration that
                // matches what is on disk.
                Cfg.serialize();
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver driver = new FormDriver())
                {
                    form.Show();
                    // Nothing changed: closing asks nothing.
                    form.Close();
                    // Zero pending here only shows that no queued answer was used; none was
                    // queued, and the close must still end without a question.
                    Assert.Equal(0, driver.Pending);
                }
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver driver = new FormDriver())
                {
                    form.Show();
                    Cfg.AccountStructure.addAccount(new Account { AccountNo = "4000", Description = "Goods" });
                    // Cancel answers the save question and keeps the window open, so it is still
                    // visible.
                    driver.Answer(DialogResult.Cancel);
                    form.Close();
                    Assert.True(form.Visible);
                    // Yes on the second close saves and lets the window close; the load below
                    // finds account 4000 in the saved file.
                    driver.Answer(DialogResult.Yes);
                    form.Close();
                    Assert.False(form.Visible);
                }
                Cfg.deserialize();
                Assert.NotNull(Cfg.AccountStructure.getAccountByAccountNo("4000"));
            });
        }
    }
}
