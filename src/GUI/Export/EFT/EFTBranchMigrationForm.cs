/*
 * Runs a six-page wizard that adds branches to existing EFT booking rules. The user picks rules,
 * then branches, then edits per-branch source and destination values in two grids bound to the
 * SourceRules and DestinationRules tables, previews the result and applies it. The ShowFromNext
 * handlers of the pages drive the flow, and each one refreshes the state the next page reads:
 * selectedRules is filled from the rule tree before the branch tree is built, and the branch tree
 * feeds both tables. Source and destination rows for one branch share a Guid in their Id column
 * and sit at the same position, which the copy menu and migrateRules rely on. A '#' cell means no
 * value was entered, so the rule's own setting stays. migrateRules runs twice: on copies for the
 * preview, then on the selected rules themselves when the last page closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Gui.Wizard;
using FIBUExport.Configuration;
using FIBUExport.Transformation.Export;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Resources;
using Janus.Windows.GridEX;
using FIBUGUI.CustomControls;
using FIBUGUI.GUI.Configuration;

namespace FIBUGUI.GUI.Export.EFT
{
    /// <summary>
    /// Summary description for EFTBranchMigration.
    /// </summary>
    public class EFTBranchMigrationForm : Form
    {
        /// <summary>
        /// Image indexes for branch nodes; the values match the positions of the three images keyed
        /// in imageList, so the two must keep the same order.
        /// </summary>
        private enum IconList:int
        {
            CPBRANCH = 0,
            CPBRANCH_INEXISTING = 1,
            CPBRANCH_NEW = 2,
        }

        /// <summary>
        /// In-cell editors handed to the grids for the E1 and VAT columns by gridEX_InitCustomEdit;
        /// both grids share these two instances.
        /// </summary>
        private AccountControl inTableAccountCtrl;
        private VATCodeControl inTableVATCodeCtrl;
        /// <summary>
        /// Cell under the last right-click in either grid, or null when the click hit no cell; the
        /// context menu handlers act on it.
        /// </summary>
        private GridEXCell currentCell;
        /// <summary>
        /// Row whose E1 or VAT cell last opened a custom editor; OnValueEntered uses it to find the
        /// grid to refresh.
        /// </summary>
        private GridEXRow rowInEditMode;
        private System.ComponentModel.IContainer components;
        private Gui.Wizard.Wizard ruleWizard;
        private Gui.Wizard.WizardPage startPage;
        private Gui.Wizard.WizardPage destinationRulesPage;
        private Gui.Wizard.WizardPage endPage;
        private Gui.Wizard.WizardPage rulesPage;
        private Gui.Wizard.WizardPage branchesPage;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage3;
        private System.Windows.Forms.Label labelDescriptionPage3;
        private System.Windows.Forms.Label labelTitlePage3;
        private System.Windows.Forms.CheckBox selectAllBranchesCheckBox;
        private System.Windows.Forms.TreeView branchTreeView;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage4;
        private System.Windows.Forms.Label labelDescriptionPage4;
        private System.Windows.Forms.Label labelTitlePage4;
        private System.Windows.Forms.CheckBox selectAllProductsCheckBox;
        private System.Windows.Forms.TreeView ruleTreeView;
        private Janus.Windows.GridEX.GridEX gridEXDestinations;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable accountsTable;
        private System.Data.DataColumn accountIdColumn;
        private System.Data.DataColumn accountNoColumn;
        private System.Data.DataColumn accountDescriptionColumn;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage6;
        private System.Windows.Forms.Label labelDescDestinationRules;
        private System.Windows.Forms.Label labelTitleDestinationRules;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage7;
        private System.Windows.Forms.Label labelDescriptionPage7;
        private System.Windows.Forms.Label labelTitlePage7;
        private System.Data.DataTable vatCodesTable;
        private System.Data.DataColumn guidColumn;
        private System.Data.DataColumn vatCodeColumn;
        private System.Data.DataColumn descriptionColumn;
        private System.Data.DataColumn rateColumn;
        private System.Windows.Forms.Label lblPageTitle;
        private System.Windows.Forms.Label lblDescription;
        /// <summary>
        /// Rules checked on the rules page, rebuilt by LoadRules each time the branches page is
        /// reached from Next; both the branch list and migrateRules read it.
        /// </summary>
        private List<EFTBookingRule> selectedRules = new List<EFTBookingRule>();
        /// <summary>
        /// Preview copies produced by the last preview run of migrateRules; cleared on every run,
        /// and the apply run adds nothing to it.
        /// </summary>
        private List<EFTBookingRule> migratedRules = new List<EFTBookingRule>();
        private System.Windows.Forms.ContextMenuStrip gridExContextMenuStrip;
        private Gui.Wizard.WizardPage sourceRulesPage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelDescSourceRules;
        private System.Windows.Forms.Label labelTitleSourceRules;
        private Janus.Windows.GridEX.GridEX gridEXSources;
        private System.Data.DataTable destinationRuleTable;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataTable sourceRuleTable;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Windows.Forms.ImageList imageList;
        private FIBUGUI.CustomControls.AppMenuItem clearValuesToolStripMenuItem;
        private FIBUGUI.CustomControls.AppMenuItem setValuesToolStripMenuItem;
        private FIBUGUI.CustomControls.AppMenuItem copyValuesToolStripMenuItem;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.TreeView previewRuleList;
        private HTMLBoxControl htmlBoxControl;
        private Gui.Wizard.InfoPage infoPage;

        #region --- CONSTRUCTOR ---

        public EFTBranchMigrationForm()
        {
            //
            // Windows Form-Designer Unterstützung
            //
            InitializeComponent();
            // LoadForm needs the designer-built grids and tree views, so it must run after
            // InitializeComponent.
            LoadForm();
        }

        #endregion --- CONSTRUCTOR ---

        /// <summary>
        /// Creates the two in-cell editors, fills the rule tree and titles the element columns of
        /// both grids from the export's element info.
        /// </summary>
        private void LoadForm()
        {
            // Setup controls
            inTableAccountCtrl = new AccountControl(BorderStyle.None);
            inTableAccountCtrl.OnAccountEntered += new EventHandler(OnValueEntered);

            inTableVATCodeCtrl = new VATCodeControl(BorderStyle.None);
            inTableVATCodeCtrl.OnVATCodeEntered += new EventHandler(OnValueEntered);

            LoadRuleTreeView();

            // Update headers dynamical
            FIBUExport.Transformation.Export.Export exportInstance = ExportHelper.Instance.getExportInstance();
            // Elements are numbered 1 to 5 and map to grid columns E1 to E5; an element with no
            // info is hidden in both grids, so a column is only shown when the export defines that
            // element.
            for (int n=1; n<=5; n++)
            {
                ElementInfo info = exportInstance.GetElementInfo(n);
                String key = String.Format("E{0}", n);
                GridEXColumn column = gridEXSources.CurrentTable.Columns[key];
                GridEXColumn column2 = gridEXDestinations.CurrentTable.Columns[key];

                if (info != null)
                {
                    column.Caption = info.Name;
                    column2.Caption = info.Name;
                }
                else
                {
                    column.Visible = false;
                    column2.Visible = false;
                }
            }
        }

        /// <summary>
        /// Uses the same index for the normal and the selected state so the icon stays the same
        /// when the node is selected.
        /// </summary>
        private void SetIcon(System.Windows.Forms.TreeNode treeNode, IconList iconIndex)
        {
            treeNode.ImageIndex = (int)iconIndex;
            treeNode.SelectedImageIndex = (int) iconIndex;
        }


        /// <summary>
        /// Adds one branch node tagged with its CPBranch, so later steps can read the location id
        /// from the node; the branch state picks the icon, and inexisting branches are also greyed.
        /// </summary>
        private void AddBranchToTreeView(CPBranch cpBranch, bool isChecked)
        {
            System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(cpBranch.Description);
            node.Tag = cpBranch;
            node.Checked = isChecked;
            if (cpBranch.CPState == CPState.INEXISTING)
            {
                SetIcon(node, IconList.CPBRANCH_INEXISTING);
                node.ForeColor = Color.DimGray;
            }
            else if (cpBranch.CPState == CPState.NEW)
            {
                SetIcon(node, IconList.CPBRANCH_NEW);
            }
            else
            {
                SetIcon(node, IconList.CPBRANCH);
            }
            branchTreeView.Nodes.Add(node);
        }

        /// <summary>
        /// Lists every branch of every central, all unchecked.
        /// </summary>
        private void LoadBranchTreeView()
        {
            branchTreeView.Nodes.Clear();
            foreach (CPCentral cpCentral in FibuSyncConfiguration.Instance.OrganizationStructure.getCPCentrals())
            {
                foreach (CPBranch cpBranch in cpCentral.getCPBranches())
                {
                    AddBranchToTreeView(cpBranch, false);
                }
            }
        }

        /// <summary>
        /// Lists all booking rules, each checked, matching the select-all box that the designer
        /// starts checked.
        /// </summary>
        private void LoadRuleTreeView()
        {
            ruleTreeView.Nodes.Clear();
            foreach (EFTBookingRule eftBookingRule in FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules)
            {
                System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(eftBookingRule.Description);
                node.Tag = eftBookingRule;
                node.Checked = true;
                ruleTreeView.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Builds the branch choice from selectedRules, so LoadRules must run first. New branches
        /// are always listed. An existing or inexisting branch is listed once if at least one
        /// selected rule lacks it; the break stops a second add. With no selected rules, only new
        /// branches appear.
        /// </summary>
        private void LoadNewBranches()
        {
            branchTreeView.Nodes.Clear();

            // Add New CPBranches
            CPBranch[] newBookingRuleGroups = FibuSyncConfiguration.Instance.OrganizationStructure.getBranchesByState(CPState.NEW);
            // New branches are added checked, so they are preselected for migration.
            foreach (CPBranch cpBranch in newBookingRuleGroups)
            {
                AddBranchToTreeView(cpBranch, true);
            }

            // Add Not Updated CPBranches (means not by any rule)
            foreach (CPBranch branch in FibuSyncConfiguration.Instance.OrganizationStructure.getBranchesByState(CPState.EXISTING))
            {
                foreach (EFTBookingRule rule in this.selectedRules)
                {
                    // Not in rule --> add (not checked)
                    if (!rule.containsBranch(branch.LocationId))
                    {
                        // Existing branches start checked only when there are no new branches; for
                        // example, with two new branches present every existing branch appears
                        // unchecked.
                        AddBranchToTreeView(branch, (newBookingRuleGroups.Length==0));
                        break;
                    }
                }
            }

            // Add Inexisting CPBranches
            CPBranch[] inexistingCPBranches = FibuSyncConfiguration.Instance.OrganizationStructure.getBranchesByState(CPState.INEXISTING);
            foreach (CPBranch inexistingBranch in inexistingCPBranches)
            {
                foreach (EFTBookingRule rule in this.selectedRules)
                {
                    // Not in rule --> add (not checked)
                    if (!rule.containsBranch(inexistingBranch.LocationId))
                    {
                        AddBranchToTreeView(inexistingBranch, false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Re-checks whether any rule is still checked, so Next reflects the current tree when the
        /// page is entered.
        /// </summary>
        private void rulesPage_ShowFromNext(object sender, System.EventArgs e)
        {
            ValidatePage4(sender, e);
        }

        /// <summary>
        /// Copies the tags of the checked rule nodes into selectedRules, in tree order.
        /// </summary>
        private void LoadRules()
        {
            this.selectedRules.Clear();
            foreach (System.Windows.Forms.TreeNode node in this.ruleTreeView.Nodes)
            {
                if (node.Checked)
                {
                    this.selectedRules.Add(node.Tag as EFTBookingRule);
                }
            }
        }

        /// <summary>
        /// Order matters: LoadRules refreshes selectedRules, LoadNewBranches rebuilds the tree from
        /// it, and ValidatePage3 then reads the new check marks.
        /// </summary>
        private void branchesPage_ShowFromNext(object sender, System.EventArgs e)
        {
            LoadRules();
            LoadNewBranches();
            ValidatePage3(sender, e);
        }

        /// <summary>
        /// Next is enabled when at least one branch is checked; with an empty tree it stays
        /// disabled.
        /// </summary>
        private void ValidatePage3(object sender, System.EventArgs e)
        {
            bool enableNext = false;
            foreach (System.Windows.Forms.TreeNode node in this.branchTreeView.Nodes)
            {
                if (node.Checked)
                {
                    enableNext = true;
                    break;
                }
            }
            this.ruleWizard.NextEnabled = enableNext;
        }

        /// <summary>
        /// Fires for user clicks and also for each node the select-all box sets, so Next follows
        /// every change.
        /// </summary>
        private void branchTreeView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            ValidatePage3(null, null);
        }

        /// <summary>
        /// Sets every node to the box's state; each change raises AfterCheck, which revalidates the
        /// page.
        /// </summary>
        private void selectAllBranchesCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.selectAllBranchesCheckBox.Checked)
            {
                foreach (System.Windows.Forms.TreeNode node in this.branchTreeView.Nodes)
                {
                    node.Checked = true;
                }
            }
            else
            {
                foreach (System.Windows.Forms.TreeNode node in this.branchTreeView.Nodes)
                {
                    node.Checked = false;
                }
            }
        }

        private void productsPage_ShowFromNext(object sender, System.EventArgs e)
        {
            ValidatePage4(sender, e);
        }

        /// <summary>
        /// Same test as ValidatePage3, applied to the rule tree; Next stays disabled while no rule
        /// is checked, so the branches page is only reached with at least one rule selected.
        /// </summary>
        private void ValidatePage4(object sender, System.EventArgs e)
        {
            bool enableNext = false;
            foreach (System.Windows.Forms.TreeNode node in this.ruleTreeView.Nodes)
            {
                if (node.Checked)
                {
                    enableNext = true;
                    break;
                }
            }
            this.ruleWizard.NextEnabled = enableNext;
        }

        private void productTreeView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            ValidatePage4(null, null);
        }

        /// <summary>
        /// Counterpart of the branch select-all box, acting on the rule tree.
        /// </summary>
        private void selectAllProductsCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.selectAllProductsCheckBox.Checked)
            {
                foreach (System.Windows.Forms.TreeNode node in this.ruleTreeView.Nodes)
                {
                    node.Checked = true;
                }
            }
            else
            {
                foreach (System.Windows.Forms.TreeNode node in this.ruleTreeView.Nodes)
                {
                    node.Checked = false;
                }
            }
        }

        private void settingsPage_ShowFromNext(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Both tables are loaded here, sources first: a destination row takes its Id from the
        /// source row of the same branch, which must already exist. Only the source grid is
        /// validated because it is the one on this page.
        /// </summary>
        private void sourceRulesPage_ShowFromNext(object sender, System.EventArgs e)
        {
            LoadGridEX(gridEXSources, sourceRuleTable);
            LoadGridEX(gridEXDestinations, destinationRuleTable);
            ValidateGridEX(gridEXSources);
        }

        /// <summary>
        /// Each time this page is reached from Next, E2 of every destination row is overwritten
        /// with E2 of the source row sharing its Id, then the destination accounts are checked.
        /// </summary>
        private void destinationRulePage_ShowFromNext(object sender, System.EventArgs e)
        {
            copyColumnValuesFromOtherSide(gridEXDestinations, "E2");
            ValidateGridEX(gridEXDestinations);
        }

        /// <summary>
        /// Fills a rule table from the branch tree. Without update, one row is added per checked
        /// node in tree order. With update, rows of unchecked branches are removed and checked
        /// branches without a row are appended, so values typed on an earlier visit survive.
        /// </summary>
        private void fillTableRows(DataTable table, bool update)
        {
            // '#' marks a cell with no value; migrateRules keeps the rule's own setting for such
            // cells and ValidateGridEX skips them.
            String emptyText = "#";
            String bookingText = string.Empty;
            String element2 = emptyText;
            String element3 = emptyText;
            String element4 = emptyText;
            String element5 = emptyText;
            String vat = emptyText;

            foreach (System.Windows.Forms.TreeNode node in branchTreeView.Nodes)
            {
                // The tag is a CPBranch because AddBranchToTreeView sets it on every branch node.
                CPBranch branch = node.Tag as CPBranch;
                String branchName = node.Text;
                String locationId = branch.LocationId;

                // On revisits, rows are removed for branches that were unchecked, and a branch
                // checked after the first fill gets a new row at the end.
                if (update)
                {
                    // Not Checked --> remove from Table
                    if (!node.Checked)
                    {
                        DataRow row = FindRowByLocationId(table, locationId);
                        if (row != null)
                        {
                            table.Rows.Remove(row);
                        }
                    }
                    else if (FindRowByLocationId(table, locationId) == null)
                    {
                        Guid id = Guid.NewGuid();
                        // Sources are updated first, so the source row for this branch exists.
                        if (isDestination(table))
                        {
                            id = (Guid)FindRowByLocationId(sourceRuleTable, locationId)["Id"];
                        }
                        // Values go in by position, following the column order set in
                        // InitializeComponent (Filiale, Buchungstext, E1, locationId, E3, E4, E2,
                        // E5, VAT, Id). locationId lands at index 3, where FindRowByLocationId
                        // looks, and the Guid in Id pairs the row with its other-side row. Every
                        // cell starts as '#' except the E3 cell, which gets string.Empty.
                        table.Rows.Add(new object[] { branchName, vat, emptyText, locationId, bookingText, element2, element3, element4, element5, id });
                    }
                }
                else 
                {
                    if (node.Checked)
                    {
                        Guid id = Guid.NewGuid();
                        if (isDestination(table))
                        {
                            // On the first fill rows are added to both tables in the same tree
                            // order, so the next destination index equals the matching source row
                            // index; for example, with three checked branches destination row 0
                            // takes the Id of source row 0, row 1 takes that of row 1, and so on.
                            id = (Guid)sourceRuleTable.Rows[table.Rows.Count]["Id"];
                        }

                        table.Rows.Add(new object[] { branchName, vat, emptyText, locationId, bookingText, element2, element3, element4, element5, id });
                    }
                }
            }
        }

        /// <summary>
        /// The first row whose locationId column (index 3) holds locationId, or null.
        /// </summary>
        private DataRow FindRowByLocationId(DataTable table, String locationId)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row[3].ToString() == locationId)
                {
                    return row;
                }
            }
            return null;
        }

        private void LoadGridEX(GridEX gridEX, DataTable boundTable)
        {
            // Check if its not the first time
            bool update = (boundTable.Rows.Count > 0);

            // A table that already has rows is updated instead of refilled, so edits from an
            // earlier visit survive going back and forward. An empty table is always filled from
            // scratch.
            gridEX.SuspendLayout();

            fillTableRows(boundTable, update);
            // Refetch makes the grid re-read the bound table after rows were added or removed.
            gridEX.Refetch();

            gridEX.ResumeLayout();
        }

        /// <summary>
        /// Checks the E1 cell of every row: a value other than '#' must be a known account number,
        /// otherwise the cell is tinted MistyRose and Next is disabled. For example, rows '#',
        /// '1000' and '9999', where only 1000 exists, give one tinted cell and Next off. VAT cells
        /// are not checked here.
        /// </summary>
        private void ValidateGridEX(GridEX gridEX)
        {
            // Validate
            bool enableNext = true;

            GridEXFormatStyle formatStyle = new GridEXFormatStyle();
            formatStyle.BackColor = Color.MistyRose;

            GridEXRow[] rows = gridEX.GetRows();
            foreach (GridEXRow row in rows)
            {
                String accountNo = row.Cells["E1"].Value.ToString();
                if (accountNo != "#")
                {
                    FIBUExport.Configuration.AccountFolder.Account eAccount = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(accountNo);
                    if (eAccount == null)
                    {
                        row.Cells["E1"].FormatStyle = formatStyle;
                        enableNext = false;
                    }
                }
            }
            ruleWizard.NextEnabled = enableNext;
        }

        /// <summary>
        /// The preview runs on copies of the selected rules. Each copy gets a node, and the first
        /// node of the sorted list is selected, which shows its HTML through
        /// previewRuleList_AfterSelect.
        /// </summary>
        private void endPage_ShowFromNext(object sender, System.EventArgs e)
        {
            previewRuleList.Nodes.Clear();
            migrateRules(true);
            previewRuleList.SelectedNode = previewRuleList.Nodes[0];
        }

        /// <summary>
        /// Closing from the last page applies the same migration to the selected rules themselves,
        /// using the grid values as they are at that moment.
        /// </summary>
        private void endPage_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            migrateRules(false);
        }

        /// <summary>
        /// For each selected rule, every source-grid branch the rule doesn't already contain is
        /// added. When the rule groups branches, a sub-rule is also built for each added branch:
        /// source values come from the source row, destination values from the destination row at
        /// the same position, and any '#' cell keeps the rule's value. isPreview chooses between
        /// working on a copy and changing the original.
        /// </summary>
        private void migrateRules(bool isPreview)
        {
            String emptyText = "#";
            migratedRules.Clear();
            foreach (EFTBookingRule originalRule in selectedRules)
            {
                EFTBookingRule targetRule = originalRule;
                if (isPreview)
                {
                    // The copy is made through EFTBookingRule's own constructor and becomes the
                    // node's tag, so the preview HTML shows the copy.
                    targetRule = new EFTBookingRule(originalRule);
                    System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(targetRule.Description);
                    node.Tag = targetRule;
                    previewRuleList.Nodes.Add(node);
                }

                // Fetched once per rule and indexed by source row position below.
                GridEXRow[] destinationRows = gridEXDestinations.GetRows();
                foreach (GridEXRow sourceRow in gridEXSources.GetRows()) 
                {
                    String locationId = sourceRow.Cells["locationId"].Value.ToString();

                    // Check if the location is not part of the rule
                    if (!targetRule.containsBranch(locationId))
                    {
                        // Branches already in the rule are skipped entirely, so no sub-rule is
                        // made for them either.
                        CPBranch branch = FibuSyncConfiguration.Instance.OrganizationStructure.getCPBranch(locationId);
                        targetRule.addBranch(branch);

                        // MultiSingleRules
                        if (targetRule.GroupBranches)
                        {
                            BookingRuleBasics subRuleBasics = new BookingRuleBasics();
 
                            // Source Account
                            String text = sourceRow.Cells["E1"].Text;
                            // A '#' cell falls back to the rule's own source account; any other
                            // text is looked up by account number.
                            subRuleBasics.SourceAccount = (text != emptyText) ? FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(text) : targetRule.SourceAccount;
                            
                            // VATCode
                            text = sourceRow.Cells["VAT"].Text;
                            subRuleBasics.VATCode = (text != emptyText) ? FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(sourceRow.Cells["VAT"].Text) : targetRule.VATCode;
                            
                            // Element 2
                            text = sourceRow.Cells["E2"].Text;
                            // Elements 2 to 5 take the cell text as it is, again falling back to
                            // the rule's own value on '#'.
                            subRuleBasics.Element2 = (text != emptyText) ? text : targetRule.Element2;
                            
                            // Element 3
                            text = sourceRow.Cells["E3"].Text;
                            subRuleBasics.Element3 = (text != emptyText) ? text : targetRule.Element3;
                            
                            // Element 4
                            text = sourceRow.Cells["E4"].Text;
                            subRuleBasics.Element4 = (text != emptyText) ? text : targetRule.Element4;
                            
                            // Element 5
                            text = sourceRow.Cells["E5"].Text;
                            subRuleBasics.Element5 = (text != emptyText) ? text : targetRule.Element5;

                            // Pairs rows by position, so it relies on the destination grid listing
                            // the same branches in the same order as the source grid, which holds
                            // when both tables were filled from the same tree.
                            GridEXRow destinationRow = destinationRows[sourceRow.Position];
                            // The rule's first detail rule serves as template, so DetailRules must
                            // hold at least one entry. The clone gets the rule's currency and the
                            // added branch, then any destination cell other than '#' overrides its
                            // field.
                            EFTDetailRule detailRule = (EFTDetailRule)((EFTDetailRule)targetRule.DetailRules[0]).Clone();
                            detailRule.Currency = targetRule.Currency;
                            detailRule.CPBranch = branch;

                            // BookingText
                            text = destinationRow.Cells["Buchungstext"].Text;
                            if (text != emptyText)
                            {
                                detailRule.BookingText = text;
                            }

                            // DestinationAccount
                            text = destinationRow.Cells["E1"].Text;
                            if (text != emptyText)
                            {
                                detailRule.DestinationAccount = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(text);
                            }
                            
                            // VATCode
                            text = destinationRow.Cells["VAT"].Text;
                            if (text != emptyText)
                            {
                                detailRule.VATCode = FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(text);
                            }
                            
                            // Element 2
                            text = destinationRow.Cells["E2"].Text;
                            if (text != emptyText)
                            {
                                detailRule.Element2 = text;
                            }
                            
                            // Element 3
                            text = destinationRow.Cells["E3"].Text;
                            if (text != emptyText)
                            {
                                detailRule.Element3 = text;
                            }
                            
                            // Element 4
                            text = destinationRow.Cells["E4"].Text;
                            if (text != emptyText)
                            {
                                detailRule.Element4 = text;
                            }
                            
                            // Element 5
                            text = destinationRow.Cells["E5"].Text;
                            if (text != emptyText)
                            {
                                detailRule.Element5 = text;
                            }

                            subRuleBasics.addDetailRule(detailRule);
                            targetRule.MultiSingleRules.Add(subRuleBasics);
                        }
                    }
                }

                // Set Rule Elements
                targetRule.setRuleElements(0);

                // Clear MultiSingleRules if no PositivNegativ Rule
                if (targetRule.Posting == PostingType.SINGLE)
                {
                    targetRule.MultiSingleRules.Clear();
                }

                // Only preview copies are collected; in the apply run the originals were changed
                // in place.
                if (isPreview)
                {
                    migratedRules.Add(targetRule);
                }
            }
        }

        /// <summary>
        /// Revalidates whichever grid committed a record.
        /// </summary>
        private void gridEX_RecordUpdated(object sender, System.EventArgs e)
        {
            ValidateGridEX((GridEX)sender);
        }

        /// <summary>
        /// Wired to both grids. Moving the current row to a neighbour and back makes the grid leave
        /// and re-enter the edited row; it prefers the next row, else the previous one. With a
        /// single row there is no neighbour, so validation is called directly.
        /// </summary>
        private void gridEXSources_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            GridEX gridEX = (GridEX) sender;
            int row = gridEX.Row;

            if (gridEX.RowCount > (row + 1))
            {
                gridEX.Row = row+1;
                gridEX.Row = row;
            }
            else if (row > 0)
            {
                gridEX.Row = row-1;
                gridEX.Row = row;
            }
            else
            {
                ValidateGridEX(gridEX);
            }
        }

        /// <summary>
        /// E1 edits use the account control and VAT edits the VAT control; other columns return
        /// early and keep the grid's default editor. Next is disabled while the editor is open and
        /// is set again by the next ValidateGridEX.
        /// </summary>
        private void gridEX_InitCustomEdit(object sender, InitCustomEditEventArgs e)
        {
            GridEX gridEX = (GridEX) sender;
            if (e.Column == gridEX.CurrentTable.Columns["E1"])
            {
                e.EditControl = this.inTableAccountCtrl;
            }
            else if (e.Column == gridEX.CurrentTable.Columns["VAT"])
            {
                e.EditControl = this.inTableVATCodeCtrl;
            }
            else return;

            ControlHelper.CustomEditInitEvent(e);
            this.rowInEditMode = e.Row;
            this.ruleWizard.NextEnabled = false;
        }

        private void gridEX_EndCustomEdit(object sender, EndCustomEditEventArgs e)
        {
            ControlHelper.CustomEditEndEvent(e);
        }

        /// <summary>
        /// On a right click, works out which cell of the current row was hit and makes visible only
        /// the menu items that fit that cell; all three start hidden.
        /// </summary>
        private void gridEX_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                copyValuesToolStripMenuItem.Visible = false;
                setValuesToolStripMenuItem.Visible = false;
                clearValuesToolStripMenuItem.Visible = false;
                this.currentCell = null;

                GridEX grid = (GridEX) sender;
                // Only the current row is considered, not the row under the pointer.
                if (grid.Row>=0)
                {
                    bool found = false;
                    // Check if col , in which we clicked is contained in the grid
                    if (grid.Col>=0)
                    {
                        Rectangle bounds = grid.GetCellBounds(grid.Row, grid.Col);
                        if (bounds.IntersectsWith(new Rectangle(e.X, e.Y, 0, 0)))
                        {
                            found = true;
                        }
                    }

                    // Try to find the actual column we are in
                    if (!found)
                    {
                        // Scans all columns without stopping, so if several cell bounds contain
                        // the point the last one wins and becomes the current column.
                        int maxCol = grid.CurrentTable.Columns.Count;
                        for (int i=0; i<maxCol; i++)
                        {
                            Rectangle bounds = grid.GetCellBounds(grid.Row, i);
                            if (bounds.IntersectsWith(new Rectangle(e.X, e.Y, 0, 0)))
                            {
                                grid.Col = i;
                                found = true;
                            }
                        }
                    }

                    // Add Menu items
                    if (found)
                    {
                        this.currentCell = grid.CurrentRow.Cells[grid.Col];

                        // Show Menu only when its a editable cell
                        if (this.currentCell != null && this.currentCell.Column.EditType != EditType.NoEdit) 
                        {
                            this.clearValuesToolStripMenuItem.Visible = true;
                            // Setting the whole column is offered only when the cell has text to
                            // spread.
                            if (this.currentCell.Text.Length > 0)
                            {
                                this.setValuesToolStripMenuItem.Text = String.Format(Resource.GetString("S937"), this.currentCell.Text);
                                this.setValuesToolStripMenuItem.Visible = true;
                            }

                            GridEXRow[] destinationRows = gridEXDestinations.GetRows();
                            // Copying is offered only when both grids have the same row count,
                            // since the copy pairs rows across the two grids by Id.
                            if (destinationRows.Length == gridEXSources.GetRows().Length)
                            {
                                this.copyValuesToolStripMenuItem.Text = String.Format(Resource.GetString("S941"), getDebitCreditText(grid, true));
                                this.copyValuesToolStripMenuItem.Visible = true;
                            }
                        }
                    }
                }
            }
        }

        private void OnValueEntered(object sender, EventArgs e)
        {
            // Does nothing until a custom editor has opened at least once.
            if (this.rowInEditMode != null)
            {
                // Reload row, in order to rebind the 'un' bound columns (E1, VAT ...)
                GridEX grid = rowInEditMode.GridEX;
                int col = grid.Col;
                grid.Col = 0;
                grid.Col = col;
            }
        }

        #region --- ContextMenu ---

        /// <summary>
        /// Accepts either a grid or a table and tells whether it belongs to the destination side;
        /// anything else counts as source.
        /// </summary>
        private bool isDestination(object sender)
        {
            if ((sender == gridEXDestinations) ||
                (sender == destinationRuleTable))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// isDebit starts false, so the result depends on invert alone: true gives resource S256
        /// and false gives S257.
        /// </summary>
        private String getDebitCreditText(GridEX currGridEX, bool invert)
        {
            bool isDebit  = false;

            if (invert) 
            {
                isDebit = !isDebit;
            }

            if (!isDebit) return Resource.GetString("S257");
            return Resource.GetString("S256");
        }

        /// <summary>
        /// Wraps the change in BeginEdit and EndEdit and sets DataChanged, so the grid treats the
        /// cell as edited.
        /// </summary>
        private void setCellValue(GridEXRow row, string columnKey, string text, object value)
        {
            GridEXCell gridEXCell = row.Cells[columnKey];
            row.BeginEdit();
            gridEXCell.Text = text;
            gridEXCell.Value = value;
            gridEXCell.DataChanged = true;
            row.EndEdit();
        }

        /// <summary>
        /// Copies one column into gridEX from the other grid, matching rows by their Id Guid rather
        /// than by position. Dictionary.Add throws on a duplicate Id and the lookup throws
        /// KeyNotFoundException when a row has no partner, so both grids must hold the same set of
        /// Ids.
        /// </summary>
        private void copyColumnValuesFromOtherSide(GridEX gridEX, string columnKey)
        {
            Dictionary<String, GridEXCell> keyDict = new Dictionary<String,GridEXCell>();
            GridEXRow[] readointgRows = null;
            GridEXRow[] writingRows = null;

            // Get all Sourcerows-Columns
            if (isDestination(gridEX))
            {
                readointgRows = gridEXSources.GetRows();
                writingRows = gridEXDestinations.GetRows();
            }
            else
            {
                readointgRows = gridEXDestinations.GetRows();
                writingRows = gridEXSources.GetRows();
            }
            
            foreach (GridEXRow row in readointgRows)
            {
                keyDict.Add(row.Cells["Id"].Value.ToString(), row.Cells[columnKey]);
            }

            // Set Values to other-Side-Columns
            foreach (GridEXRow row in writingRows)
            {
                GridEXCell gridEXCell = keyDict[row.Cells["Id"].Value.ToString()];
                setCellValue(row, columnKey, gridEXCell.Text, gridEXCell.Value);
            }

            // Update Notification
            ValidateGridEX(gridEX);
        }

        /// <summary>
        /// Writes the same text and value into the column of every row, then revalidates that grid.
        /// </summary>
        private void setColumnValues(GridEX gridEX, string columnKey, string text, object value)
        {
            GridEXRow[] rows = gridEX.GetRows();

            for (int n=0; n<rows.Length; n++)
            {
                setCellValue(rows[n], columnKey, text, value);
            }

            // Update Notification
            ValidateGridEX(gridEX);
        }

        /// <summary>
        /// Asks before spreading the text and value of the clicked cell to the whole column of its
        /// grid.
        /// </summary>
        private void setValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.currentCell!=null) 
            {                    
                if (MessageBox.Show(String.Format(Resource.GetString("S938"), this.currentCell.Column.Caption, this.currentCell.Text),
                                    Resource.GetString("S936"),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    setColumnValues(currentCell.Row.GridEX, this.currentCell.Column.Key, this.currentCell.Text, this.currentCell.Value);
                }
            }
        }

        /// <summary>
        /// Clearing writes string.Empty, not the '#' placeholder, so migrateRules treats cleared
        /// cells as entered values instead of falling back to the rule.
        /// </summary>
        private void clearValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.currentCell!=null) 
            {
                if (MessageBox.Show(String.Format(Resource.GetString("S940"), this.currentCell.Column.Caption),
                                    Resource.GetString("S936"),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question)==DialogResult.Yes)                                                
                {
                    setColumnValues(currentCell.Row.GridEX, this.currentCell.Column.Key, string.Empty, string.Empty);
                }
            }
        }

        /// <summary>
        /// The copy direction follows the grid that was clicked: that grid receives the other
        /// grid's values for the clicked column.
        /// </summary>
        private void copyValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.currentCell!=null) 
            {
                GridEX currGridEX = this.currentCell.Row.GridEX;
                if (MessageBox.Show(String.Format(Resource.GetString("S939"), this.currentCell.Column.Caption, getDebitCreditText(currGridEX, true)), 
                    Resource.GetString("S936"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question)==DialogResult.Yes)                                                
                {
                    copyColumnValuesFromOtherSide(currGridEX, this.currentCell.Column.Key);
                }
            }
        }
        /// <summary>
        /// Shows the HTML overview of the selected preview rule; the tag is the copy made by
        /// migrateRules.
        /// </summary>
        private void previewRuleList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (previewRuleList.SelectedNode!=null)
                htmlBoxControl.showHTML((previewRuleList.SelectedNode.Tag as EFTBookingRule).GetHTMLOverview(), "", CSSStyle.MIGRATION);
        }

        #endregion --- ContextMenu ---

        #region --- Windows Form Designer generated code ---

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns the context menu and the image list, which were created with it as
            // container.
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer-built layout. The column order added to SourceRules and DestinationRules is the
        /// positional order fillTableRows writes in. The order of the wizard's Pages sets the
        /// sequence start, rules, branches, sources, destinations, end. The imageList keys 0 to 2
        /// line up with IconList.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EFTBranchMigrationForm));
            Janus.Windows.GridEX.GridEXLayout gridEXDestinations_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXSources_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.gridExContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyValuesToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.setValuesToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.clearValuesToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.sourceRuleTable = new System.Data.DataTable();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.destinationRuleTable = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataSet = new System.Data.DataSet();
            this.accountsTable = new System.Data.DataTable();
            this.accountIdColumn = new System.Data.DataColumn();
            this.accountNoColumn = new System.Data.DataColumn();
            this.accountDescriptionColumn = new System.Data.DataColumn();
            this.vatCodesTable = new System.Data.DataTable();
            this.guidColumn = new System.Data.DataColumn();
            this.vatCodeColumn = new System.Data.DataColumn();
            this.descriptionColumn = new System.Data.DataColumn();
            this.rateColumn = new System.Data.DataColumn();
            this.ruleWizard = new Gui.Wizard.Wizard();
            this.startPage = new Gui.Wizard.WizardPage();
            this.infoPage = new Gui.Wizard.InfoPage();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.endPage = new Gui.Wizard.WizardPage();
            this.htmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.previewRuleList = new System.Windows.Forms.TreeView();
            this.panelHeaderPage7 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage7 = new System.Windows.Forms.Label();
            this.labelTitlePage7 = new System.Windows.Forms.Label();
            this.destinationRulesPage = new Gui.Wizard.WizardPage();
            this.panelHeaderPage6 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescDestinationRules = new System.Windows.Forms.Label();
            this.labelTitleDestinationRules = new System.Windows.Forms.Label();
            this.gridEXDestinations = new Janus.Windows.GridEX.GridEX();
            this.sourceRulesPage = new Gui.Wizard.WizardPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelDescSourceRules = new System.Windows.Forms.Label();
            this.labelTitleSourceRules = new System.Windows.Forms.Label();
            this.gridEXSources = new Janus.Windows.GridEX.GridEX();
            this.branchesPage = new Gui.Wizard.WizardPage();
            this.selectAllBranchesCheckBox = new System.Windows.Forms.CheckBox();
            this.branchTreeView = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelHeaderPage3 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage3 = new System.Windows.Forms.Label();
            this.labelTitlePage3 = new System.Windows.Forms.Label();
            this.rulesPage = new Gui.Wizard.WizardPage();
            this.selectAllProductsCheckBox = new System.Windows.Forms.CheckBox();
            this.ruleTreeView = new System.Windows.Forms.TreeView();
            this.panelHeaderPage4 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage4 = new System.Windows.Forms.Label();
            this.labelTitlePage4 = new System.Windows.Forms.Label();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.gridExContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRuleTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationRuleTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountsTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodesTable)).BeginInit();
            this.ruleWizard.SuspendLayout();
            this.startPage.SuspendLayout();
            this.infoPage.SuspendLayout();
            this.endPage.SuspendLayout();
            this.panelHeaderPage7.SuspendLayout();
            this.destinationRulesPage.SuspendLayout();
            this.panelHeaderPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXDestinations)).BeginInit();
            this.sourceRulesPage.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXSources)).BeginInit();
            this.branchesPage.SuspendLayout();
            this.panelHeaderPage3.SuspendLayout();
            this.rulesPage.SuspendLayout();
            this.panelHeaderPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridExContextMenuStrip
            // 
            this.gridExContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyValuesToolStripMenuItem,
            this.setValuesToolStripMenuItem,
            this.clearValuesToolStripMenuItem});
            this.gridExContextMenuStrip.Name = "gridExContextMenuStrip";
            resources.ApplyResources(this.gridExContextMenuStrip, "gridExContextMenuStrip");
            // 
            // copyValuesToolStripMenuItem
            // 
            resources.ApplyResources(this.copyValuesToolStripMenuItem, "copyValuesToolStripMenuItem");
            this.copyValuesToolStripMenuItem.Name = "copyValuesToolStripMenuItem";
            this.copyValuesToolStripMenuItem.Click += new System.EventHandler(this.copyValuesToolStripMenuItem_Click);
            // 
            // setValuesToolStripMenuItem
            // 
            resources.ApplyResources(this.setValuesToolStripMenuItem, "setValuesToolStripMenuItem");
            this.setValuesToolStripMenuItem.Name = "setValuesToolStripMenuItem";
            this.setValuesToolStripMenuItem.Click += new System.EventHandler(this.setValuesToolStripMenuItem_Click);
            // 
            // clearValuesToolStripMenuItem
            // 
            resources.ApplyResources(this.clearValuesToolStripMenuItem, "clearValuesToolStripMenuItem");
            this.clearValuesToolStripMenuItem.Name = "clearValuesToolStripMenuItem";
            this.clearValuesToolStripMenuItem.Click += new System.EventHandler(this.clearValuesToolStripMenuItem_Click);
            // 
            // sourceRuleTable
            // 
            this.sourceRuleTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn12,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23});
            this.sourceRuleTable.TableName = "SourceRules";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Filiale";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Buchungstext";
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "E1 / Konto";
            this.dataColumn15.ColumnName = "E1";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "locationId";
            // 
            // dataColumn18
            // 
            this.dataColumn18.Caption = "E3 / KSt";
            this.dataColumn18.ColumnName = "E3";
            this.dataColumn18.DefaultValue = "\"\"";
            // 
            // dataColumn19
            // 
            this.dataColumn19.Caption = "E4 / Filiale";
            this.dataColumn19.ColumnName = "E4";
            this.dataColumn19.DefaultValue = "\"\"";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "E2";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "E5";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "VAT";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "Id";
            this.dataColumn23.DataType = typeof(System.Guid);
            // 
            // destinationRuleTable
            // 
            this.destinationRuleTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn24});
            this.destinationRuleTable.TableName = "DestinationRules";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Filiale";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Buchungstext";
            this.dataColumn3.DefaultValue = "\"\"";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "E1 / Konto";
            this.dataColumn4.ColumnName = "E1";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "locationId";
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "E3 / KSt";
            this.dataColumn7.ColumnName = "E3";
            this.dataColumn7.DefaultValue = "\"\"";
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "E4 / Filiale";
            this.dataColumn8.ColumnName = "E4";
            this.dataColumn8.DefaultValue = "\"\"";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "E2";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "E5";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "VAT";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "Id";
            this.dataColumn24.DataType = typeof(System.Guid);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("de-CH");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.accountsTable,
            this.vatCodesTable,
            this.sourceRuleTable,
            this.destinationRuleTable});
            // 
            // accountsTable
            // 
            this.accountsTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.accountIdColumn,
            this.accountNoColumn,
            this.accountDescriptionColumn});
            this.accountsTable.TableName = "Accounts";
            // 
            // accountIdColumn
            // 
            this.accountIdColumn.ColumnName = "Id";
            // 
            // accountNoColumn
            // 
            this.accountNoColumn.ColumnName = "Konto";
            // 
            // accountDescriptionColumn
            // 
            this.accountDescriptionColumn.ColumnName = "Beschreibung";
            // 
            // vatCodesTable
            // 
            this.vatCodesTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.guidColumn,
            this.vatCodeColumn,
            this.descriptionColumn,
            this.rateColumn});
            this.vatCodesTable.TableName = "VATCodes";
            // 
            // guidColumn
            // 
            this.guidColumn.ColumnName = "Guid";
            // 
            // vatCodeColumn
            // 
            this.vatCodeColumn.ColumnName = "VATCode";
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.ColumnName = "Description";
            // 
            // rateColumn
            // 
            this.rateColumn.ColumnName = "Rate";
            this.rateColumn.DataType = typeof(decimal);
            // 
            // ruleWizard
            // 
            this.ruleWizard.BackColor = System.Drawing.Color.White;
            this.ruleWizard.Controls.Add(this.startPage);
            this.ruleWizard.Controls.Add(this.rulesPage);
            this.ruleWizard.Controls.Add(this.endPage);
            this.ruleWizard.Controls.Add(this.destinationRulesPage);
            this.ruleWizard.Controls.Add(this.sourceRulesPage);
            this.ruleWizard.Controls.Add(this.branchesPage);
            resources.ApplyResources(this.ruleWizard, "ruleWizard");
            this.ruleWizard.Name = "ruleWizard";
            this.ruleWizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.startPage,
            this.rulesPage,
            this.branchesPage,
            this.sourceRulesPage,
            this.destinationRulesPage,
            this.endPage});
            // 
            // startPage
            // 
            this.startPage.BackColor = System.Drawing.Color.Transparent;
            this.startPage.Controls.Add(this.infoPage);
            resources.ApplyResources(this.startPage, "startPage");
            this.startPage.IsFinishPage = false;
            this.startPage.Name = "startPage";
            // 
            // infoPage
            // 
            this.infoPage.BackColor = System.Drawing.Color.White;
            this.infoPage.Controls.Add(this.lblPageTitle);
            this.infoPage.Controls.Add(this.lblDescription);
            resources.ApplyResources(this.infoPage, "infoPage");
            this.infoPage.Image = global::FIBUGUI.Properties.Resources.WizardStartImage2;
            this.infoPage.Name = "infoPage";
            this.infoPage.PageText = "";
            this.infoPage.PageTitle = "";
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPageTitle.Name = "lblPageTitle";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescription.Name = "lblDescription";
            // 
            // endPage
            // 
            this.endPage.BackColor = System.Drawing.Color.Transparent;
            this.endPage.Controls.Add(this.htmlBoxControl);
            this.endPage.Controls.Add(this.previewRuleList);
            this.endPage.Controls.Add(this.panelHeaderPage7);
            resources.ApplyResources(this.endPage, "endPage");
            this.endPage.IsFinishPage = false;
            this.endPage.Name = "endPage";
            this.endPage.CloseFromNext += new Gui.Wizard.PageEventHandler(this.endPage_CloseFromNext);
            this.endPage.ShowFromNext += new System.EventHandler(this.endPage_ShowFromNext);
            // 
            // htmlBoxControl
            // 
            resources.ApplyResources(this.htmlBoxControl, "htmlBoxControl");
            this.htmlBoxControl.Name = "htmlBoxControl";
            // 
            // previewRuleList
            // 
            resources.ApplyResources(this.previewRuleList, "previewRuleList");
            this.previewRuleList.Name = "previewRuleList";
            this.previewRuleList.ShowRootLines = false;
            this.previewRuleList.Sorted = true;
            this.previewRuleList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.previewRuleList_AfterSelect);
            // 
            // panelHeaderPage7
            // 
            this.panelHeaderPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeaderPage7.Controls.Add(this.labelDescriptionPage7);
            this.panelHeaderPage7.Controls.Add(this.labelTitlePage7);
            resources.ApplyResources(this.panelHeaderPage7, "panelHeaderPage7");
            this.panelHeaderPage7.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage7.Name = "panelHeaderPage7";
            // 
            // labelDescriptionPage7
            // 
            resources.ApplyResources(this.labelDescriptionPage7, "labelDescriptionPage7");
            this.labelDescriptionPage7.Name = "labelDescriptionPage7";
            // 
            // labelTitlePage7
            // 
            resources.ApplyResources(this.labelTitlePage7, "labelTitlePage7");
            this.labelTitlePage7.Name = "labelTitlePage7";
            // 
            // destinationRulesPage
            // 
            this.destinationRulesPage.BackColor = System.Drawing.Color.Transparent;
            this.destinationRulesPage.Controls.Add(this.panelHeaderPage6);
            this.destinationRulesPage.Controls.Add(this.gridEXDestinations);
            resources.ApplyResources(this.destinationRulesPage, "destinationRulesPage");
            this.destinationRulesPage.IsFinishPage = false;
            this.destinationRulesPage.Name = "destinationRulesPage";
            this.destinationRulesPage.ShowFromNext += new System.EventHandler(this.destinationRulePage_ShowFromNext);
            // 
            // panelHeaderPage6
            // 
            this.panelHeaderPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeaderPage6.Controls.Add(this.labelDescDestinationRules);
            this.panelHeaderPage6.Controls.Add(this.labelTitleDestinationRules);
            resources.ApplyResources(this.panelHeaderPage6, "panelHeaderPage6");
            this.panelHeaderPage6.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage6.Name = "panelHeaderPage6";
            // 
            // labelDescDestinationRules
            // 
            resources.ApplyResources(this.labelDescDestinationRules, "labelDescDestinationRules");
            this.labelDescDestinationRules.Name = "labelDescDestinationRules";
            // 
            // labelTitleDestinationRules
            // 
            resources.ApplyResources(this.labelTitleDestinationRules, "labelTitleDestinationRules");
            this.labelTitleDestinationRules.Name = "labelTitleDestinationRules";
            // 
            // gridEXDestinations
            // 
            resources.ApplyResources(this.gridEXDestinations, "gridEXDestinations");
            this.gridEXDestinations.ColumnAutoResize = true;
            this.gridEXDestinations.ContextMenuStrip = this.gridExContextMenuStrip;
            this.gridEXDestinations.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
            this.gridEXDestinations.DataMember = "DestinationRules";
            this.gridEXDestinations.DataSource = this.dataSet;
            resources.ApplyResources(gridEXDestinations_DesignTimeLayout, "gridEXDestinations_DesignTimeLayout");
            this.gridEXDestinations.DesignTimeLayout = gridEXDestinations_DesignTimeLayout;
            this.gridEXDestinations.GroupByBoxVisible = false;
            this.gridEXDestinations.Hierarchical = true;
            this.gridEXDestinations.Name = "gridEXDestinations";
            this.gridEXDestinations.RecordUpdated += new System.EventHandler(this.gridEX_RecordUpdated);
            this.gridEXDestinations.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEXSources_CellUpdated);
            this.gridEXDestinations.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.gridEX_InitCustomEdit);
            this.gridEXDestinations.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.gridEX_EndCustomEdit);
            this.gridEXDestinations.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridEX_MouseDown);
            // 
            // sourceRulesPage
            // 
            this.sourceRulesPage.BackColor = System.Drawing.Color.Transparent;
            this.sourceRulesPage.Controls.Add(this.panel2);
            this.sourceRulesPage.Controls.Add(this.gridEXSources);
            resources.ApplyResources(this.sourceRulesPage, "sourceRulesPage");
            this.sourceRulesPage.IsFinishPage = false;
            this.sourceRulesPage.Name = "sourceRulesPage";
            this.sourceRulesPage.ShowFromNext += new System.EventHandler(this.sourceRulesPage_ShowFromNext);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panel2.Controls.Add(this.labelDescSourceRules);
            this.panel2.Controls.Add(this.labelTitleSourceRules);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Name = "panel2";
            // 
            // labelDescSourceRules
            // 
            resources.ApplyResources(this.labelDescSourceRules, "labelDescSourceRules");
            this.labelDescSourceRules.Name = "labelDescSourceRules";
            // 
            // labelTitleSourceRules
            // 
            resources.ApplyResources(this.labelTitleSourceRules, "labelTitleSourceRules");
            this.labelTitleSourceRules.Name = "labelTitleSourceRules";
            // 
            // gridEXSources
            // 
            resources.ApplyResources(this.gridEXSources, "gridEXSources");
            this.gridEXSources.ColumnAutoResize = true;
            this.gridEXSources.ContextMenuStrip = this.gridExContextMenuStrip;
            this.gridEXSources.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
            this.gridEXSources.DataMember = "SourceRules";
            this.gridEXSources.DataSource = this.dataSet;
            resources.ApplyResources(gridEXSources_DesignTimeLayout, "gridEXSources_DesignTimeLayout");
            this.gridEXSources.DesignTimeLayout = gridEXSources_DesignTimeLayout;
            this.gridEXSources.GroupByBoxVisible = false;
            this.gridEXSources.Hierarchical = true;
            this.gridEXSources.Name = "gridEXSources";
            this.gridEXSources.RecordUpdated += new System.EventHandler(this.gridEX_RecordUpdated);
            this.gridEXSources.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEXSources_CellUpdated);
            this.gridEXSources.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.gridEX_InitCustomEdit);
            this.gridEXSources.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.gridEX_EndCustomEdit);
            this.gridEXSources.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridEX_MouseDown);
            // 
            // branchesPage
            // 
            this.branchesPage.BackColor = System.Drawing.Color.Transparent;
            this.branchesPage.Controls.Add(this.selectAllBranchesCheckBox);
            this.branchesPage.Controls.Add(this.branchTreeView);
            this.branchesPage.Controls.Add(this.panelHeaderPage3);
            resources.ApplyResources(this.branchesPage, "branchesPage");
            this.branchesPage.IsFinishPage = false;
            this.branchesPage.Name = "branchesPage";
            this.branchesPage.ShowFromNext += new System.EventHandler(this.branchesPage_ShowFromNext);
            // 
            // selectAllBranchesCheckBox
            // 
            resources.ApplyResources(this.selectAllBranchesCheckBox, "selectAllBranchesCheckBox");
            this.selectAllBranchesCheckBox.Name = "selectAllBranchesCheckBox";
            this.selectAllBranchesCheckBox.CheckedChanged += new System.EventHandler(this.selectAllBranchesCheckBox_CheckedChanged);
            // 
            // branchTreeView
            // 
            resources.ApplyResources(this.branchTreeView, "branchTreeView");
            this.branchTreeView.CheckBoxes = true;
            this.branchTreeView.ImageList = this.imageList;
            this.branchTreeView.Name = "branchTreeView";
            this.branchTreeView.ShowRootLines = false;
            this.branchTreeView.Sorted = true;
            this.branchTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.branchTreeView_AfterCheck);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "home.png");
            this.imageList.Images.SetKeyName(1, "home_inexistent_16.png");
            this.imageList.Images.SetKeyName(2, "house.png");
            // 
            // panelHeaderPage3
            // 
            this.panelHeaderPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeaderPage3.Controls.Add(this.labelDescriptionPage3);
            this.panelHeaderPage3.Controls.Add(this.labelTitlePage3);
            resources.ApplyResources(this.panelHeaderPage3, "panelHeaderPage3");
            this.panelHeaderPage3.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage3.Name = "panelHeaderPage3";
            // 
            // labelDescriptionPage3
            // 
            resources.ApplyResources(this.labelDescriptionPage3, "labelDescriptionPage3");
            this.labelDescriptionPage3.MaximumSize = new System.Drawing.Size(600, 0);
            this.labelDescriptionPage3.Name = "labelDescriptionPage3";
            // 
            // labelTitlePage3
            // 
            resources.ApplyResources(this.labelTitlePage3, "labelTitlePage3");
            this.labelTitlePage3.Name = "labelTitlePage3";
            // 
            // rulesPage
            // 
            this.rulesPage.BackColor = System.Drawing.Color.Transparent;
            this.rulesPage.Controls.Add(this.selectAllProductsCheckBox);
            this.rulesPage.Controls.Add(this.ruleTreeView);
            this.rulesPage.Controls.Add(this.panelHeaderPage4);
            resources.ApplyResources(this.rulesPage, "rulesPage");
            this.rulesPage.IsFinishPage = false;
            this.rulesPage.Name = "rulesPage";
            this.rulesPage.ShowFromNext += new System.EventHandler(this.rulesPage_ShowFromNext);
            // 
            // selectAllProductsCheckBox
            // 
            resources.ApplyResources(this.selectAllProductsCheckBox, "selectAllProductsCheckBox");
            this.selectAllProductsCheckBox.Checked = true;
            this.selectAllProductsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.selectAllProductsCheckBox.Name = "selectAllProductsCheckBox";
            this.selectAllProductsCheckBox.CheckedChanged += new System.EventHandler(this.selectAllProductsCheckBox_CheckedChanged);
            // 
            // ruleTreeView
            // 
            resources.ApplyResources(this.ruleTreeView, "ruleTreeView");
            this.ruleTreeView.CheckBoxes = true;
            this.ruleTreeView.Name = "ruleTreeView";
            this.ruleTreeView.ShowRootLines = false;
            this.ruleTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.productTreeView_AfterCheck);
            // 
            // panelHeaderPage4
            // 
            this.panelHeaderPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeaderPage4.Controls.Add(this.labelDescriptionPage4);
            this.panelHeaderPage4.Controls.Add(this.labelTitlePage4);
            resources.ApplyResources(this.panelHeaderPage4, "panelHeaderPage4");
            this.panelHeaderPage4.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage4.Name = "panelHeaderPage4";
            // 
            // labelDescriptionPage4
            // 
            resources.ApplyResources(this.labelDescriptionPage4, "labelDescriptionPage4");
            this.labelDescriptionPage4.Name = "labelDescriptionPage4";
            // 
            // labelTitlePage4
            // 
            resources.ApplyResources(this.labelTitlePage4, "labelTitlePage4");
            this.labelTitlePage4.Name = "labelTitlePage4";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            // 
            // EFTBranchMigrationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ruleWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "EFTBranchMigrationForm";
            this.ShowInTaskbar = false;
            this.gridExContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceRuleTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationRuleTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountsTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodesTable)).EndInit();
            this.ruleWizard.ResumeLayout(false);
            this.startPage.ResumeLayout(false);
            this.infoPage.ResumeLayout(false);
            this.endPage.ResumeLayout(false);
            this.panelHeaderPage7.ResumeLayout(false);
            this.panelHeaderPage7.PerformLayout();
            this.destinationRulesPage.ResumeLayout(false);
            this.panelHeaderPage6.ResumeLayout(false);
            this.panelHeaderPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXDestinations)).EndInit();
            this.sourceRulesPage.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXSources)).EndInit();
            this.branchesPage.ResumeLayout(false);
            this.branchesPage.PerformLayout();
            this.panelHeaderPage3.ResumeLayout(false);
            this.panelHeaderPage3.PerformLayout();
            this.rulesPage.ResumeLayout(false);
            this.rulesPage.PerformLayout();
            this.panelHeaderPage4.ResumeLayout(false);
            this.panelHeaderPage4.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
