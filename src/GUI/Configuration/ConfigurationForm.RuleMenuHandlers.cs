/*
 * Context-menu handlers for the configuration form's tree views, covering booking rules of four
 * kinds, branches on EFT and ESR rules, accounts, CSV configurations, VAT codes and item labels.
 * Most handlers start from the node returned by GetSelectedTreeView().SelectedNode and branch on
 * the runtime type of that node's Tag. They then open a modal dialog and, on OK or Yes, change the
 * shared FibuSyncConfiguration.Instance. Afterwards they call LoadData to rebuild the tree, or
 * remove just the one node when only that node changes. TreeView_MouseDown has to select the node
 * under a right click, so that the selection these handlers read is the node the menu was opened
 * on. Some rule handlers read the rule from the clicked menu item's Tag rather than from the node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using FIBUExport.Resources;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.Export.CSV;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUExport.Configuration.ItemLabelFolder;

using FIBUGUI.GUI.Export.EFT;
using FIBUGUI.GUI.Export.ESR;
using FIBUGUI.GUI.Export.Swift;
using FIBUGUI.GUI.Export.CSV;

using FIBUGUI.GUI.Configuration.AccountManagement;
using FIBUGUI.GUI.Configuration.VATCodeManagement;
using FIBUGUI.GUI.Configuration.ItemLabelManagement;


namespace FIBUGUI.GUI.Configuration
{
    public partial class ConfigurationForm : System.Windows.Forms.Form
    {
        #region Context Menu Double Click Handlers - BookingRules

        /**
         * Edit existing BookingRule
         */
        private void ruleEditMenuItem_Click(object sender, System.EventArgs e)
        {
            // This relies on a node being selected. TreeView_MouseDown moves the selection to the
            // node under a right click, so SelectedNode is the node the context menu was opened
            // over.
            TreeNode node = GetSelectedTreeView().SelectedNode;

            // The handler branches on the runtime type of Tag. A tag that matches none of the four
            // rule types does nothing and raises no error.
            if (node.Tag is EFTBookingRule)
            {
                // The rule object from the tag goes to the dialog itself rather than a copy. On OK
                // only the tree is reloaded, and nothing is added to a booking structure.
                EFTRuleForm ruleForm = new EFTRuleForm((EFTBookingRule)node.Tag, false);
                if (ruleForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
            else if (node.Tag is ESRBookingRule)
            {
                ESRRuleForm ruleForm = new ESRRuleForm((ESRBookingRule)node.Tag, false);
                if (ruleForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
            else if (node.Tag is SwiftBookingRule)
            {
                SwiftRuleForm ruleForm = new SwiftRuleForm((SwiftBookingRule)node.Tag, false);
                if (ruleForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
            else if (node.Tag is CSVBookingRule)
            {
                // Unlike the other three rule dialogs, the CSV dialog also receives the shared
                // CSVConfigPool, and its last argument is true.
                CSVRuleForm ruleForm = new CSVRuleForm(FibuSyncConfiguration.Instance.CSVConfigPool, (CSVBookingRule)node.Tag, true);
                if (ruleForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
        }

        /**
         * Copy existing BookingRule
         */
        private void ruleCopyMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;
            // result starts as None. The common tail at the end only reloads when a branch below
            // has set it to OK.
            var result = DialogResult.None;
            // Receives the created copy, so it can be passed to LoadData at the end.
            object newItem = null;
            node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag is EFTBookingRule)
            {
                // The copy is built with the copy constructor, so the dialog works on the new
                // object and the selected rule keeps its values.
                var newBookingRule = new EFTBookingRule((EFTBookingRule)node.Tag);
                // The suffix marks the duplicate in the tree. For example, a rule described as
                // "Rent" is copied as "Rent_Copy".
                newBookingRule.Description = newBookingRule.Description + "_Copy";
                EFTRuleForm rule = new EFTRuleForm(newBookingRule, false);

                result = rule.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The copy enters the EFT booking structure only after OK. Cancelling drops it
                    // without leaving any trace in the configuration.
                    FibuSyncConfiguration.Instance.EFTBookingStructure.AddBookingRule(newBookingRule);
                    newItem = newBookingRule;
                }
            }
            else if (node.Tag is ESRBookingRule)
            {
                var newBookingRule = new ESRBookingRule((ESRBookingRule)node.Tag);
                newBookingRule.Description = newBookingRule.Description + "_Copy";
                ESRRuleForm rule = new ESRRuleForm(newBookingRule, false);

                result = rule.ShowDialog();
                if (result == DialogResult.OK)
                {
                    FibuSyncConfiguration.Instance.ESRBookingStructure.AddBookingRule(newBookingRule);
                    newItem = newBookingRule;
                }
            }
            else if (node.Tag is SwiftBookingRule)
            {
                var selectedRule = (SwiftBookingRule)node.Tag;
                // A Swift rule without children is copied as CopyType.COMPLETE without asking the
                // user.
                var copyType = CopyType.COMPLETE;
                if (selectedRule.GetChildrenCount() > 0)
                {
                    // The copy-type dialog is created on first use, stored in a field, and the
                    // same instance is shown again on later copies.
                    if (this.copyTypeForm == null)
                    {
                        this.copyTypeForm = new CopyTypeForm();
                    }
                    result = this.copyTypeForm.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        copyType = this.copyTypeForm.CopyType;
                    }
                    else
                    {
                        // Cancelling the copy-type dialog ends the handler before any copy exists,
                        // so nothing is created or reloaded.
                        return;
                    }
                }
                // The chosen copyType is handed to the Swift copy constructor, which decides how
                // the children are carried over.
                var newBookingRule = new SwiftBookingRule(selectedRule, copyType);
                newBookingRule.Description = newBookingRule.Description + "_Copy";
                SwiftRuleForm rule = new SwiftRuleForm(newBookingRule, false);
                // This overwrites the copy-type dialog's result, so the reload below depends only
                // on the rule dialog.
                result = rule.ShowDialog();
                // newItem is set whatever the dialog returns. LoadData still runs only when result
                // is OK.
                newItem = newBookingRule;
            }
            else if (node.Tag is CSVBookingRule)
            {
                var newBookingRule = new CSVBookingRule((CSVBookingRule)node.Tag);
                newBookingRule.Description = newBookingRule.Description + "_Copy";
                CSVRuleForm rule = new CSVRuleForm(FibuSyncConfiguration.Instance.CSVConfigPool, newBookingRule, true);

                result = rule.ShowDialog();
                newItem = newBookingRule;
            }
            else
            {
                // Any tag other than the four rule types throws, with the message taken from
                // resource S072.
                throw new Exception(Resource.GetString("S072"));
            }

            // This is the common tail for all four branches. The tree is rebuilt only when the
            // last dialog shown returned OK, and newItem is passed along.
            if (result == DialogResult.OK)
            {
                this.LoadData(newItem);
            }
        }

        /**
         * Delete existing BookingRule
         */
        private void ruleDeleteMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = new TreeNode();
            node = this.GetSelectedTreeView().SelectedNode;

            // This casts straight to the base BookingRule, so the handler assumes the selected
            // node holds one of the rule types.
            BookingRule selectedRule = (BookingRule)node.Tag;
            // Resource S078 is formatted with the rule's Description to build the first part of
            // the confirmation text.
            string msg = string.Format(Resource.GetString("S078"), selectedRule.Description);
            
            // Children whose parent count is exactly one hang only under this rule and are
            // counted. For example, with three children of which two also have another parent,
            // deleteCount is 1.
            if (selectedRule.GetChildrenCount() > 0)
            {
                int deleteCount = 0;
                foreach (BookingRule childRule in selectedRule.GetChildren())
                {
                    if (childRule.GetParentsCount() == 1)
                    {
                        deleteCount += 1;
                    }
                }
                // Resource S896 is appended with the count only when it is above zero. Otherwise
                // the plain S078 text is shown.
                if (deleteCount > 0)
                {
                    msg += string.Format(Resource.GetString("S896"), deleteCount.ToString());
                }
            }
            
            // This is a Yes/No question. Any answer other than Yes leaves the configuration and
            // the tree unchanged.
            DialogResult result = MessageBox.Show(this, msg, Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result.Equals(DialogResult.Yes))
            {
                // The rule is removed from the booking structure that matches its runtime type. An
                // unknown type throws S072 after the user has already confirmed.
                if (node.Tag is EFTBookingRule)
                {
                    FibuSyncConfiguration.Instance.EFTBookingStructure.RemoveBookingRule((EFTBookingRule)node.Tag);
                }
                else if (node.Tag is ESRBookingRule)
                {
                    FibuSyncConfiguration.Instance.ESRBookingStructure.RemoveBookingRule((ESRBookingRule)node.Tag);
                }
                else if (node.Tag is SwiftBookingRule)
                {
                    FibuSyncConfiguration.Instance.SwiftBookingStructure.RemoveBookingRule((SwiftBookingRule)node.Tag);
                }
                else if (node.Tag is CSVBookingRule)
                {
                    FibuSyncConfiguration.Instance.CSVBookingStructure.RemoveBookingRule((CSVBookingRule)node.Tag);
                }
                else
                {
                    throw new Exception(Resource.GetString("S072"));
                }

                this.LoadData();
            }
        }

        /**
         * Handle right mouse click => even when right Button is pressed,
         * this event will be raised an the matching node will be selected.
         */
        private void TreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only right clicks change the selection here. Left clicks are handled by the
            // TreeView's own selection.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // GetNodeAt returns null over empty space, so a right click below the last node
                // clears the selection.
                this.GetSelectedTreeView().SelectedNode = this.GetSelectedTreeView().GetNodeAt(e.X, e.Y);
            }
        }

        /**
         * Adds a new booking rule
         * */
        private void ruleAddMenuItem_Click(object sender, System.EventArgs e)
        {
            var result = DialogResult.None;
            object newItem = null;

            // The rule type to create comes from the Tag of the selected tab, cast to TabPages,
            // not from the selected node.
            if ((ConfigurationForm.TabPages)this.tabControl.SelectedTab.Tag == TabPages.EFT)
            {
                EFTBookingRule newRule = new EFTBookingRule();
                // The new, empty rule is shown with the flag true, where edit and copy pass false.
                EFTRuleForm ruleForm = new EFTRuleForm(newRule, true);
                 result = ruleForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The rule is added to the EFT structure only after OK. A cancelled rule is
                    // simply discarded.
                    FibuSyncConfiguration.Instance.EFTBookingStructure.AddBookingRule(newRule);
                    newItem = newRule;
                }
            }
            else if ((ConfigurationForm.TabPages)this.tabControl.SelectedTab.Tag == TabPages.ESR)
            {
                ESRBookingRule newRule = new ESRBookingRule();
                ESRRuleForm ruleForm = new ESRRuleForm(newRule, true);
                result = ruleForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    FibuSyncConfiguration.Instance.ESRBookingStructure.AddBookingRule(newRule);
                    newItem = newRule;
                }
            }
            else if ((ConfigurationForm.TabPages)this.tabControl.SelectedTab.Tag == TabPages.SWIFT)
            {
                SwiftBookingRule newRule = new SwiftBookingRule();
                SwiftRuleForm ruleForm = new SwiftRuleForm(newRule, true);
                result = ruleForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // On OK only newItem is set for the Swift branch. No booking structure is
                    // touched in this handler.
                    newItem = newRule;
                }
            }
            else if ((ConfigurationForm.TabPages)this.tabControl.SelectedTab.Tag == TabPages.CSV)
            {
                // If a CSVConfig node is selected, that config is passed to the dialog as well.
                // Otherwise the dialog gets only the pool.
                if ((this.GetSelectedTreeView().SelectedNode != null) && (this.GetSelectedTreeView().SelectedNode.Tag is CSVConfig))
                {
                    CSVRuleForm ruleForm = new CSVRuleForm(FibuSyncConfiguration.Instance.CSVConfigPool, (CSVConfig)this.GetSelectedTreeView().SelectedNode.Tag);
                    // newItem stays null in the CSV branch, so LoadData receives null after OK.
                    result = ruleForm.ShowDialog();
                }
                else
                {
                    CSVRuleForm ruleForm = new CSVRuleForm(FibuSyncConfiguration.Instance.CSVConfigPool);
                    result = ruleForm.ShowDialog();
                }
            }
            else
            {
                // A tab whose Tag is none of the four kinds throws. The add menu is expected to
                // exist only on those tabs.
                throw new Exception("Exception in newRuleMenuItem_Click");
            }

            if (result == DialogResult.OK)
            {
                this.LoadData(newItem);
            }
        }
        #endregion

        #region Context Menu Double Cklick Handlers - EFTRule
        /**
         * Adds a new Branch to an EFTBookingRule
         */
        private void addBranchToEFTRuleMenuItem_Click(object sender, System.EventArgs e)
        {
            // The rule comes from the clicked menu item's Tag and the branch from the selected
            // node. Both must be set before this handler runs.
            EFTBookingRule selectedRule = (EFTBookingRule)((ToolStripMenuItem)sender).Tag;
            TreeNode node = this.GetSelectedTreeView().SelectedNode;
            // The branch is attached before the dialog opens so the dialog shows it on the rule.
            // The order matters for the undo below.
            selectedRule.addBranch((CPBranch)node.Tag);

            EFTRuleForm ruleForm = new EFTRuleForm(selectedRule, false);
            if (ruleForm.ShowDialog() != DialogResult.OK)
            {
                // Any result other than OK takes the branch off again, which returns the rule to
                // how it was before the click.
                selectedRule.removeBranch((CPBranch)node.Tag);
            }
            else
            {
                this.LoadData();
            }
        }

        /**
         * Adds a new Branch to an ESRBookingRule
         */
        private void addBranchToBESRRuleMenuItem_Click(object sender, System.EventArgs e)
        {
            ESRBookingRule selectedRule = (ESRBookingRule)((ToolStripMenuItem)sender).Tag;
            TreeNode node = this.GetSelectedTreeView().SelectedNode;
            // As with EFT, the branch is added first and removed again if the ESR rule dialog is
            // not confirmed with OK.
            selectedRule.addBranch((CPBranch)node.Tag);

            ESRRuleForm ruleForm = new ESRRuleForm(selectedRule, false);

            if (ruleForm.ShowDialog() != DialogResult.OK)
            {
                selectedRule.removeBranch((CPBranch)node.Tag);
                return;
            }
            else
            {
                this.LoadData();
            }
        }

        /**
         * Removes a Branch from an EFTBookingRule
         */
        private void removeBranchFromEFTRuleMenuItem_Click(object sender, System.EventArgs e)
        {
            // This asks before detaching the branch. Only Yes removes it from the one rule held in
            // the menu item's Tag.
            DialogResult result = MessageBox.Show(this, Resource.GetString("S079"), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                TreeNode node = this.GetSelectedTreeView().SelectedNode;
                EFTBookingRule selectedRule = (EFTBookingRule)((ToolStripMenuItem)sender).Tag;
                CPBranch selectedBranch = (CPBranch)node.Tag;
                // This affects only this rule. The branch stays in other rules and in the
                // organization structure.
                selectedRule.removeBranch(selectedBranch);

                this.LoadData();
            }
        }

        /**
         * Removes a Branch from an ESRBookingRule
         */
        private void removeBranchFromESRRuleMenuItem_Click(object sender, System.EventArgs e)
        {
            // This works like the EFT version, but with confirmation text S080. Other ESR rules
            // keep the branch.
            DialogResult result = MessageBox.Show(this, Resource.GetString("S080"), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                TreeNode node = this.GetSelectedTreeView().SelectedNode;
                ESRBookingRule selectedRule = (ESRBookingRule)((ToolStripMenuItem)sender).Tag;
                CPBranch selectedBranch = (CPBranch)node.Tag;
                selectedRule.removeBranch(selectedBranch);
                this.LoadData();
            }

        }
        #endregion

        #region Context Menu Double Click Handlers - Accounts
        /**
         * Preview TransLog for a account no
         */
        private void accountPreviewMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;
            // The selected node's tag is cast to Account without a type check, so this menu must
            // only be offered on account nodes.
            Account acc = (Account)node.Tag;

            // The preview is built for that account's AccountNo only.
            AccountPreviewForm accPrevForm = new AccountPreviewForm(acc.AccountNo);
            accPrevForm.ShowDialog();

            // The tree is reloaded however the preview dialog was closed.
            this.LoadData();
        }

        /**
         * This event will only by raised from EFTBookingRule.
         */
        private void branchDeleteFromEveryEFTRuleMenuItem_Click(object sender, System.EventArgs e)
        {

            // This shares confirmation text S081 with the ESR variant.
            DialogResult result = MessageBox.Show(this, Resource.GetString("S081"), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // The branch is removed from every rule in the EFT booking structure, not just
                // one. ESR rules and the organization structure keep it.
                FibuSyncConfiguration.Instance.EFTBookingStructure.RemoveBranchFromEveryBookingRule((CPBranch)this.GetSelectedTreeView().SelectedNode.Tag);

                this.LoadData();
            }
        }

        /**
         * This event will only by raised from ESRBookingRule.
         */
        private void branchDeleteFromEveryESRRuleMenuItem_Click(object sender, System.EventArgs e)
        {

            DialogResult result = MessageBox.Show(this, Resource.GetString("S081"), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // This is the ESR counterpart. It removes the selected branch from every ESR rule
                // and leaves EFT rules untouched.
                FibuSyncConfiguration.Instance.ESRBookingStructure.RemoveBranchFromEveryBookingRule((CPBranch)this.GetSelectedTreeView().SelectedNode.Tag);

                this.LoadData();
            }
        }

        /**
         * Preview all accounts
         */
        private void accountPreviewAllMenuItem_Click(object sender, System.EventArgs e)
        {
            // The parameterless constructor is used here, without an account number, for the
            // preview of all accounts.
            AccountPreviewForm accPrevForm = new AccountPreviewForm();
            accPrevForm.ShowDialog();

            // As with the single-account preview, the tree is reloaded whatever the dialog
            // returns.
            this.LoadData();
        }

        /**
         * Edit an account
         */
        private void accountEditMenuItem_Click(object sender, System.EventArgs e)
        {
            // The Account from the selected node is handed to the edit dialog, and the tree is
            // reloaded only on OK.
            AccountAddForm accForm = new AccountAddForm((Account)this.GetSelectedTreeView().SelectedNode.Tag);
            if (accForm.ShowDialog() == DialogResult.OK)
            {
                this.LoadData();
            }
        }

        /**
         * OrganizationStructure Update
         */
        private void organisationUpdateMenuItem_Click(object sender, System.EventArgs e)
        {
            // The transfer form is opened with the arguments true and false. The tree is reloaded
            // afterwards whatever the result.
            EFTTransForm eftTransForm = new EFTTransForm(true, false);
            eftTransForm.ShowDialog();

            this.LoadData();
        }
        #endregion

        #region Context Menu Double Click Handler - Branches
        /**
         * Edits a Branch
         */
        private void branchEditMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            // Nodes whose tag is not a CPBranch are ignored without a message.
            if (node.Tag != null && node.Tag is CPBranch)
            {
                CPBranch selectedBranch = (CPBranch)node.Tag;

                BranchEditForm branchEditForm = new BranchEditForm(selectedBranch);
                if (branchEditForm.ShowDialog() == DialogResult.OK)
                {
                    // This handler writes the six values back onto the branch only after OK, so a
                    // cancelled dialog changes nothing here.
                    selectedBranch.CommonName = branchEditForm.BranchName;
                    selectedBranch.Street = branchEditForm.BranchStreet;
                    selectedBranch.PostalCode = branchEditForm.BranchPLZ;
                    selectedBranch.City = branchEditForm.BranchCity;
                    selectedBranch.BranchId = branchEditForm.BranchId;
                    selectedBranch.FilialNummer = branchEditForm.BranchFilialNummer;

                    this.LoadData();
                }
            }
        }
        #endregion

        #region Context Menu Double Click Handler - CPBranch
        /**
         * Deletes a Branch from OrganizationStructure
         */
        private void branchDeleteToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is CPBranch)
            {
                CPBranch selectedBranch = (CPBranch)node.Tag;
                // Resource S804 is formatted with the branch's Description for the confirmation
                // text.
                DialogResult result = MessageBox.Show(this, string.Format(Resource.GetString("S804"), selectedBranch.Description), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // The branch is detached from every EFT and every ESR rule before it leaves
                    // the organization structure. This way no rule keeps pointing at a branch that
                    // is no longer part of the organization.
                    FibuSyncConfiguration.Instance.EFTBookingStructure.RemoveBranchFromEveryBookingRule(selectedBranch);
                    FibuSyncConfiguration.Instance.ESRBookingStructure.RemoveBranchFromEveryBookingRule(selectedBranch);
                    FibuSyncConfiguration.Instance.OrganizationStructure.RemoveCPBranch(selectedBranch);
                    // A full reload is needed because the branch may have appeared under several
                    // rules as well as in the organization tree.
                    this.LoadData();
                }

            }
        }
        #endregion

        #region Context Menu Double Click Handlers - CSV
        /**
         * Add new CVS configuration
         */
        private void csvConfigAddMenuItem_Click(object sender, System.EventArgs e)
        {
            // The new configuration dialog gets the shared CSVConfigPool, and the tree is rebuilt
            // only on OK.
            CSVConfigForm csvConfigForm = new CSVConfigForm(FibuSyncConfiguration.Instance.CSVConfigPool);
            if (csvConfigForm.ShowDialog() == DialogResult.OK)
            {
                this.LoadData();
            }
        }

        /**
         * Edit existing CVS configuration
         */
        private void csvConfigEditMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;
            if (node.Tag != null && node.Tag is CSVConfig)
            {
                CSVConfig csvConfig = (CSVConfig)node.Tag;
                // The selected config is handed to the dialog together with the pool, with the
                // third argument true.
                CSVConfigForm csvConfigForm = new CSVConfigForm(FibuSyncConfiguration.Instance.CSVConfigPool, csvConfig, true);
                if (csvConfigForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
        }

        /**
         * Delete CSV configuration
         */
        private void csvConfigDeleteMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is CSVConfig)
            {
                CSVConfig csvConfig = (CSVConfig)node.Tag;

                // The delete path depends on whether any CSV booking rule uses this config.
                if (FibuSyncConfiguration.Instance.CSVBookingStructure.IsBookingRuleInConfig(csvConfig))
                {
                    DialogResult result = MessageBox.Show(this, Resource.GetString("S082"), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Rules using the config are removed first, then the config itself. A full
                        // reload follows because several nodes change.
                        FibuSyncConfiguration.Instance.CSVBookingStructure.RemoveBookingRules(csvConfig);
                        FibuSyncConfiguration.Instance.CSVConfigPool.RemoveCSVConfig(csvConfig);

                        this.LoadData();

                    }
                }
                else
                {
                    // When no rule uses the config, a different confirmation (S077) is shown.
                    DialogResult result = MessageBox.Show(this, Resource.GetString("S077"), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        FibuSyncConfiguration.Instance.CSVConfigPool.RemoveCSVConfig(csvConfig);
                        // Only this one node changes, so it is removed directly instead of
                        // reloading the whole tree.
                        node.Remove();
                    }
                }
            }
        }
        #endregion

        #region Context Menu Double Click Handlers - VAT
        /**
        * Adds a new VATCode
        */
        private void vatAddMenuItem_Click(object sender, System.EventArgs e)
        {
            // A blank VATCode is handed to the dialog. After OK, the six entered values are copied
            // onto it before it is added.
            VATCode vatCode = new VATCode();
            VATCodeAddForm vatForm = new VATCodeAddForm(vatCode);
            if (vatForm.ShowDialog() == DialogResult.OK)
            {
                vatCode.Code = vatForm.Code;
                vatCode.Description = vatForm.Description;
                vatCode.Rate = vatForm.Rate;
                vatCode.Coefficient = vatForm.Coefficient;
                vatCode.VATType = vatForm.VATType;
                vatCode.AccountNo = vatForm.AccountNo;

                // The code enters the VAT structure only after OK and is passed to LoadData as the
                // new item.
                FibuSyncConfiguration.Instance.VATCodeStructure.AddVATCode(vatCode);
                this.LoadData(vatCode);
            }
        }

        /**
         * Edits an existing VATCode
         */
        private void vatEditMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is VATCode)
            {
                VATCode editedCode = (VATCode)node.Tag;

                VATCodeAddForm vatForm = new VATCodeAddForm(editedCode);
                if (vatForm.ShowDialog() == DialogResult.OK)
                {
                    // The edited values are written back onto the same VATCode object taken from
                    // the node's tag.
                    editedCode.Code = vatForm.Code;
                    editedCode.Description = vatForm.Description;
                    editedCode.Rate = vatForm.Rate;
                    editedCode.Coefficient = vatForm.Coefficient;
                    editedCode.VATType = vatForm.VATType;
                    editedCode.AccountNo = vatForm.AccountNo;

                    FibuSyncConfiguration.Instance.VATCodeStructure.AddVATCode(editedCode);
                    this.LoadData();
                }
            }
        }

        /**
         * Deletes a VATCode
         */
        private void vatDeleteMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is VATCode)
            {
                VATCode deletedCode = (VATCode)node.Tag;
                // A VAT code can only be deleted while no rule refers to it.
                if (!FibuSyncConfiguration.Instance.VATCodeStructure.IsVATCodeInRule(deletedCode))
                {
                    DialogResult result = MessageBox.Show(this, Resource.GetString("S073"), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result.Equals(DialogResult.Yes))
                    {
                        FibuSyncConfiguration.Instance.VATCodeStructure.RemoveVATCode(deletedCode);
                        // Only this node changes, so it is dropped directly without a reload.
                        node.Remove();
                    }
                }
                else
                {
                    // For a code that is still in use, only an OK-button message is shown and
                    // nothing is removed.
                    MessageBox.Show(this, Resource.GetString("S074"), Resource.GetString("S477"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        #endregion

        #region Context Menu Double Click Handlers - ItemLabel
        /**
         * Adds a new Itemlabel
         */
        private void itemLabelAddToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ItemLabel newItemLabel = new ItemLabel();
            // This follows the VAT pattern: a new ItemLabel is filled from the dialog's four
            // values only after OK, then added to the pool.
            ItemLabelAddForm labelForm = new ItemLabelAddForm(newItemLabel);
            if (labelForm.ShowDialog() == DialogResult.OK)
            {
                newItemLabel.Name = labelForm.ItemLabelName;
                newItemLabel.Description = labelForm.Description;
                newItemLabel.ItemLabelColor = labelForm.ItemLabelColor;
                newItemLabel.InvertFontColor = labelForm.InvertFontColor;

                FibuSyncConfiguration.Instance.ItemLabelPool.Add(newItemLabel);
                // This calls LoadData without the new label, unlike the VAT add.
                this.LoadData();
            }
        }

        /**
         * Edits an existing ItemLabel
         */
        private void itemLabelEditToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is ItemLabel)
            {
                ItemLabel itemLabel = (ItemLabel)node.Tag;
                ItemLabelAddForm labelForm = new ItemLabelAddForm(itemLabel);

                if (labelForm.ShowDialog() == DialogResult.OK)
                {
                    // The four values are copied from the dialog onto the existing label only
                    // after OK.
                    itemLabel.Name = labelForm.ItemLabelName;
                    itemLabel.Description = labelForm.Description;
                    itemLabel.ItemLabelColor = labelForm.ItemLabelColor;
                    itemLabel.InvertFontColor = labelForm.InvertFontColor;

                    this.LoadData();
                }
            }
        }

        /**
         * Deletes an ItemLabel
         */
        private void itemLabelDeleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is ItemLabel)
            {
                ItemLabel deletedItemLabel = (ItemLabel)node.Tag;

                // A label still in use gets its own warning (S802, caption S800) and is followed
                // by a full reload. An unused label only loses its node.
                if (FibuSyncConfiguration.Instance.ItemLabelPool.IsItemLabelInUse(deletedItemLabel))
                {
                    DialogResult result = MessageBox.Show(this, Resource.GetString("S802"), Resource.GetString("S800"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // The label is removed from the pool, and the whole tree is rebuilt
                        // afterwards.
                        FibuSyncConfiguration.Instance.ItemLabelPool.Remove(deletedItemLabel);
                        this.LoadData();
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show(this, Resource.GetString("S801"), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        FibuSyncConfiguration.Instance.ItemLabelPool.Remove(deletedItemLabel);
                        // For an unused label, only its node is removed from the tree.
                        node.Remove();
                    }
                }
            }
        }

        /**
         * ItemLabel selected
         */
        private void itemLabelSelection_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            // This only acts when the selected node holds a booking rule. Other nodes ignore the
            // click.
            if (node.Tag != null && node.Tag is BookingRule)
            {
                BookingRule selectedRule = (BookingRule)node.Tag;
                // The menu item's Checked state decides the outcome. Checked assigns the label
                // stored in the item's Tag, and unchecked clears the rule's label to null.
                if (((ToolStripMenuItem)sender).Checked)
                {
                    selectedRule.ItemLabel = (ItemLabel)((ToolStripMenuItem)sender).Tag;
                }
                else
                {
                    selectedRule.ItemLabel = null;
                }

                // Only the node is refreshed through SetItemLabel. The tree is not reloaded.
                this.SetItemLabel(selectedRule, node);
            }
        }
        #endregion
    }
}
