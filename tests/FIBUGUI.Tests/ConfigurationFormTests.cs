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
using FIBUGUI.GUI.Configuration.CurrencyManagement;
using FIBUGUI.GUI.Configuration.ItemLabelManagement;
using FIBUGUI.GUI.Configuration.VATCodeManagement;
using FIBUGUI.GUI.Export.CSV;
using FIBUGUI.GUI.Export.EFT;
using FIBUGUI.GUI.Export.ESR;
using FIBUGUI.GUI.Export.Swift;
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
        private static FibuSyncConfiguration Cfg
        {
            get { return FibuSyncConfiguration.Instance; }
        }

        /// <summary>A new client in its own folder, loaded as MainForm.loadClient loads it.</summary>
        internal static void LoadNewClient()
        {
            MasterConfiguration.Instance.FibuPath.APP_PATH = Path.Combine(Path.GetTempPath(), "fibugui-" + Guid.NewGuid().ToString("N"));
            Util.CurrentClient = "Client";
            Directory.CreateDirectory(MasterConfiguration.Instance.FibuPath.CONFIG_PATH);
            Cfg.deserialize();
        }

        private static void Select(ConfigurationForm form, string tabPage, object tag = null)
        {
            TabControl tabs = FormDriver.Field<TabControl>(form, "tabControl");
            tabs.SelectedTab = FormDriver.Field<TabPage>(form, tabPage);
            TreeView tree = (TreeView)((SplitContainer)tabs.SelectedTab.Controls[0]).Panel1.Controls[0];
            if (tag != null)
                tree.SelectedNode = Find(tree.Nodes, tag);
        }

        private static TreeNode Find(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode node in nodes)
            {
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

        private static void Ok(Form dialog)
        {
            FormDriver.Field<Button>(dialog, "okButton").PerformClick();
        }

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
                        Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Text.StartsWith(tab[1]));
                        Assert.Contains(tab[1], ((HTMLBoxControl)split.Panel2.Controls[0]).DisplayedText);
                    }
                    // The CSV rule hangs below its layout; a selected rule shows its own overview.
                    Select(form, "csvTabPage");
                    CSVBookingRule rule = Cfg.CSVBookingStructure.BookingRules[0];
                    Select(form, "csvTabPage", rule);
                    Assert.Contains(rule.GetHTMLOverview(), FormDriver.Field<HTMLBoxControl>(form, "csvHtmlBoxControl").DocumentText);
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
                    driver.Then<VATCodeAddForm>(d => { Type(d, "vatCodeTextBox", "V8"); Type(d, "descriptionTextBox", "Standard");
                        Type(d, "rateTextBox", "8.1"); Type(d, "coefficientTextBox", "1"); Ok(d); });
                    FormDriver.Call(form, "vatAddMenuItem_Click");
                    VATCode code = Assert.Single(Cfg.VATCodeStructure.VATCodes);
                    Assert.Equal(8.1m, code.Rate);

                    driver.Then<VATCodeAddForm>(d => { Type(d, "rateTextBox", "7.7"); Ok(d); });
                    FormDriver.Call(form, "vatEditMenuItem_Click");
                    Assert.Equal(7.7m, Assert.Single(Cfg.VATCodeStructure.VATCodes).Rate);

                    Select(form, "vatTabPage", code);
                    driver.Answer(DialogResult.Yes);
                    FormDriver.Call(form, "vatDeleteMenuItem_Click");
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
                    driver.Then<ItemLabelAddForm>(d => { Type(d, "nameTextBox", "Checked"); Ok(d); });
                    FormDriver.Call(form, "itemLabelAddToolStripMenuItem_Click");
                    ItemLabel label = Assert.Single(Cfg.ItemLabelPool.ItemLabels);
                    Assert.Equal("Checked", label.Name);

                    // The rule's context submenu assigns the label.
                    Select(form, "eftTabPage", rule);
                    ToolStripMenuItem item = new ToolStripMenuItem(label.Name) { Tag = label, Checked = true };
                    FormDriver.Call(form, "itemLabelSelection_Click", item);
                    Assert.Same(label, rule.ItemLabel);

                    // A label in use is removed after the second question; the rule loses it.
                    Select(form, "labelTabPage", label);
                    driver.Answer(DialogResult.Yes);
                    FormDriver.Call(form, "itemLabelDeleteToolStripMenuItem_Click");
                    Assert.Empty(Cfg.ItemLabelPool.ItemLabels);
                    Assert.Equal(0, driver.Pending);
                }
            });
        }

        [Fact]
        public void CurrencyIsAddedAndRemoved()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver driver = new FormDriver())
                {
                    form.Show();
                    Select(form, "currencyTabPage");
                    int before = Cfg.CurrencyPool.getCurrencies().Count();
                    driver.Then<CurrencyAddForm>(d =>
                    {
                        Janus.Windows.EditControls.UIComboBox codes = FormDriver.Field<Janus.Windows.EditControls.UIComboBox>(d, "currencyComboBox");
                        codes.SelectedIndex = codes.Items.Cast<Janus.Windows.EditControls.UIComboBoxItem>().ToList().FindIndex(i => "USD".Equals(i.Value));
                        Type(d, "baseRateTextBox", "1");
                        Type(d, "rateTextBox", "0.9");
                        Ok(d);
                    });
                    FormDriver.Call(form, "currencyAddMenuItem_Click");
                    Currency usd = Cfg.CurrencyPool.getCurrency("USD");
                    Assert.NotNull(usd);
                    Assert.Equal(before + 1, Cfg.CurrencyPool.getCurrencies().Count());

                    Select(form, "currencyTabPage", usd);
                    driver.Answer(DialogResult.Yes);
                    FormDriver.Call(form, "currencyRemoveMenuItem_Click");
                    Assert.Null(Cfg.CurrencyPool.getCurrency("USD"));
                }
            });
        }

        [Fact]
        public void BookingRulesAreAddedCopiedEditedAndDeleted()
        {
            FormDriver.Sta(() =>
            {
                LoadNewClient();
                CSVConfig layout = new CSVConfig { ImportName = "Layout" };
                Cfg.CSVConfigPool.AddCSVConfig(layout);
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver driver = new FormDriver())
                {
                    form.Show();
                    // Add: the EFT and ESR rules are stored by the window after OK.
                    Select(form, "eftTabPage");
                    driver.Then<EFTRuleForm>(d => d.DialogResult = DialogResult.OK);
                    FormDriver.Call(form, "ruleAddToolStripMenuItem_Click");
                    EFTBookingRule eft = Assert.Single(Cfg.EFTBookingStructure.BookingRules);
                    Select(form, "esrTabPage");
                    driver.Then<ESRRuleForm>(d => d.DialogResult = DialogResult.Cancel);
                    FormDriver.Call(form, "ruleAddMenuItem_Click");
                    Assert.Empty(Cfg.ESRBookingStructure.BookingRules);

                    // Copy: a second, independent rule "…_Copy" in the same structure.
                    eft.Description = "Cards";
                    FormDriver.Call(form, "LoadData");
                    Select(form, "eftTabPage", eft);
                    driver.Then<EFTRuleForm>(d => d.DialogResult = DialogResult.OK);
                    FormDriver.Call(form, "ruleCopyToolStripMenuItem_Click");
                    Assert.Equal(new[] { "Cards", "Cards_Copy" }, Cfg.EFTBookingStructure.BookingRules.Select(r => r.Description).OrderBy(d => d));
                    Assert.NotEqual(Cfg.EFTBookingStructure.BookingRules[0].Id, Cfg.EFTBookingStructure.BookingRules[1].Id);

                    // A SWIFT rule without children is copied without asking for the copy type.
                    SwiftBookingRule swift = new SwiftBookingRule { Description = "Statement" };
                    Cfg.SwiftBookingStructure.AddBookingRule(swift);
                    FormDriver.Call(form, "LoadData");
                    Select(form, "swiftTabPage", swift);
                    driver.Then<SwiftRuleForm>(d => d.DialogResult = DialogResult.OK);
                    FormDriver.Call(form, "ruleCopyMenuItem_Click");
                    Assert.Equal(0, driver.Pending);

                    // Delete asks first; No keeps the rule, Yes removes it.
                    Select(form, "eftTabPage", eft);
                    driver.Answer(DialogResult.No);
                    FormDriver.Call(form, "ruleDeleteMenuItem_Click");
                    Assert.Equal(2, Cfg.EFTBookingStructure.BookingRules.Count);
                    Select(form, "eftTabPage", eft);
                    driver.Answer(DialogResult.Yes);
                    FormDriver.Call(form, "ruleDeleteToolStripMenuItem_Click");
                    Assert.Equal("Cards_Copy", Assert.Single(Cfg.EFTBookingStructure.BookingRules).Description);

                    // The CSV rule form gets the selected layout; its rules appear below it.
                    CSVBookingRule csv = new CSVBookingRule { Description = "Rows", CsvConfigGuid = layout.Guid };
                    Cfg.CSVBookingStructure.AddBookingRule(csv);
                    FormDriver.Call(form, "LoadData");
                    Select(form, "csvTabPage", csv);
                    Assert.Same(layout, FormDriver.Field<TreeView>(form, "csvTreeView").SelectedNode.Parent.Tag);
                    Assert.Equal(0, driver.Pending);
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
                    FormDriver.Call(form, "autoSaveTimer_Tick");
                    Assert.NotEmpty(Directory.GetFiles(MasterConfiguration.Instance.FibuPath.CONFIG_AUTOSAVE_PATH));

                    FormDriver.Call(form, "saveToolStripMenuItem_Click");
                    Assert.False(Directory.Exists(MasterConfiguration.Instance.FibuPath.CONFIG_AUTOSAVE_PATH));
                }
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
                Cfg.serialize();
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver driver = new FormDriver())
                {
                    form.Show();
                    // Nothing changed: closing asks nothing.
                    form.Close();
                    Assert.Equal(0, driver.Pending);
                }
                using (ConfigurationForm form = new ConfigurationForm())
                using (FormDriver driver = new FormDriver())
                {
                    form.Show();
                    Cfg.AccountStructure.addAccount(new Account { AccountNo = "4000", Description = "Goods" });
                    driver.Answer(DialogResult.Cancel);
                    form.Close();
                    Assert.True(form.Visible);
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
