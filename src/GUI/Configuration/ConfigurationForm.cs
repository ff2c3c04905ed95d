/*
 * Builds the configuration window. It shows one tree view per tab, covering booking rules,
 * organisation, CSV layouts, accounts, currencies, VAT codes, labels, connectors and templates,
 * all read from the FibuSyncConfiguration singleton. Next to each tree it shows an HTML overview
 * of that tab. The constructor tags the tabs, then LoadData rebuilds every tree, sorting the
 * configuration's lists in place on the way. The account, VAT and label trees are
 * cross-references: under each item they list the rules that use it, limited to rule types the
 * licence enables. Unsaved changes are found by serializing the configuration to a temporary
 * folder and comparing its files byte by byte, either with a snapshot taken at opening or with the
 * saved files. An autosave timer writes periodic copies to a separate folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.TemplateFolder;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.CurrencyFolder;
using FIBUExport.Configuration.Export.CSV;
using FIBUExport.Configuration.ItemLabelFolder;
using FIBUExport.Resources;
using FIBUExport.Configuration.ConnectivityFolder;
using System.Drawing;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;
using FIBULicence;
using FIBUExport.Configuration.DataType;
using FIBUGUI.GUI.Configuration.ProductManagement;
using FIBUGUI.GUI.Configuration.VoucherNumberManagement;
using FIBUGUI.GUI.Configuration.BusinessYearManagement;

namespace FIBUGUI.GUI.Configuration
{
    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Above this many entries a context submenu groups its items by their first words.
        /// </summary>
        private const int MAX_CONTEXT_MENU_ITEMS = 20;

        /// <summary>
        /// Time of the last File > Save or Save &amp; Close in this window.
        /// </summary>
        private DateTime lastSaveTime;

        /// <summary>
        /// Created on the first copy of a SWIFT rule with children and kept for the next copies.
        /// </summary>
        private CopyTypeForm copyTypeForm;

        /// <summary>
        /// The steps must stay in this order. Tags and icons must be set before LoadData, because
        /// the overview and tab lookups unbox each tab's Tag. The menu setup needs loaded trees,
        /// and the openedState snapshot is taken last, after LoadData has sorted the configuration
        /// lists it serializes.
        /// </summary>
        public ConfigurationForm()
        {
            InitializeComponent();

            // GetTreeView, GetHTMLBoxControl and every tab switch read the TabPages value from
            // the tab's Tag.
            TabPage[] tabs = { eftTabPage, esrTabPage, swiftTabPage, organisationTabPage, csvTabPage, accountTabPage,
                currencyTabPage, vatTabPage, labelTabPage, connectivityTabPage, templateTabPage };
            // This array, tabs and icons are parallel: index i pairs a tab page, its TabPages tag
            // and its icon, so all three must keep the same order and length.
            TabPages[] tags = { TabPages.EFT, TabPages.ESR, TabPages.SWIFT, TabPages.ORGANISATION, TabPages.CSV, TabPages.ACCOUNT,
                TabPages.CURRENCY, TabPages.VAT, TabPages.LABEL, TabPages.CONNECTIVITY, TabPages.TEMPLATE };
            // The currency tab uses the MONEY icon; the other icons share their tab's name.
            IconList[] icons = { IconList.EFT, IconList.ESR, IconList.SWIFT, IconList.ORGANISATION, IconList.CSV, IconList.ACCOUNT,
                IconList.MONEY, IconList.VAT, IconList.LABEL, IconList.CONNECTIVITY, IconList.TEMPLATE };
            // The loop is bounded by tabs.Length, so a shorter tags or icons array would throw
            // IndexOutOfRangeException here.
            for (int i = 0; i < tabs.Length; i++)
            {
                // GetTabPage casts every tab's Tag to TabPages, so a tab left without a tag here
                // would make that cast throw.
                tabs[i].Tag = tags[i];
                tabs[i].ImageIndex = (int)icons[i];
            }

            labelHeader.Text = Text;
            // Right-aligns the header label inside the form and lifts it by 3 pixels. For example,
            // a form 800 wide and a label 200 wide put the label at x = 800 - 200 - 6 = 594.
            labelHeader.Location = new Point(Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);

            // LoadData with no argument selects nothing and shows the selected tab's overview.
            LoadData();
            // Sets the Edit menu's rule items for the first tab, as a tab change does.
            tabControl_SelectedIndexChanged(tabControl, EventArgs.Empty);
            // Starts the timer only if the settings enable autosave.
            autosaveInit();
            // Serializes the configuration as it is now, after the sorts done while loading, to
            // serve as the baseline until the first save in this window.
            openedState = ReadState(null);
        }

        /// <summary>
        /// Fills every tree from the configuration and shows the overview of the selected tab.
        /// </summary>
        private void LoadData()
        {
            // A null selectItem makes the overload skip FindNode and fall through to the overview.
            LoadData(null);
        }

        /// <summary>
        /// Fills every tree from the configuration; selects the node of selectItem in the tree of
        /// the selected tab if there is one, else shows the tab's overview.
        /// </summary>
        private void LoadData(object selectItem)
        {
            // Every tree is rebuilt, not just the visible one. LoadAccounts must run before
            // LoadVATCodes, because it sorts the SWIFT RuleChildren list that LoadVATCodes reads
            // without sorting.
            LoadEFTRules();
            LoadESRRules();
            LoadSwiftRules();
            LoadOrganisation();
            LoadCSVConfigs();
            LoadAccounts();
            LoadCurrencies();
            LoadVATCodes();
            LoadLabels();
            LoadConnectors();
            LoadTemplates();

            // Only the tree of the currently selected tab is searched, so an item that lives on
            // another tab is not found and the overview is shown instead.
            TreeView treeView = GetSelectedTreeView();
            // FindNode matches by reference, so selectItem must be the very object stored in the
            // configuration; an equal copy is not found.
            TreeNode node = selectItem == null ? null : FindNode(treeView.Nodes, selectItem);
            if (node != null)
            {
                // AfterSelect shows the overview of the selected item.
                treeView.SelectedNode = node;
                // EnsureVisible expands the node's ancestors and scrolls, so a nested node such as
                // a rule under a CSV layout becomes visible.
                node.EnsureVisible();
            }
            else
            {
                // Reached when selectItem is null or no node in the tree carries it.
                LoadHTMLOverview((TabPages)tabControl.SelectedTab.Tag);
            }
        }

        /// <summary>
        /// Searches depth-first and returns the first node whose Tag is item itself, checking a
        /// node before its children. The same object can sit in several places, for example an
        /// account under several rules, and only the first occurrence is returned. Returns null
        /// when nothing matches or nodes is empty.
        /// </summary>
        private TreeNode FindNode(TreeNodeCollection nodes, object item)
        {
            foreach (TreeNode node in nodes)
            {
                // ReferenceEquals ignores any Equals override on the configuration types, so only
                // identity counts.
                if (ReferenceEquals(node.Tag, item))
                    return node;
                TreeNode found = FindNode(node.Nodes, item);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Clears first so that a reload does not duplicate nodes. Each rule node gets one child
        /// per branch, and CreateBranchNode adds the branch's terminals and the accounts this rule
        /// books for it.
        /// </summary>
        private void LoadEFTRules()
        {
            eftTreeView.Nodes.Clear();

            // Sort reorders the configuration's own list, not a copy, so the saved order follows
            // it.
            FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules.Sort();
            foreach (EFTBookingRule eftRule in FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules)
            {
                // CreateNode(object, IconList) also colours the rule node with its item label.
                TreeNode ruleNode = CreateNode(eftRule, IconList.EFT);
                foreach (CPBranch cpBranch in eftRule.CPBranches)
                    ruleNode.Nodes.Add(CreateBranchNode(cpBranch, eftRule));
                eftTreeView.Nodes.Add(ruleNode);
            }
        }

        private void LoadESRRules()
        {
            esrTreeView.Nodes.Clear();

            // The in-place sort and per-branch children work the same way as in LoadEFTRules.
            FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules.Sort();
            foreach (ESRBookingRule esrRule in FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules)
            {
                TreeNode ruleNode = CreateNode(esrRule, IconList.ESR);
                foreach (CPBranch cpBranch in esrRule.CPBranches)
                    ruleNode.Nodes.Add(CreateBranchNode(cpBranch, esrRule));
                esrTreeView.Nodes.Add(ruleNode);
            }
        }

        private void LoadSwiftRules()
        {
            swiftTreeView.Nodes.Clear();

            // Each rule brings its accounts and its child rules (CreateNode is recursive).
            FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules.Sort();
            // Uses the BookingRule overload of CreateNode, whose icon depends on how many parents
            // the rule has.
            foreach (SwiftBookingRule swiftRule in FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules)
                swiftTreeView.Nodes.Add(CreateNode(swiftRule));
        }

        /// <summary>
        /// Nothing is sorted here; centrals and branches keep the order they have in
        /// OrganizationStructure.
        /// </summary>
        private void LoadOrganisation()
        {
            organisationTreeView.Nodes.Clear();

            foreach (CPCentral cpCentral in FibuSyncConfiguration.Instance.OrganizationStructure.CPCentrals)
            {
                // Each central gets the CPCENTRAL icon, and its branches are built with their
                // state icons and terminals.
                TreeNode centralNode = CreateNode(cpCentral, IconList.CPCENTRAL);
                foreach (CPBranch cpBranch in cpCentral.CPBranches)
                    centralNode.Nodes.Add(CreateNode(cpBranch));
                organisationTreeView.Nodes.Add(centralNode);
            }
        }

        private void LoadCSVConfigs()
        {
            csvTreeView.Nodes.Clear();

            // One node per CSV layout with the rules that belong to it.
            FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules.Sort();
            // Every rule is tested against every layout, so the work is layouts times rules. A
            // rule whose CsvConfigGuid matches no layout does not appear in this tree at all.
            foreach (CSVConfig csvConfig in FibuSyncConfiguration.Instance.CSVConfigPool.CSVConfigs)
            {
                TreeNode configNode = CreateNode(csvConfig, IconList.DATABASE);
                foreach (CSVBookingRule csvRule in FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules)
                {
                    // A rule whose CsvConfigGuid equals several layouts' Guids would be listed
                    // under each of them.
                    if (csvRule.CsvConfigGuid == csvConfig.Guid)
                        configNode.Nodes.Add(CreateNode(csvRule));
                }
                csvTreeView.Nodes.Add(configNode);
            }
        }

        /// <summary>
        /// The overview of a tab: its title and one row per top-level entry of its tree with the
        /// number of entries below it.
        /// </summary>
        private string GetHTMLOverview(TabPages tabPages)
        {
            // Tab text and node texts are HTML-encoded, so characters such as < or & in a rule
            // description cannot break the table.
            StringBuilder html = new StringBuilder();
            // GetTabPage returns null for a TabPages value that no tab carries, and .Text would
            // then throw; the value must be one of the constructor's pairs.
            html.Append("<h1>").Append(WebUtility.HtmlEncode(GetTabPage(tabPages).Text)).Append("</h1><table>");
            // GetTreeView is looked up by the same TabPages value, so the rows follow the tree's
            // current top-level order.
            foreach (TreeNode node in GetTreeView(tabPages).Nodes)
            {
                // The count covers direct children only. An EFT rule with three branch nodes shows
                // 3, however many terminals and accounts lie below those branches.
                html.Append("<tr><td>").Append(WebUtility.HtmlEncode(node.Text)).Append("</td><td>")
                    .Append(node.Nodes.Count).Append("</td></tr>");
            }
            return html.Append("</table>").ToString();
        }

        /// <summary>
        /// Sets the autosave timer from the settings: every AutosaveInterval minutes, off when the
        /// interval is 0.
        /// </summary>
        private void autosaveInit()
        {
            // Stopping first makes a repeated call restart the countdown with the new interval
            // rather than keep the old one.
            autoSaveTimer.Stop();
            if (FibuSyncConfiguration.Instance.Settings.IsAutosaveEnabled)
            {
                // Converts minutes to milliseconds; 5 minutes gives 300000. Timer.Interval must be
                // at least 1, so an enabled autosave needs an interval of at least one minute.
                autoSaveTimer.Interval = FibuSyncConfiguration.Instance.Settings.AutosaveInterval * 60000;
                // This is a Windows Forms timer, so Tick runs on the UI thread between user
                // actions and serializes a consistent in-memory state.
                autoSaveTimer.Start();
            }
        }

        /// <summary>
        /// Writes a copy of the configuration into the autosave folder (not the configuration
        /// file itself); the main window offers it at the next start, File > Save clears it.
        /// </summary>
        private void autoSaveTimer_Tick(object sender, EventArgs e)
        {
            // Each tick overwrites the previous autosave copy.
            FibuSyncConfiguration.Instance.serialize(MasterConfiguration.Instance.FibuPath.CONFIG_AUTOSAVE_PATH);
        }

        /// <summary>
        /// Asks to save when the configuration in memory differs from the saved one: Yes saves,
        /// No closes without saving, Cancel keeps the window open.
        /// </summary>
        private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each call serializes the whole configuration to a temporary folder, so closing
            // always costs one full write and read, plus another read of CONFIG_PATH if the window
            // has saved.
            if (HasUnsavedChanges())
            {
                // The dialog text and title are taken from the resources by key.
                DialogResult result = MessageBox.Show(this, Resource.GetString("S479"), Resource.GetString("S480"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    // Cancelling returns before the timer is stopped, so autosave keeps running
                    // while the window stays open.
                    e.Cancel = true;
                    return;
                }
                if (result == DialogResult.Yes)
                    saveToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            // Stopped on every close that is not cancelled, so no tick runs against a closed
            // window.
            autoSaveTimer.Stop();
        }

        /// <summary>
        /// The configuration as written right after the window loaded it (file name to content).
        /// </summary>
        private System.Collections.Generic.Dictionary<string, byte[]> openedState;

        /// <summary>
        /// Compares the configuration in memory with the state the window opened with or, once
        /// saved here, with the saved files.
        /// </summary>
        private bool HasUnsavedChanges()
        {
            // The temporary folder is deleted inside ReadState, so only the in-memory dictionary
            // of file contents remains.
            System.Collections.Generic.Dictionary<string, byte[]> current = ReadState(null);
            // lastSaveTime keeps its default value until the first save in this window. Until then
            // the baseline is the opening snapshot; after that it is whatever is in CONFIG_PATH.
            System.Collections.Generic.Dictionary<string, byte[]> saved = lastSaveTime == default(DateTime)
                ? openedState : ReadState(MasterConfiguration.Instance.FibuPath.CONFIG_PATH);
            // Only files present in current are checked. If current has a.xml and b.xml and saved
            // only has a.xml, the result is true because b.xml is missing. A file that exists only
            // in saved does not count as a change. Any single differing byte counts.
            return current.Any(file => !saved.ContainsKey(file.Key) || !saved[file.Key].SequenceEqual(file.Value));
        }

        /// <summary>
        /// Reads the configuration files of folder; with null, writes the configuration into a
        /// temporary folder and reads that.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, byte[]> ReadState(string folder)
        {
            // A fresh GUID in "N" format (32 hex digits, no dashes) gives each call its own
            // folder, so calls never read each other's files. For a real folder, tempPath stays
            // null and nothing is written or deleted.
            string tempPath = folder == null ? Path.Combine(Path.GetTempPath(), "FIBUGUI-" + Guid.NewGuid().ToString("N")) : null;
            try
            {
                if (tempPath != null)
                    FibuSyncConfiguration.Instance.serialize(tempPath);
                string path = tempPath ?? folder;
                // Reads only top-level files, keyed by file name without the folder. A missing
                // folder yields an empty dictionary, and against an empty baseline every current
                // file counts as changed.
                return Directory.Exists(path) ? Directory.GetFiles(path).ToDictionary(Path.GetFileName, File.ReadAllBytes)
                    : new System.Collections.Generic.Dictionary<string, byte[]>();
            }
            finally
            {
                // The finally block removes the temporary folder even when reading throws. A
                // folder passed in by the caller is never deleted.
                if (tempPath != null && Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);
            }
        }

        /// <summary>
        /// Each account node lists the rules whose own part or a multi part books that account,
        /// checked by identity, followed by the VAT codes assigned to it. Rule types are scanned
        /// only when the licence enables them.
        /// </summary>
        private void LoadAccounts()
        {
            accountTreeView.Nodes.Clear();

            FibuSyncConfiguration.Instance.AccountStructure.Accounts.Sort();
            foreach (Account account in FibuSyncConfiguration.Instance.AccountStructure.Accounts)
            {
                // The node text is the account number, not ToString as in rule trees.
                TreeNode accountNode = new TreeNode(account.AccountNo);
                accountNode.Tag = account;
                SetIcon(accountNode, IconList.ACCOUNT);

                // EFT
                if (Licence.Instance.EnableEFT)
                {
                    FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules.Sort();
                    foreach (EFTBookingRule eftRule in FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules)
                        CreateRuleReferenceNode(account, eftRule, accountNode);
                }

                // ESR
                if (Licence.Instance.EnableESR)
                {
                    FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules.Sort();
                    foreach (BookingRule esrRule in FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules)
                        CreateRuleReferenceNode(account, esrRule, accountNode);
                }

                // SWIFT
                if (Licence.Instance.EnableSWIFT)
                {
                    FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules.Sort();
                    foreach (BookingRule swiftRule in FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules)
                        CreateRuleReferenceNode(account, swiftRule, accountNode);

                    // SWIFT child rules are cross-referenced only when both SWIFT and templates
                    // are licensed.
                    if (Licence.Instance.EnableTemplates)
                    {
                        FibuSyncConfiguration.Instance.SwiftBookingStructure.RuleChildren.Sort();
                        foreach (BookingRule swiftRuleChild in FibuSyncConfiguration.Instance.SwiftBookingStructure.RuleChildren)
                            CreateRuleReferenceNode(account, swiftRuleChild, accountNode);
                    }
                }

                // CSV
                if (Licence.Instance.EnableCSV)
                {
                    FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules.Sort();
                    foreach (CSVBookingRule csvRule in FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules)
                        CreateRuleReferenceNode(account, csvRule, accountNode);
                }

                FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes.Sort();
                foreach (VATCode vatcode in FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes)
                {
                    // VAT codes are matched by account number text, not by object identity as
                    // rules are. A code with a null AccountNo never appears under any account.
                    if (vatcode.AccountNo != null && vatcode.AccountNo.Equals(account.AccountNo))
                    {
                        TreeNode vatcodeNode = new TreeNode(vatcode.Code);
                        vatcodeNode.Tag = vatcode;
                        SetIcon(vatcodeNode, IconList.VAT);
                        accountNode.Nodes.Add(vatcodeNode);
                    }
                }

                accountTreeView.Nodes.Add(accountNode);
            }
        }

        /// <summary>
        /// For each VAT code, lists every licensed rule that requires that code, either in its main
        /// part, in a detail rule or in one of its multi parts. Each rule is added at most once.
        /// </summary>
        private void LoadVATCodes()
        {
            vatTreeView.Nodes.Clear();

            FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes.Sort();
            foreach (VATCode vatCode in FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes)
            {
                TreeNode vatCodeNode = new TreeNode(vatCode.Code);
                vatCodeNode.Tag = vatCode;
                SetIcon(vatCodeNode, IconList.VAT);

                // EFT
                if (Licence.Instance.EnableEFT)
                {
                    FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules.Sort();
                    foreach (EFTBookingRule eftRule in FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules)
                        CreateRuleReferenceNode(vatCode, eftRule, vatCodeNode);
                }

                // ESR
                if (Licence.Instance.EnableESR)
                {
                    FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules.Sort();
                    foreach (BookingRule esrRule in FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules)
                        CreateRuleReferenceNode(vatCode, esrRule, vatCodeNode);
                }

                // SWIFT
                if (Licence.Instance.EnableSWIFT)
                {
                    FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules.Sort();
                    foreach (BookingRule swiftRule in FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules)
                        CreateRuleReferenceNode(vatCode, swiftRule, vatCodeNode);

                    if (Licence.Instance.EnableTemplates)
                    {
                        // RuleChildren is not sorted here. When called from LoadData, LoadAccounts
                        // has already sorted it under the same licence conditions.
                        foreach (BookingRule swiftRuleChild in FibuSyncConfiguration.Instance.SwiftBookingStructure.RuleChildren)
                            CreateRuleReferenceNode(vatCode, swiftRuleChild, vatCodeNode);
                    }
                }

                // CSV
                if (Licence.Instance.EnableCSV)
                {
                    FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules.Sort();
                    foreach (CSVBookingRule csvRule in FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules)
                        CreateRuleReferenceNode(vatCode, csvRule, vatCodeNode);
                }

                vatTreeView.Nodes.Add(vatCodeNode);
            }
        }

        private void LoadLabels()
        {
            // Holds the number of rules found for the current label; it is reset for every label.
            int count = 0;

            labelTreeView.Nodes.Clear();

            FibuSyncConfiguration.Instance.ItemLabelPool.ItemLabels.Sort();
            foreach (ItemLabel itemLabel in FibuSyncConfiguration.Instance.ItemLabelPool.ItemLabels)
            {
                // Without this reset, each label would also count the rules of the labels before
                // it.
                count = 0;
                TreeNode itemLabelNode = new TreeNode();
                itemLabelNode.Tag = itemLabel;
                SetIcon(itemLabelNode, IconList.LABEL);
                // Colours the label node in its own colour before any children are added.
                SetItemLabel(itemLabel, itemLabelNode);

                // EFT
                if (Licence.Instance.EnableEFT)
                {
                    FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules.Sort();
                    foreach (EFTBookingRule eftRule in FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules)
                        count += CreateRuleReferenceNode(itemLabel, eftRule, itemLabelNode);
                }

                // ESR
                if (Licence.Instance.EnableESR)
                {
                    FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules.Sort();
                    foreach (BookingRule esrRule in FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules)
                        count += CreateRuleReferenceNode(itemLabel, esrRule, itemLabelNode);
                }

                // SWIFT
                if (Licence.Instance.EnableSWIFT)
                {
                    // Only top-level SWIFT rules are scanned here; RuleChildren are not, so SWIFT
                    // child rules do not appear under labels or in the count.
                    FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules.Sort();
                    foreach (BookingRule swiftRule in FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules)
                        count += CreateRuleReferenceNode(itemLabel, swiftRule, itemLabelNode);

                }

                // CSV
                if (Licence.Instance.EnableCSV)
                {
                    FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules.Sort();
                    foreach (CSVBookingRule csvRule in FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules)
                        count += CreateRuleReferenceNode(itemLabel, csvRule, itemLabelNode);
                }

                // The count goes into the text. A label named Cash used by two EFT rules and one
                // CSV rule shows "Cash (3)".
                itemLabelNode.Text = string.Format("{0} ({1})", itemLabel.Name, count.ToString());
                itemLabelNode.Expand();
                labelTreeView.Nodes.Add(itemLabelNode);
            }
        }

        private void LoadConnectors()
        {
            connectivityTreeView.Nodes.Clear();

            // Connectors are sorted in place and become flat nodes with no children.
            FibuSyncConfiguration.Instance.ConnectorPool.Connectors.Sort();
            foreach (Connector connector in FibuSyncConfiguration.Instance.ConnectorPool.Connectors)
            {
                TreeNode vconnectorNode = new TreeNode();
                vconnectorNode.Tag = connector;
                SetIcon(vconnectorNode, IconList.CONNECTIVITY);
                vconnectorNode.Text = connector.Name;
                vconnectorNode.Expand();

                connectivityTreeView.Nodes.Add(vconnectorNode);
            }
        }

        private void LoadTemplates()
        {
            templateTreeView.Nodes.Clear();

            // One node per template with its data fields as children, in the order of the
            // template's DataFieldPool.
            FibuSyncConfiguration.Instance.TemplatePool.PatternTemplates.Sort();
            foreach (PatternTemplate pattern in FibuSyncConfiguration.Instance.TemplatePool.PatternTemplates)
            {
                TreeNode patternNode = new TreeNode(pattern.Name);
                patternNode.Tag = pattern;
                SetIcon(patternNode, IconList.TEMPLATE);

                foreach (PatternDataField patternDataField in pattern.DataFieldPool.DataFields)
                {
                    TreeNode patternDataFieldNode = new TreeNode(patternDataField.Alias);
                    patternDataFieldNode.Tag = patternDataField;

                    // The data type is identified by comparing its Guid with that of a fresh
                    // DataTypeDate or DataTypeAmount instance. Any other type, including an
                    // unknown Guid, gets the PATTERN icon.
                    if (patternDataField.DataTypeGuid.Equals(new DataTypeDate().Guid))
                        SetIcon(patternDataFieldNode, IconList.DATE);
                    else if (patternDataField.DataTypeGuid.Equals(new DataTypeAmount().Guid))
                        SetIcon(patternDataFieldNode, IconList.AMOUNT);
                    else
                        SetIcon(patternDataFieldNode, IconList.PATTERN);


                    patternNode.Nodes.Add(patternDataFieldNode);
                }
                templateTreeView.Nodes.Add(patternNode);
            }
        }

        private void LoadCurrencies()
        {
            currencyTreeView.Nodes.Clear();
            // Not sorted here; currencies appear in the order getCurrencies returns them.
            foreach (Currency currency in FibuSyncConfiguration.Instance.CurrencyPool.getCurrencies())
            {
                TreeNode currencyNode = new TreeNode();
                currencyNode.Tag = currency;
                SetIcon(currencyNode, IconList.MONEY);
                currencyNode.Text = currency.ToString();
                // The key currency gets a resource text appended in parentheses, so its node text
                // differs from ToString.
                if (currency.IsKeyCurrency) currencyNode.Text = currencyNode.Text + " (" + Resource.GetString("S951") + ")";
                currencyNode.Expand();

                currencyTreeView.Nodes.Add(currencyNode);
            }
        }



        /// <summary>
        /// Gets the suitable icon of the given BookingRule
        /// </summary>
        /// <param name="bookingRule">The BookingRule</param>
        /// <returns>The suitable icon</returns>
        private IconList GetBookingRuleIcon(BookingRule bookingRule)
        {
            // RULE is the fallback for any rule type not tested below.
            IconList iconIndex = IconList.RULE;

            // The first matching "is" test wins, so a subclass of a listed type gets that type's
            // icon unless it is tested earlier.
            if (bookingRule is EFTBookingRule)
                iconIndex = IconList.EFT;
            else if (bookingRule is ESRBookingRule)
                iconIndex = IconList.ESR;
            else if (bookingRule is SwiftBookingRule)
                iconIndex = IconList.SWIFT;
            else if (bookingRule is SwiftBookingRuleChild)
                iconIndex = IconList.SWIFT_CHILD;
            else if (bookingRule is CSVBookingRule)
                iconIndex = IconList.CSV;

            return iconIndex;
        }

        /// <summary>
        /// Adds the rule under the label node only when the rule requires a label and that label
        /// equals itemLabel. Returns the number of nodes added, 0 or 1, which LoadLabels sums.
        /// </summary>
        private int CreateRuleReferenceNode(ItemLabel itemLabel, BookingRule bookingRule, TreeNode itemLabelNode)
        {
            IconList iconIndex = GetBookingRuleIcon(bookingRule);

            int count = 0;
            // The && stops before the comparison when the rule does not require a label, so a
            // label left set on such a rule is ignored.
            if (bookingRule.ItemLabelRequired && itemLabel.Equals(bookingRule.ItemLabel))
            {
                AddRuleChildNode(itemLabelNode, bookingRule);
                count++;
            }

            return count;
        }

        /// <summary>
        /// Checks the rule's own part first, then each of its MultiSingleRules, and stops at the
        /// first match. A rule that uses the VAT code in several parts therefore appears only once
        /// under it.
        /// </summary>
        private void CreateRuleReferenceNode(VATCode vatCode, BookingRule bookingRule, TreeNode node)
        {
            IconList iconIndex = GetBookingRuleIcon(bookingRule);

            // Überprüfen ob in Booking Rule VATCode überhaupt eingesetzt wird.

            if (CreateRuleReferenceNode(vatCode, bookingRule, node, bookingRule))
                return;

            // A match found in a multi part still adds the outer rule, not the part.
            foreach (BookingRuleBasics multiRule in bookingRule.MultiSingleRules)
                if (CreateRuleReferenceNode(vatCode, bookingRule, node, multiRule))
                    return;
        }

        /// <summary>
        /// Matches on the part's VAT code when it requires one, otherwise on any detail rule that
        /// requires that code, comparing Guids. On a match it adds a node for bookingRule, not for
        /// ruleBasics, so a hit in a sub-part shows the parent rule. Returns whether a node was
        /// added.
        /// </summary>
        private bool CreateRuleReferenceNode(VATCode vatCode, BookingRule bookingRule, TreeNode node, BookingRuleBasics ruleBasics)
        {

            // A VAT code Guid left on a part that does not require VAT is ignored.
            if (ruleBasics.VATRequired)
            {
                // Wenn gleich -> Untereintrag erstellen
                if (vatCode.Guid.Equals(ruleBasics.VATCodeGuid))
                {
                    AddRuleChildNode(node, bookingRule);
                    return true;
                }
            }

            // Schlaufe im DetailRule
            foreach (DetailRule detailRule in ruleBasics.DetailRules)
            {
                if (detailRule.VATRequired)
                {
                    // Wenn gleich -> Untereintrag erstellen
                    if (vatCode.Guid.Equals(detailRule.VATCodeGuid))
                    {
                        AddRuleChildNode(node, bookingRule);
                        return true;
                    }
                }
            }

            // False lets the caller go on to the next multi part.
            return false;
        }

        /// <summary>
        /// The same first-match scan as the VAT overload: the rule's own part, then its multi
        /// parts, adding the rule at most once.
        /// </summary>
        private void CreateRuleReferenceNode(Account account, BookingRule bookingRule, TreeNode node)
        {
            IconList iconIndex = GetBookingRuleIcon(bookingRule);

            if (CreateRuleReferenceNode(account, bookingRule, node, bookingRule))
                return;

            foreach (BookingRuleBasics multiRule in bookingRule.MultiSingleRules)
                if (CreateRuleReferenceNode(account, bookingRule, node, multiRule))
                    return;
        }

        /// <summary>
        /// Compares the part's Element1 and each detail rule's Element1 with the account by
        /// identity, and adds the outer rule on the first hit.
        /// </summary>
        private bool CreateRuleReferenceNode(Account account, BookingRule bookingRule, TreeNode node, BookingRuleBasics ruleBasics)
        {
            if (AccountsEquals(account, ruleBasics.Element1))
            {
                AddRuleChildNode(node, bookingRule);
                return true;
            }

            // Schlaufe im DetailRule
            foreach (DetailRule detailRule in ruleBasics.DetailRules)
            {
                // A detail rule counts only when it has a destination account; its Element1 is
                // then compared with account.
                if (detailRule.DestinationAccount != null && AccountsEquals(account, detailRule.Element1))
                {
                    AddRuleChildNode(node, bookingRule);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Two accounts are equal only when both are non-null and are the same object. Two nulls
        /// give false, so a rule with no account never matches, and an equal copy of an account
        /// does not match either.
        /// </summary>
        private bool AccountsEquals(Account account1, Account account2)
        {
            if (account1 == null || account2 == null)
                return false;

            return ReferenceEquals(account1, account2);
        }

        /// <summary>
        /// The node shows the rule's Description, carries the rule as its Tag so FindNode can
        /// locate it, and takes its icon from the rule type.
        /// </summary>
        private TreeNode AddRuleChildNode(TreeNode parentNode, BookingRule bookingRule)
        {
            TreeNode ruleNode = new TreeNode(bookingRule.Description);
            ruleNode.Tag = bookingRule;
            SetIcon(ruleNode, GetBookingRuleIcon(bookingRule));
            parentNode.Nodes.Add(ruleNode);
            return ruleNode;
        }

        /// <summary>
        /// The node text comes from item.ToString(), so item must not be null. Tag holds the item
        /// itself, which FindNode relies on.
        /// </summary>
        private TreeNode CreateNode(object item, IconList icon)
        {
            TreeNode node = new TreeNode(item.ToString());
            node.Tag = item;
            SetIcon(node, icon);

            // Booking rules also get their item label colours, in every tree that builds them
            // through this method.
            if (item is BookingRule)
                SetItemLabel((BookingRule)item, node);

            return node;
        }

        /// <summary>
        /// Builds a branch node with its icon chosen by CPState, and adds one child per terminal. A
        /// NEW terminal gets the plain CPTERMINAL icon, because only INEXISTING terminals get a
        /// separate one.
        /// </summary>
        private TreeNode CreateNode(CPBranch cpBranch)
        {
            TreeNode treeNode = new TreeNode(cpBranch.Description);
            treeNode.Tag = cpBranch;

            if (cpBranch.CPState == CPState.INEXISTING)
            {
                SetIcon(treeNode, IconList.CPBRANCH_INEXISTING);
                // An inexisting branch is also greyed out, not only given a different icon.
                treeNode.ForeColor = Color.DimGray;
            }
            else if (cpBranch.CPState == CPState.NEW)
            {
                SetIcon(treeNode, IconList.CPBRANCH_NEW);
            }
            else
            {
                SetIcon(treeNode, IconList.ORGANISATION);
            }

            foreach (CPTerminal cpTerminal in cpBranch.Terminals)
            {
                TreeNode terminalNode = new TreeNode(cpTerminal.TerminalId);
                terminalNode.Tag = cpTerminal;
                SetIcon(terminalNode, cpTerminal.CPState == CPState.INEXISTING ? IconList.CPTERMINAL_INEXISTING : IconList.CPTERMINAL);
                treeNode.Nodes.Add(terminalNode);
            }
            return treeNode;
        }

        private void AddAccountNode(DCFlagType dcFlag, Account account, TreeNode parentNode)
        {
            // DEBIT gives the debit icon and every other flag gives the credit icon. account must
            // not be null, because CreateNode calls ToString on it.
            parentNode.Nodes.Add(CreateNode(account, (dcFlag == DCFlagType.DEBIT ? IconList.ACCOUNT_DEBIT : IconList.ACCOUNT_CREDIT)));
        }

        /// <summary>
        /// Adds, under the branch node and after its terminals, the accounts this rule books for
        /// the branch: the rule's own side with its DCFlag icon and the counterpart with the
        /// opposite one. For rules other than EFT and ESR, only the branch and its terminals are
        /// shown.
        /// </summary>
        private TreeNode CreateBranchNode(CPBranch cpBranch, BookingRule bookingRule)
        {
            TreeNode branchNode = CreateNode(cpBranch);

            DCFlagType dcFlag = bookingRule.DCFlag;
            // The opposite side: DEBIT gives CREDIT, and any other flag gives DEBIT.
            DCFlagType otherDcFlag = dcFlag == DCFlagType.DEBIT? DCFlagType.CREDIT :DCFlagType.DEBIT;

            if (bookingRule is EFTBookingRule)
            {
                // Grouped EFT postings take their accounts from getElementInfo rather than from
                // the source and detail rules. The true call uses the rule's side and the false
                // call the other side.
                if (bookingRule.Posting == PostingType.Grouped)
                {
                    EFTBookingRule eftbookingRule = (EFTBookingRule)bookingRule;
                    // Grouping by products but not by branches gives one debit/credit pair per
                    // product of the rule, the same pairs under every branch. Any other
                    // combination gives one pair for this branch.
                    if (eftbookingRule.GroupProducts && !eftbookingRule.GroupBranches)
                    {
                        foreach (Product product in eftbookingRule.Products)
                        {
                            AddAccountNode(dcFlag, eftbookingRule.getElementInfo(null, product, true).Element1, branchNode);
                            AddAccountNode(otherDcFlag, eftbookingRule.getElementInfo(null, product, false).Element1, branchNode);
                        }
                    }
                    else 
                    {
                        AddAccountNode(dcFlag, eftbookingRule.getElementInfo(cpBranch, null, true).Element1, branchNode);
                        AddAccountNode(otherDcFlag, eftbookingRule.getElementInfo(cpBranch, null, false).Element1, branchNode);
                    }
                }
                else
                {
                    // An ungrouped posting shows the source account, then the destination account
                    // of each detail rule that applies to this branch.
                    AddAccountNode(dcFlag, bookingRule.SourceAccount, branchNode);

                    // Destinationkonto..
                    foreach (DetailRule detailRule in bookingRule.DetailRules)
                    {
                        // A detail rule with no branch applies to every branch. The cast requires
                        // every detail rule of an EFT rule to be an EFTDetailRule, otherwise it
                        // throws InvalidCastException.
                        if (((EFTDetailRule)detailRule).CPBranch == null || ((EFTDetailRule)detailRule).CPBranch.Equals(cpBranch))
                            AddAccountNode(otherDcFlag, detailRule.DestinationAccount, branchNode);
                    }
                }
            }
            else if (bookingRule is ESRBookingRule)
            {
                AddAccountNode(dcFlag, bookingRule.SourceAccount, branchNode);

                // Destinationkonto..
                foreach (DetailRule detailRule in bookingRule.DetailRules)
                {
                    // The same rule as for EFT: a detail rule with no branch applies to all
                    // branches, otherwise only to an equal branch.
                    if (((ESRDetailRule)detailRule).CPBranch == null || ((ESRDetailRule)detailRule).CPBranch.Equals(cpBranch))
                        AddAccountNode(otherDcFlag, detailRule.DestinationAccount, branchNode);
                }
            }

            return branchNode;
        }

        /// <summary>
        /// Builds a SWIFT or CSV rule node with the source account first, then each destination
        /// account, then the child rules recursively. A child returned by several parents is built
        /// once under each of them.
        /// </summary>
        private TreeNode CreateNode(BookingRule bookingRule)
        {
            IconList icon = IconList.RULE;
            int parentsCount = bookingRule.GetParentsCount();

            // With no parents a rule keeps the RULE icon. One parent gives RULE_CHILD; two or more
            // give RULE_CHILD_MULTI.
            if (parentsCount == 1)
                icon = IconList.RULE_CHILD;
            else if (parentsCount > 1)
                icon = IconList.RULE_CHILD_MULTI;

            TreeNode bookingRuleNode = CreateNode(bookingRule, icon);

            if (bookingRule.SourceAccount != null)
            {
                // The source account is shown with the rule's own side; a missing source account
                // adds no node.
                bookingRuleNode.Nodes.Add(CreateNode(bookingRule.SourceAccount, (bookingRule.DCFlag == DCFlagType.DEBIT ? IconList.ACCOUNT_DEBIT : IconList.ACCOUNT_CREDIT)));
            }

            // Schlaufe im DetailRule
            foreach (DetailRule detailRule in bookingRule.DetailRules)
            {
                if (detailRule.DestinationAccount != null)
                    bookingRuleNode.Nodes.Add(CreateNode(detailRule.DestinationAccount, (bookingRule.DCFlag == DCFlagType.DEBIT ? IconList.ACCOUNT_CREDIT : IconList.ACCOUNT_DEBIT)));
            }

            foreach (BookingRule child in bookingRule.GetChildren())
            {
                bookingRuleNode.Nodes.Add(CreateNode(child));
            }

            return bookingRuleNode;
        }

        private void SetItemLabel(BookingRule bookingRule, TreeNode treeNode)
        {
            if (bookingRule.ItemLabelRequired)
            {
                // ItemLabel is read only when a label is required, so it must be set whenever
                // ItemLabelRequired is true.
                treeNode.BackColor = bookingRule.ItemLabel.ItemLabelColor;
                treeNode.ForeColor = bookingRule.ItemLabel.InvertFontColor ? Color.White : Color.Black;
            }
            else
            {
                // Without a required label the node gets white background and black text.
                treeNode.BackColor = Color.White;
                treeNode.ForeColor = Color.Black;
            }
        }

        private void SetItemLabel(ItemLabel itemLabel, ToolStripMenuItem menuItem)
        {
            // Applies the same colour rule as the tree-node overloads, but to a menu item:
            // InvertFontColor chooses white text, otherwise black.
            menuItem.BackColor = itemLabel.ItemLabelColor;
            menuItem.ForeColor = itemLabel.InvertFontColor ? Color.White : Color.Black;
        }

        private void SetItemLabel(ItemLabel itemLabel, TreeNode treeNode)
        {
            treeNode.BackColor = itemLabel.ItemLabelColor;
            treeNode.ForeColor = itemLabel.InvertFontColor ? Color.White : Color.Black;
        }



        /// <summary>
        /// Loads the HTML-Overview of the given Tab-Page
        /// </summary>
        /// <param name="tabPages">The TabPage of the HTML-Overview</param>
        private void LoadHTMLOverview(TabPages tabPages)
        {
            // GetHTMLOverview never returns null, so the exception below is raised only when no
            // HTML box is found for the tab.
            HTMLBoxControl htmlControl = GetHTMLBoxControl(tabPages);
            string html = GetHTMLOverview(tabPages);

            if (htmlControl != null && html != null)
            {
                htmlControl.showHTML(html, "", CSSStyle.OVERVIEW);
                return;
            }

            // The message names the TabPages value that had no HTML box.
            throw new Exception(string.Format("LoadHTMLOverview() faild on TabPage '{0}'", tabPages));
        }

        /// <summary>
        /// Sets the icons for a given TreeNode
        /// </summary>
        /// <param name="treeNode">The TreeNode</param>
        /// <param name="iconIndex">IconList : The icon</param>
        private void SetIcon(TreeNode treeNode, IconList iconIndex)
        {
            // The selected image equals the normal one, so a node keeps its icon when selected.
            // IconList values are used directly as image list indexes, so the enum order must
            // match the image list.
            treeNode.ImageIndex = (int)iconIndex;
            treeNode.SelectedImageIndex = (int)iconIndex;
        }

        private TabPage GetTabPage(TabPages tabPages)
        {
            // Every tab in tabControl must carry a TabPages Tag, because the unboxing cast throws
            // on a tab without one. The result is null when no tab matches.
            foreach (TabPage tabPage in tabControl.TabPages)
            {
                if ((TabPages)tabPage.Tag == tabPages)
                    return tabPage;
            }

            return null;
        }
        #region ConfigurationMenu-Events

        private void currentViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prints the HTML box of the selected tab, whichever view it currently shows.
            GetSelectedHTMLBoxControl().showPrintDialog();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After this save, HasUnsavedChanges compares against the files in CONFIG_PATH instead
            // of the opening snapshot.
            FibuSyncConfiguration.Instance.serialize();
            lastSaveTime = DateTime.Now;
            // Removes the autosave copy, so the main window does not offer it at the next start.
            MasterConfiguration.Instance.clearAutosave();
        }

        private void saveCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike Save, this path does not call clearAutosave.
            FibuSyncConfiguration.Instance.serialize();
            lastSaveTime = DateTime.Now;
            // FormClosing still runs. Comparing against the files just written normally finds no
            // change, so no prompt appears and the timer is stopped.
            Close();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the interval is compared before and after the dialog, so autosaveInit runs only
            // when the interval has changed.
            int beforeSaveIntervall = FibuSyncConfiguration.Instance.Settings.AutosaveInterval;
            SettingsForm frm = new SettingsForm();
            frm.ShowDialog();

            int afterSaveIntervall = FibuSyncConfiguration.Instance.Settings.AutosaveInterval;

            if (beforeSaveIntervall != afterSaveIntervall)
            {
                autosaveInit();
            }
        }
        private void productsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProductSelectForm frm = new ProductSelectForm();
            // These dialogs are modal, and the trees are not reloaded afterwards.
            frm.ShowDialog();
        }
        private void vouchersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VoucherNumberSelectForm frm = new VoucherNumberSelectForm();
            frm.ShowDialog();
        }
        private void businessYearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BusinessYearSelectForm frm = new BusinessYearSelectForm();
            frm.ShowDialog();
        }

        #endregion

        #region TreeNode-ContextMenu-Events

        private void ruleAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards to the Edit menu's handler with null sender and arguments.
            ruleAddMenuItem_Click(null, null);
        }

        private void ruleCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Requires a selected node, because SelectedNode is dereferenced. The Tag check skips
            // nodes that carry no configuration item.
            if (GetSelectedTreeView().SelectedNode.Tag != null)
                ruleCopyMenuItem_Click(null, null);
        }

        private void ruleEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GetSelectedTreeView().SelectedNode.Tag != null)
                ruleEditMenuItem_Click(null, null);
        }

        private void ruleDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GetSelectedTreeView().SelectedNode.Tag != null)
                ruleDeleteMenuItem_Click(null, null);
        }

        #endregion

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every rule item is hidden first, so items shown for the previous tab do not carry
            // over. Copy, Edit and Delete stay hidden here.
            ruleAddToolStripMenuItem.Visible = false;
            ruleCopyToolStripMenuItem.Visible = false;
            ruleEditToolStripMenuItem.Visible = false;
            ruleDeleteToolStripMenuItem.Visible = false;
            ruleToolStripSeparator.Visible = false;

            // Without the EditRule licence no rule item is shown on any tab.
            if (Licence.Instance.EnableEditRule)
            {
                // Only the rule tabs (EFT, ESR, SWIFT, CSV) offer Add with its separator.
                if ((TabPages)tabControl.SelectedTab.Tag == TabPages.EFT || (TabPages)tabControl.SelectedTab.Tag == TabPages.ESR ||
                    (TabPages)tabControl.SelectedTab.Tag == TabPages.SWIFT || (TabPages)tabControl.SelectedTab.Tag == TabPages.CSV)
                {
                    ruleAddToolStripMenuItem.Visible = true;
                    ruleToolStripSeparator.Visible = true;
                }
                else
                {
                    ruleAddToolStripMenuItem.Visible = false;
                    ruleToolStripSeparator.Visible = false;
                }
            }

            // Switching tabs always shows the overview, replacing any item view shown on that tab
            // before.
            LoadHTMLOverview((TabPages)tabControl.SelectedTab.Tag);
        }

        private void tabControl_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the tab strip goes back to the tab's overview.
            LoadHTMLOverview((TabPages)tabControl.SelectedTab.Tag);
        }

        private void eftConfigurationWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Trees are rebuilt only when the wizard ends with OK, so a cancelled wizard leaves
            // the window unchanged.
            if (new LightWizardForm().ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }
    }

}
