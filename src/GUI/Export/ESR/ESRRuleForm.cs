/*
 * Runs a wizard that creates or edits one ESR booking rule. The constructor gets the rule and a
 * mode, and in edit mode it drops the start page. Load then fills the booking type list, the flat
 * branch tree and the settings controls from the rule. Each page's ShowFromNext handler and
 * control events recompute esrRuleWizard.NextEnabled. The detail page rebuilds its grid from the
 * checked branches, and the last page previews a throwaway copy built by SaveBookingRuleToObject.
 * Only CloseFromNext on that page writes the controls back into the rule passed in, which the form
 * shares with its caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using FIBUExport.Resources;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUGUI.CustomControls;
using FIBUExport.Configuration.AccountFolder;
using System.Text;
using FIBUExport.Configuration.ItemLabelFolder;
using FIBUGUI.Properties;
using FIBUGUI.GUI.Configuration.ItemLabelManagement;
using Janus.Windows.GridEX;
using FIBUGUI.GUI.Configuration;

namespace FIBUGUI.GUI.Export.ESR
{
	/// <summary>
	/// Edits the ESRBookingRule handed to the constructor in place. Previews and validation work on
	/// copies or on control state, so the caller's object changes only when the last page is left
	/// with Next.
	/// </summary>
	public class ESRRuleForm : Form 
	{
		#region Private Properties

		/// <summary>
		/// The rule being edited. It is read while loading and written only by
		/// page6End_CloseFromNext, so cancelling leaves it as it was, apart from the description
		/// reset done in new-rule mode.
		/// </summary>
		private ESRBookingRule bookingRule;
		/// <summary>
		/// True shows the start page and clears the rule description. False removes the start page
		/// and opens directly on the settings page.
		/// </summary>
		private bool isNewRuleMode;
		/// <summary>
		/// Created in LoadData and reused for every click on the help icon, where it is shown
		/// non-modally with this form as owner.
		/// </summary>
		private BookingTextHelpForm bookingTextHelpForm;
		/// <summary>
		/// Label chosen in the item label menu on the last page, or null when none is chosen. Save
		/// copies it into the rule.
		/// </summary>
		private ItemLabel itemLabel;
		
		#endregion

		#region Custom controls

		/// <summary>
		/// Borderless editors placed inside the grid's Konto and VAT cells by
		/// gridEX_InitCustomEdit. They are created in Load, and their entered events both go to
		/// OnValueEntered.
		/// </summary>
		private AccountControl inTableAccountCtrl;
		private VATCodeControl inTableVATCodeCtrl;
		/// <summary>
		/// Row that last received a custom editor. It stays null until the first Konto or VAT edit,
		/// and OnValueEntered does nothing while it is null.
		/// </summary>
		GridEXRow rowInEditMode;

		#endregion

		#region Constructor

		/// <summary>
		/// Pages are in the order start, settings, branches, detail rules, end, so index 0 is the
		/// start page.
		/// </summary>
		public ESRRuleForm(ESRBookingRule bookingRule, bool isNewRule)
		{
			InitializeComponent();

			this.bookingRule = bookingRule;
			this.isNewRuleMode = isNewRule;

			if (!isNewRuleMode)
			{
				// In edit mode the settings page is the first one shown, so its validation is run
				// here directly. The name box is still empty at this point; the TextChanged
				// handlers run the check again once LoadData fills the controls.
				esrRuleWizard.Pages.RemoveAt(0);
                this.page2Settings_ShowFromNext(null, null);
				this.Text = Resource.GetString("S582");
			}
			else
			{
				this.Text = Resource.GetString("S578");

				// Init new rule with empty description.
				bookingRule.Description = "";

				// The start page has nothing to validate, so Next is enabled for it.
				esrRuleWizard.NextEnabled = true;
			}
		}

		#endregion

		#region Private Event Handler

		/// <summary>
		/// Order matters here: LoadData marks nodes as checked, so the tree must be filled first.
		/// The in-grid editors must exist before any grid cell is edited.
		/// </summary>
		private void ESRRuleForm_Load(object sender, EventArgs e)
		{
			inTableAccountCtrl = new AccountControl(BorderStyle.None);
			inTableAccountCtrl.OnAccountEntered += new EventHandler(OnValueEntered);
			inTableVATCodeCtrl = new VATCodeControl(BorderStyle.None);
			inTableVATCodeCtrl.OnVATCodeEntered += new EventHandler(OnValueEntered);

			this.LoadBookingTypeComboBox(bookingRule.DCFlag);
			this.LoadBranchesTreeView();
			this.LoadData();
			if (isNewRuleMode)
			{
				// Filling the controls fires TextChanged into validatePage2, which can clear
				// NextEnabled, but the start page that opens first must allow Next.
				esrRuleWizard.NextEnabled = true;
			}
		}

		/// <summary>
		/// Adds every DCFlagType value, with its name as the text and the enum value as the item
		/// value. It selects the entry matching the rule's flag by setting Text, and
		/// SaveBookingRuleToObject later reads SelectedValue.
		/// </summary>
		private void LoadBookingTypeComboBox(DCFlagType dcFlagType)
		{
			bookingTypeComboBox.Items.Clear();

			foreach (DCFlagType type in System.Enum.GetValues(typeof(DCFlagType)))
			{
				bookingTypeComboBox.Items.Add(type.ToString(), type);
				if (type == dcFlagType)
				{
					bookingTypeComboBox.Text = type.ToString();
				}
			}
		}

		/// <summary>
		/// Builds one top-level node per branch across all centrals, with no central level. Each
		/// Tag holds the CPBranch object itself, which later code compares by reference.
		/// </summary>
		private void LoadBranchesTreeView()
		{
			branchesTreeView.Nodes.Clear();

			foreach (CPCentral cpCentral in FibuSyncConfiguration.Instance.OrganizationStructure.getCPCentrals())
			{
				foreach (CPBranch cpBranch in cpCentral.getCPBranches())
				{
					TreeNode branchNode = new TreeNode(cpBranch.Description);
					branchNode.Tag = cpBranch;

					branchesTreeView.Nodes.Add(branchNode);
				}
			}
		}

		private void LoadData()
		{
			bookingTextHelpForm = new BookingTextHelpForm(BookingTextHelpForm.HelpText.ESR);
            
            // Caps the grid's booking text column at the configured booking text length.
            gridEX.CurrentTable.Columns["Buchungstext"].MaxLength = FibuSyncConfiguration.Instance.Settings.BookingTextLimit;
            
            this.bookingRuleNameTextBox.Text = this.bookingRule.Description;

			if (null != bookingRule.VoucherNumber)
			{
				// Controls keep the selected object in Tag and show only its name or number. Save
				// reads the Tag, not the text.
				this.voucherNumberTextBox.Tag = bookingRule.VoucherNumber;
				this.voucherNumberTextBox.Text = bookingRule.VoucherNumber.Name;
			}
			
			this.inverseAmountCheckBox.Checked = bookingRule.InverseAmount;
			this.itemLabel = bookingRule.ItemLabel;

			if (bookingRule.Element1 != null)
			{
				this.debitElement1TextBox.Tag = bookingRule.Element1;
				this.debitElement1TextBox.Text = bookingRule.Element1.AccountNo;				
			}

			// VATCode is read only when VATRequired is set. Otherwise the VAT control's Tag stays
			// null, which later makes per-branch VAT codes visible and used.
			if (bookingRule.VATRequired)
			{
                this.debitVATTextBox.Tag = bookingRule.VATCode;
				this.debitVATTextBox.Text = bookingRule.VATCode.Code;
			}
			
			this.debitElement2TextBox.Text = bookingRule.Element2;
			this.debitElement3TextBox.Text = bookingRule.Element3;
			this.debitElement4TextBox.Text = bookingRule.Element4;
            this.debitElement5TextBox.Text = bookingRule.Element5;

            // Check branches in tree
			foreach (CPBranch cpBranch in bookingRule.CPBranches)
			{
				foreach (TreeNode branchNode in branchesTreeView.Nodes)
				{
					// Tag and cpBranch compare as objects, so a node is checked only when the rule
					// holds the same CPBranch instance that the organization structure returned.
					if (branchNode.Tag == cpBranch)
					{
						branchNode.Checked = true;
					}
				}
			}

            // Check if all branches are checked
			bool allBranchesChecked = true;
			foreach (TreeNode branchNode in branchesTreeView.Nodes)
			{
				if (!branchNode.Checked)
				{
					allBranchesChecked = false;
					break;
				}
			}
			// This is set last because its CheckedChanged handler rewrites every node. When it is
			// true, it only re-checks nodes that are already checked.
			selectAllBranchesCheckBox.Checked = allBranchesChecked;
		}

		/// <summary>
		/// Clears and rebuilds the grid each time the detail page is shown from Next, with one row
		/// per checked branch. Values come from the rule's stored detail rule for that branch if it
		/// has one, otherwise from the configured default booking text and empty strings. Edits
		/// made earlier in the grid are not carried over.
		/// </summary>
		private void LoadDetailRuleGridEX()
		{
			gridEX.SuspendLayout();

			detailRuleTable.Rows.Clear();

			foreach (TreeNode branchNode in branchesTreeView.Nodes)
			{
				if (branchNode.Checked)
				{
					CPBranch cpBranch = (CPBranch) branchNode.Tag;
                    string accountNo = string.Empty;
                    string costCenter = string.Empty;
                    string element3 = string.Empty;
                    string element4 = string.Empty;
                    string element5 = string.Empty;
					string bookingText = FibuSyncConfiguration.Instance.Settings.BookingTextDefaultESR;
                    string vatCode = string.Empty;


					if (bookingRule.containsDetailRule(cpBranch))
					{
						bookingText = bookingRule.getDetailRule(cpBranch).BookingText;
						// A stored detail rule is expected to have a non-null Element1.
						accountNo = bookingRule.getDetailRule(cpBranch).Element1.AccountNo;
						costCenter = bookingRule.getDetailRule(cpBranch).Element2;
						element3 = bookingRule.getDetailRule(cpBranch).Element3;
						element4 = bookingRule.getDetailRule(cpBranch).Element4;
                        element5 = bookingRule.getDetailRule(cpBranch).Element5;
                        vatCode = bookingRule.getDetailRule(cpBranch).VATRequired ? bookingRule.getDetailRule(cpBranch).VATCode.Code : string.Empty;
					}

					// Values must follow the column order of detailRuleTable: Filiale,
					// Buchungstext, Konto, locationId, Kostenstelle, Department, Element3,
					// Element5, VAT. That is why element4 goes before element3: it fills the
					// Department column.
					object[] row ={cpBranch.Description, bookingText, accountNo, cpBranch.LocationId, costCenter, element4, element3, element5, vatCode};

					detailRuleTable.Rows.Add(row);
				}
			}

			gridEX.Refetch();
			gridEX.ResumeLayout();
		}

		private void page2Settings_ShowFromNext(object sender, EventArgs e)
		{
			validatePage2(null, null);
		}

		/// <summary>
		/// DEBIT and CREDIT each get their own title text. Any other flag value leaves the title
		/// unchanged.
		/// </summary>
		private void bookingTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((DCFlagType) bookingTypeComboBox.SelectedValue) == DCFlagType.DEBIT)
			{
				labelDebitTitle.Text = Resource.GetString("S256");
			}
			else if (((DCFlagType) bookingTypeComboBox.SelectedValue) == DCFlagType.CREDIT)
			{
				labelDebitTitle.Text = Resource.GetString("S257");
			}

			this.validatePage2(sender, e);
		}

		/// <summary>
		/// Handler for TextChanged of the name, voucher, VAT and account controls. The name must be
		/// non-blank, and when it differs from the stored description, ignoring case and outer
		/// spaces, it must be unique. For example, stored "Rent" and typed " rent " counts as
		/// unchanged and skips the uniqueness check. The voucher control must also validate.
		/// </summary>
		private void validatePage2(object sender, EventArgs e)
		{
			bool allowNext = true;

			if (bookingRuleNameTextBox.Text.Trim().Length < 1)
			{
				allowNext = false;
				bookingRuleNameTextBox.BackColor = Color.MistyRose;
			}
			else
			{
				// The stored description must not be null here, because ToUpper is called on it.
				if (bookingRule.Description.ToUpper().Trim() != bookingRuleNameTextBox.Text.ToUpper().Trim())
				{
					if (FibuSyncConfiguration.Instance.ESRBookingStructure.IsBookingRuleNameUnique(bookingRuleNameTextBox.Text.Trim()))
					{
						bookingRuleNameTextBox.BackColor = SystemColors.Window;
					}
					else
					{
						allowNext = false;
						bookingRuleNameTextBox.BackColor = Color.MistyRose;
					}
				}
				else
				{
					bookingRuleNameTextBox.BackColor = SystemColors.Window;
				}
			}
			
			if (!this.voucherNumberTextBox.Validate())
			{
				allowNext = false;
			}
			
			esrRuleWizard.NextEnabled = allowNext;
		}

        /// <summary>
        /// Next on the branches page needs at least one checked branch.
        /// </summary>
        private void page3Branches_ShowFromNext(object sender, EventArgs e)
        {
            this.validatePage3();
        }

		private void branchesTreeView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			this.validatePage3();
		}

		private void selectAllBranchesCheckBox_CheckedChanged(Object sender, EventArgs e)
	    {
			if (selectAllBranchesCheckBox.Checked)
			{
                foreach (TreeNode branchNode in branchesTreeView.Nodes)
                {
                    // Every node change fires AfterCheck, which runs validatePage3 once per node.
                    // The call after the loop covers an empty tree.
                    branchNode.Checked = true;
                }
			}
			else
            {
                foreach (TreeNode branchNode in branchesTreeView.Nodes)
                {
                    branchNode.Checked = false;
                }
            }
            this.validatePage3();
        }

        private void validatePage3()
        {
            bool allowNext = false;
            foreach (TreeNode branchNode in branchesTreeView.Nodes)
            {
                if (branchNode.Checked)
                {
                    allowNext = true;
                    break;
                }
            }
            esrRuleWizard.NextEnabled = allowNext;
        }
        
        /// <summary>
        /// The grid is rebuilt before validation so that the check sees the current rows. A
        /// rule-level VAT code hides the per-branch VAT column because save then ignores per-branch
        /// codes.
        /// </summary>
        private void page5DetailRules_ShowFromNext(object sender, EventArgs e)
		{
			this.LoadDetailRuleGridEX();
			validatePage4();

			if (debitVATTextBox.Tag != null)
			{
				gridEX.CurrentTable.Columns["VAT"].Visible = false;
			}
			else
			{
				gridEX.CurrentTable.Columns["VAT"].Visible = true;
			}
		}

		private void gridEX_CellEdited(object sender, ColumnActionEventArgs e)
		{
			validatePage4();
		}

		private void helpPictureBox_Click(object sender, EventArgs e)
		{
			if (!bookingTextHelpForm.Visible)
			{
				bookingTextHelpForm.Show(this);
			}

			bookingTextHelpForm.BringToFront();
		}

		/// <summary>
		/// Every row's Konto must resolve to an existing account, and a non-blank VAT cell must
		/// resolve to an existing VAT code. The loop stops at the first failure, and an empty grid
		/// allows Next.
		/// </summary>
		private void validatePage4()
		{
			bool allowNext = true;

			foreach (GridEXRow row in gridEX.GetRows())
			{
				if (FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(row.Cells["Konto"].Value.ToString()) == null)
				{
					allowNext = false;
					break;
				}

				string VATCode = row.Cells["VAT"].Value.ToString().Trim();
				if (VATCode.Length > 0)
				{
					if (FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(VATCode) == null)
					{
						allowNext = false;
						break;
					}
				}
			}

			esrRuleWizard.NextEnabled = allowNext;
		}

		/// <summary>
		/// The preview is built on a new ESRBookingRule, so the edited rule is not touched before
		/// finishing. The label menu is rebuilt each time with the current selection.
		/// </summary>
		private void page6End_ShowFromNext(object sender, EventArgs e)
		{
			htmlOverview.showHTML(this.SaveBookingRuleToObject(new ESRBookingRule()).GetHTMLOverview());
			LoadItemLabelContextMenuStrip();
		}

		/// <summary>
		/// Copies the state of every page into the target rule and returns it. Page 6 previews call
		/// it on fresh objects, and the final save calls it on bookingRule.
		/// </summary>
		private ESRBookingRule SaveBookingRuleToObject(ESRBookingRule esrBookingRule)
		{
			// Settings
			esrBookingRule.Description = bookingRuleNameTextBox.Text.Trim();
			esrBookingRule.DCFlag = (DCFlagType) bookingTypeComboBox.SelectedValue;
            
            // With no voucher chosen, the target keeps whatever voucher it already had, for
            // example one copied by the ESRBookingRule(bookingRule) constructor.
            if (null != voucherNumberTextBox.Tag)
            {
                esrBookingRule.VoucherNumber = (FIBUExport.Configuration.VoucherNumberFolder.VoucherNumber) voucherNumberTextBox.Tag;
            }

            // A null Tag clears the rule-level VAT code.
            esrBookingRule.VATCode = (VATCode) debitVATTextBox.Tag;
			esrBookingRule.InverseAmount = inverseAmountCheckBox.Checked;
			esrBookingRule.ItemLabel = itemLabel;
			esrBookingRule.Element1 = (Account) debitElement1TextBox.Tag;
			esrBookingRule.Element2 = debitElement2TextBox.Text.Trim();
			esrBookingRule.Element3 = debitElement3TextBox.Text.Trim();
			esrBookingRule.Element4 = debitElement4TextBox.Text.Trim();
			esrBookingRule.Element5 = debitElement5TextBox.Text.Trim();

			// Branches
			esrBookingRule.clearBranches();
			// Branch membership is replaced by exactly the checked nodes.
			foreach (TreeNode branchNode in branchesTreeView.Nodes)
			{
				if (branchNode.Checked)
				{
					esrBookingRule.addBranch((CPBranch) branchNode.Tag);
				}
			}

			// DetailRules
			esrBookingRule.DetailRules.Clear();
			// Detail rules are rebuilt with one per grid row. The branch is found again by the
			// hidden locationId cell, and any cell that does not hold a string, such as DBNull,
			// becomes "".
			foreach (GridEXRow row in gridEX.GetRows())
			{
				ESRDetailRule detailRule = new ESRDetailRule(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultESR);
				detailRule.CPBranch = FibuSyncConfiguration.Instance.OrganizationStructure.getCPBranch(row.Cells["locationId"].Value as string);
				detailRule.BookingText = row.Cells["Buchungstext"].Value is string ? ((string)row.Cells["Buchungstext"].Value) : "";
				detailRule.Element1 = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(row.Cells["Konto"].Value as string);
				detailRule.Element2 = row.Cells["Kostenstelle"].Value is string ? ((string)row.Cells["Kostenstelle"].Value) : "";
				detailRule.Element3 = row.Cells["Element3"].Value is string ? ((string)row.Cells["Element3"].Value) : "";
				detailRule.Element4 = row.Cells["Department"].Value is string ? ((string)row.Cells["Department"].Value) : "";
				detailRule.Element5 = row.Cells["Element5"].Value is string ? ((string)row.Cells["Element5"].Value) : "";
				// A rule-level VAT code overrides any per-branch value, which is cleared.
				if (debitVATTextBox.Tag != null)
				{
					detailRule.VATCode = null;
				}
				else
				{
					detailRule.VATCode = row.Cells["VAT"].Text.Trim().Length > 0 ? FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(row.Cells["VAT"].Value.ToString()) : null;
				}

				esrBookingRule.addDetailRule(detailRule);
			}

			return esrBookingRule;
		}

		/// <summary>
		/// This is the only place where the caller's rule is written.
		/// </summary>
		private void page6End_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
		{
			SaveBookingRuleToObject(bookingRule);
		}

		/// <summary>
		/// The menu holds an add entry, a separator, and then one checkable, colour-coded entry per
		/// pool label. The entry equal to the current label is checked.
		/// </summary>
		private void LoadItemLabelContextMenuStrip()
		{
			itemLabelContextMenuStrip.Items.Clear();

			ToolStripMenuItem editMenuStripItem = new ToolStripMenuItem();
			editMenuStripItem.Text = Resource.GetString("S798");
			editMenuStripItem.Image = Resources.add2;
			editMenuStripItem.Click += new EventHandler(ItemLabelAddToolStripItem_Click);
			itemLabelContextMenuStrip.Items.Add(editMenuStripItem);
			itemLabelContextMenuStrip.Items.Add(new ToolStripSeparator());

			foreach (ItemLabel itemLabel in FibuSyncConfiguration.Instance.ItemLabelPool.ItemLabels)
			{
				ToolStripMenuItem itemLabelMenuStripItem = new ToolStripMenuItem();
				itemLabelMenuStripItem.Text = itemLabel.Name;
				itemLabelMenuStripItem.Tag = itemLabel;
				itemLabelMenuStripItem.CheckOnClick = true;
				itemLabelMenuStripItem.Checked = itemLabel.Equals(this.itemLabel) ? true : false;
				itemLabelMenuStripItem.BackColor = itemLabel.ItemLabelColor;
				itemLabelMenuStripItem.ForeColor = itemLabel.InvertFontColor ? Color.White : Color.Black;
				itemLabelMenuStripItem.Click += new EventHandler(ItemLabelContextMenuStrip_Click);
				itemLabelContextMenuStrip.Items.Add(itemLabelMenuStripItem);
			}
		}

		/// <summary>
		/// CheckOnClick has already toggled the clicked entry. Its new state is saved, every label
		/// is unchecked, and that state is restored, so at most one label is checked. Unchecking
		/// sets the label to null.
		/// </summary>
		private void ItemLabelContextMenuStrip_Click(object sender, EventArgs e)
		{
			bool selectedState = ((ToolStripMenuItem)sender).Checked;

			ItemLabelUncheckAll();

			((ToolStripMenuItem)sender).Checked = selectedState;
			this.itemLabel = selectedState ? (ItemLabel)((ToolStripMenuItem)sender).Tag : null;

			// The preview is redrawn from a copy made from bookingRule, with the last row marked.
			htmlOverview.showHTML(SaveBookingRuleToObject(new ESRBookingRule(bookingRule)).GetHTMLOverview(), "", CSSStyle.MarkLastRow);
		}

		/// <summary>
		/// Only a label confirmed with OK is filled, added to the shared pool and made the current
		/// selection. The menu is then rebuilt so the new entry appears checked.
		/// </summary>
		private void ItemLabelAddToolStripItem_Click(object sender, EventArgs e)
		{
			ItemLabel itemLabel = new ItemLabel();
			ItemLabelAddForm itemLabelAddForm = new ItemLabelAddForm(itemLabel);

			if (itemLabelAddForm.ShowDialog() == DialogResult.OK)
			{
				itemLabel.Name = itemLabelAddForm.ItemLabelName;
				itemLabel.Description = itemLabelAddForm.Description;
				itemLabel.ItemLabelColor = itemLabelAddForm.ItemLabelColor;
				itemLabel.InvertFontColor = itemLabelAddForm.InvertFontColor;

				FibuSyncConfiguration.Instance.ItemLabelPool.Add(itemLabel);
				this.itemLabel = itemLabel;

				this.LoadItemLabelContextMenuStrip();
				htmlOverview.showHTML(SaveBookingRuleToObject(new ESRBookingRule(bookingRule)).GetHTMLOverview(), "", CSSStyle.MarkLastRow);
			}
		}

		private void ItemLabelUncheckAll()
		{
			// Only entries whose Tag is an ItemLabel are touched, so the add entry and the
			// separator are skipped.
			foreach (ToolStripItem toolStripItem in itemLabelContextMenuStrip.Items)
			{
				if (toolStripItem is ToolStripMenuItem && toolStripItem.Tag is ItemLabel)
				{
					((ToolStripMenuItem)toolStripItem).Checked = false;
				}
			}
		}

		#endregion

		#region GridEX events

		/// <summary>
		/// Event handler that fires when value has been entered with add on control.
		/// </summary>
		private void OnValueEntered(Object source, EventArgs e)
		{
			// Values from the in-grid editors do not raise CellEdited by themselves, so page 4 is
			// revalidated here.
			if (rowInEditMode != null)
			{
				int column = rowInEditMode.GridEX.Col;
				rowInEditMode.GridEX.Col = 0; // change col due to refresh formatting
				rowInEditMode.GridEX.Col = column;
				validatePage4();
			}
		}
		/// <summary>
		/// Event handler for init of add on control.
		/// </summary>
		private void gridEX_InitCustomEdit(object sender, InitCustomEditEventArgs e)
		{
			// Only the Konto and VAT columns get custom editors. Other columns return before Next
			// is disabled.
			if (e.Column == gridEX.CurrentTable.Columns["Konto"])
			{
				e.EditControl = inTableAccountCtrl;
			}
			else if (e.Column == gridEX.CurrentTable.Columns["VAT"])
			{
				e.EditControl = inTableVATCodeCtrl;
            }
            else
            {
                return;
            }
            ControlHelper.CustomEditInitEvent(e);
            // Stored so that OnValueEntered can reach the grid of the row being edited.
            rowInEditMode = e.Row;

            // Next stays off while a custom editor is open. It is turned on again by validatePage4
            // once a value is entered or the cell edit ends.
            esrRuleWizard.NextEnabled = false;
		}
		/// <summary>
		/// Fires when editing on row is finished
		/// </summary>
		private void gridEX_EndCustomEdit(object sender, EndCustomEditEventArgs e)
		{
			ControlHelper.CustomEditEndEvent(e);
		}

		#endregion

        #region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private Gui.Wizard.Wizard esrRuleWizard;
		private Gui.Wizard.WizardPage page1Start;
		private Gui.Wizard.WizardPage page2Settings;
		private Gui.Wizard.InfoPage infoPage1;
		private Gui.Wizard.WizardPage page3Branches;
		private Gui.Wizard.WizardPage page5DetailRules;
		private Gui.Wizard.WizardPage page6End;
		private FIBUGUI.CustomControls.AppPanel panelHeaderPage2;
		private System.Windows.Forms.Label labelDescriptionPage2;
		private System.Windows.Forms.Label labelTitlePage2;
		private System.Windows.Forms.TextBox bookingRuleNameTextBox;
		private System.Windows.Forms.Label bookingRuleNameLabel;
		private System.Windows.Forms.Label bookingTypeLabel;
		private Janus.Windows.EditControls.UIComboBox bookingTypeComboBox;
		private System.Windows.Forms.Label voucherNumberLabel;
		private System.Windows.Forms.CheckBox inverseAmountCheckBox;
		private System.Windows.Forms.Label inverseAmountLabel;
		private System.Windows.Forms.Label labelDebitTitle;
		private System.Windows.Forms.Label debitVATLabel;
		private System.Windows.Forms.TextBox debitElement4TextBox;
		private System.Windows.Forms.Label element4DebitLabel;
		private System.Windows.Forms.TextBox debitElement5TextBox;
		private System.Windows.Forms.Label element5DebitLabel;
		private System.Windows.Forms.TextBox debitElement3TextBox;
		private System.Windows.Forms.Label element3DebitLabel;
		private System.Windows.Forms.TextBox debitElement2TextBox;
		private System.Windows.Forms.Label element2DebitLabel;
		private System.Windows.Forms.Label element1DebitLabel;
		private System.Windows.Forms.GroupBox debitAccountGroupBox;
		private FIBUGUI.CustomControls.AppPanel panelHeaderPage3;
		private System.Windows.Forms.Label labelDescriptionPage3;
		private System.Windows.Forms.Label labelTitlePage3;
		private System.Windows.Forms.CheckBox selectAllBranchesCheckBox;
		private System.Windows.Forms.TreeView branchesTreeView;
		private FIBUGUI.CustomControls.AppPanel panelHeaderPage4;
		private System.Windows.Forms.Label labelDescriptionPage4;
		private System.Windows.Forms.Label labelTitlePage4;
		private FIBUGUI.CustomControls.AppPanel panelHeaderPage5;
		private System.Windows.Forms.Label labelDescriptionPage5;
		private System.Windows.Forms.Label labelTitlePage5;
		private HTMLBoxControl htmlOverview;
		private System.Data.DataSet dataSet;
		private System.Data.DataTable detailRuleTable;
		private System.Data.DataColumn branchColumn;
		private System.Data.DataColumn bookingTextColumn;
		private System.Data.DataColumn accountColumn;
		private System.Data.DataColumn locationIdColumn;
		private System.Data.DataColumn costCenterColumn;
		private System.Data.DataColumn departmentColumn;
		private System.Data.DataColumn element3Column;
		private System.Data.DataColumn element5Column;
		private System.Data.DataTable accountsTable;
		private System.Data.DataColumn accountIdColumn;
		private System.Data.DataColumn accountNoColumn;
		private System.Data.DataColumn accountDescriptionColumn;
		private System.Windows.Forms.PictureBox helpPictureBox;
		private Janus.Windows.GridEX.GridEX gridEX;
		private System.Data.DataTable vatCodesTable;
		private System.Data.DataColumn guidColumn;
		private System.Data.DataColumn vatCodeColumn;
		private System.Data.DataColumn descriptionColumn;
		private System.Data.DataColumn rateColumn;
		private System.Data.DataColumn vatColumn;
		private System.Windows.Forms.Label lblPageTitle;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.ContextMenuStrip itemLabelContextMenuStrip;
		private FIBUGUI.CustomControls.AccountControl debitElement1TextBox;
		private FIBUGUI.CustomControls.VATCodeControl debitVATTextBox;
		private FIBUGUI.CustomControls.VoucherNumberControl voucherNumberTextBox;
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESRRuleForm));
			Janus.Windows.GridEX.GridEXLayout consolidatedBookingTable_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			this.esrRuleWizard = new Gui.Wizard.Wizard();
			this.page5DetailRules = new Gui.Wizard.WizardPage();
			this.helpPictureBox = new System.Windows.Forms.PictureBox();
			this.gridEX = new Janus.Windows.GridEX.GridEX();
			this.dataSet = new System.Data.DataSet();
			this.detailRuleTable = new System.Data.DataTable();
			this.branchColumn = new System.Data.DataColumn();
			this.bookingTextColumn = new System.Data.DataColumn();
			this.accountColumn = new System.Data.DataColumn();
			this.locationIdColumn = new System.Data.DataColumn();
			this.costCenterColumn = new System.Data.DataColumn();
			this.departmentColumn = new System.Data.DataColumn();
			this.element3Column = new System.Data.DataColumn();
			this.element5Column = new System.Data.DataColumn();
			this.vatColumn = new System.Data.DataColumn();
			this.accountsTable = new System.Data.DataTable();
			this.accountIdColumn = new System.Data.DataColumn();
			this.accountNoColumn = new System.Data.DataColumn();
			this.accountDescriptionColumn = new System.Data.DataColumn();
			this.vatCodesTable = new System.Data.DataTable();
			this.guidColumn = new System.Data.DataColumn();
			this.vatCodeColumn = new System.Data.DataColumn();
			this.descriptionColumn = new System.Data.DataColumn();
			this.rateColumn = new System.Data.DataColumn();
			this.panelHeaderPage4 = new FIBUGUI.CustomControls.AppPanel();
			this.labelDescriptionPage4 = new System.Windows.Forms.Label();
			this.labelTitlePage4 = new System.Windows.Forms.Label();
			this.page3Branches = new Gui.Wizard.WizardPage();
			this.branchesTreeView = new System.Windows.Forms.TreeView();
			this.selectAllBranchesCheckBox = new System.Windows.Forms.CheckBox();
			this.panelHeaderPage3 = new FIBUGUI.CustomControls.AppPanel();
			this.labelDescriptionPage3 = new System.Windows.Forms.Label();
			this.labelTitlePage3 = new System.Windows.Forms.Label();
			this.page2Settings = new Gui.Wizard.WizardPage();
			this.voucherNumberTextBox = new FIBUGUI.CustomControls.VoucherNumberControl();
			this.debitAccountGroupBox = new System.Windows.Forms.GroupBox();
			this.debitVATTextBox = new FIBUGUI.CustomControls.VATCodeControl();
			this.debitElement1TextBox = new FIBUGUI.CustomControls.AccountControl();
			this.labelDebitTitle = new System.Windows.Forms.Label();
			this.debitVATLabel = new System.Windows.Forms.Label();
			this.element1DebitLabel = new System.Windows.Forms.Label();
			this.element2DebitLabel = new System.Windows.Forms.Label();
			this.debitElement2TextBox = new System.Windows.Forms.TextBox();
			this.debitElement4TextBox = new System.Windows.Forms.TextBox();
			this.element3DebitLabel = new System.Windows.Forms.Label();
			this.element4DebitLabel = new System.Windows.Forms.Label();
			this.debitElement3TextBox = new System.Windows.Forms.TextBox();
			this.debitElement5TextBox = new System.Windows.Forms.TextBox();
			this.element5DebitLabel = new System.Windows.Forms.Label();
			this.inverseAmountCheckBox = new System.Windows.Forms.CheckBox();
			this.inverseAmountLabel = new System.Windows.Forms.Label();
			this.voucherNumberLabel = new System.Windows.Forms.Label();
			this.bookingTypeComboBox = new Janus.Windows.EditControls.UIComboBox();
			this.bookingTypeLabel = new System.Windows.Forms.Label();
			this.bookingRuleNameTextBox = new System.Windows.Forms.TextBox();
			this.bookingRuleNameLabel = new System.Windows.Forms.Label();
			this.panelHeaderPage2 = new FIBUGUI.CustomControls.AppPanel();
			this.labelDescriptionPage2 = new System.Windows.Forms.Label();
			this.labelTitlePage2 = new System.Windows.Forms.Label();
			this.page1Start = new Gui.Wizard.WizardPage();
			this.infoPage1 = new Gui.Wizard.InfoPage();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblPageTitle = new System.Windows.Forms.Label();
			this.page6End = new Gui.Wizard.WizardPage();
			this.htmlOverview = new HTMLBoxControl();
			this.panelHeaderPage5 = new FIBUGUI.CustomControls.AppPanel();
			this.itemLabelContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.labelDescriptionPage5 = new System.Windows.Forms.Label();
			this.labelTitlePage5 = new System.Windows.Forms.Label();
			this.esrRuleWizard.SuspendLayout();
			this.page5DetailRules.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detailRuleTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accountsTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatCodesTable)).BeginInit();
			this.panelHeaderPage4.SuspendLayout();
			this.page3Branches.SuspendLayout();
			this.panelHeaderPage3.SuspendLayout();
			this.page2Settings.SuspendLayout();
			this.debitAccountGroupBox.SuspendLayout();
			this.panelHeaderPage2.SuspendLayout();
			this.page1Start.SuspendLayout();
			this.infoPage1.SuspendLayout();
			this.page6End.SuspendLayout();
			this.panelHeaderPage5.SuspendLayout();
			this.SuspendLayout();
			// 
			// esrRuleWizard
			// 
			this.esrRuleWizard.BackColor = System.Drawing.Color.Transparent;
			this.esrRuleWizard.Controls.Add(this.page5DetailRules);
			this.esrRuleWizard.Controls.Add(this.page3Branches);
			this.esrRuleWizard.Controls.Add(this.page2Settings);
			this.esrRuleWizard.Controls.Add(this.page1Start);
			this.esrRuleWizard.Controls.Add(this.page6End);
			resources.ApplyResources(this.esrRuleWizard, "esrRuleWizard");
			this.esrRuleWizard.Name = "esrRuleWizard";
			this.esrRuleWizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.page1Start,
            this.page2Settings,
            this.page3Branches,
            this.page5DetailRules,
            this.page6End});
			// 
			// page5DetailRules
			// 
			this.page5DetailRules.Controls.Add(this.helpPictureBox);
			this.page5DetailRules.Controls.Add(this.gridEX);
			this.page5DetailRules.Controls.Add(this.panelHeaderPage4);
			resources.ApplyResources(this.page5DetailRules, "page5DetailRules");
			this.page5DetailRules.IsFinishPage = false;
			this.page5DetailRules.Name = "page5DetailRules";
			this.page5DetailRules.ShowFromNext += new System.EventHandler(this.page5DetailRules_ShowFromNext);
			// 
			// helpPictureBox
			// 
			this.helpPictureBox.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.helpPictureBox, "helpPictureBox");
			this.helpPictureBox.Name = "helpPictureBox";
			this.helpPictureBox.TabStop = false;
			this.helpPictureBox.Click += new System.EventHandler(this.helpPictureBox_Click);
			// 
			// gridEX
			// 
			this.gridEX.AllowCardSizing = false;
			this.gridEX.AllowColumnDrag = false;
			resources.ApplyResources(this.gridEX, "gridEX");
			this.gridEX.ColumnAutoResize = true;
			this.gridEX.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.gridEX.DataMember = "DetailRules";
			this.gridEX.DataSource = this.dataSet;
			resources.ApplyResources(consolidatedBookingTable_Layout_0, "gridEX_DesignTimeLayout");
			this.gridEX.DesignTimeLayout = consolidatedBookingTable_Layout_0;
			this.gridEX.GroupByBoxVisible = false;
			this.gridEX.Name = "gridEX";
			this.gridEX.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEX_CellEdited);
			this.gridEX.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.gridEX_InitCustomEdit);
			this.gridEX.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.gridEX_EndCustomEdit);
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("de-CH");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.detailRuleTable,
            this.accountsTable,
            this.vatCodesTable});
			// 
			// detailRuleTable
			// 
			this.detailRuleTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.branchColumn,
            this.bookingTextColumn,
            this.accountColumn,
            this.locationIdColumn,
            this.costCenterColumn,
            this.departmentColumn,
            this.element3Column,
            this.element5Column,
            this.vatColumn});
			this.detailRuleTable.TableName = "DetailRules";
			// 
			// branchColumn
			// 
			this.branchColumn.ColumnName = "Filiale";
			// 
			// bookingTextColumn
			// 
			this.bookingTextColumn.ColumnName = "Buchungstext";
			// 
			// accountColumn
			// 
			this.accountColumn.ColumnName = "Konto";
			// 
			// locationIdColumn
			// 
			this.locationIdColumn.ColumnName = "locationId";
			// 
			// costCenterColumn
			// 
			this.costCenterColumn.ColumnName = "Kostenstelle";
			// 
			// departmentColumn
			// 
			this.departmentColumn.Caption = "Department";
			this.departmentColumn.ColumnName = "Department";
			this.departmentColumn.DefaultValue = "\"\"";
			// 
			// element3Column
			// 
			this.element3Column.Caption = "Element 3";
			this.element3Column.ColumnName = "Element3";
			// 
			// element5Column
			// 
			this.element5Column.Caption = "Element 5";
			this.element5Column.ColumnName = "Element5";
			// 
			// vatColumn
			// 
			this.vatColumn.Caption = "VAT";
			this.vatColumn.ColumnName = "VAT";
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
			// page3Branches
			// 
			this.page3Branches.Controls.Add(this.branchesTreeView);
			this.page3Branches.Controls.Add(this.selectAllBranchesCheckBox);
			this.page3Branches.Controls.Add(this.panelHeaderPage3);
			resources.ApplyResources(this.page3Branches, "page3Branches");
			this.page3Branches.IsFinishPage = false;
			this.page3Branches.Name = "page3Branches";
			this.page3Branches.ShowFromNext += new System.EventHandler(this.page3Branches_ShowFromNext);
			// 
			// branchesTreeView
			// 
			resources.ApplyResources(this.branchesTreeView, "branchesTreeView");
			this.branchesTreeView.CheckBoxes = true;
			this.branchesTreeView.Name = "branchesTreeView";
			this.branchesTreeView.ShowRootLines = false;
			this.branchesTreeView.TabStop = false;
			this.branchesTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.branchesTreeView_AfterCheck);
			// 
			// selectAllBranchesCheckBox
			// 
			resources.ApplyResources(this.selectAllBranchesCheckBox, "selectAllBranchesCheckBox");
			this.selectAllBranchesCheckBox.Name = "selectAllBranchesCheckBox";
			this.selectAllBranchesCheckBox.UseVisualStyleBackColor = true;
			this.selectAllBranchesCheckBox.CheckedChanged += new System.EventHandler(this.selectAllBranchesCheckBox_CheckedChanged);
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
			// page2Settings
			// 
			this.page2Settings.Controls.Add(this.voucherNumberTextBox);
			this.page2Settings.Controls.Add(this.debitAccountGroupBox);
			this.page2Settings.Controls.Add(this.inverseAmountCheckBox);
			this.page2Settings.Controls.Add(this.inverseAmountLabel);
			this.page2Settings.Controls.Add(this.voucherNumberLabel);
			this.page2Settings.Controls.Add(this.bookingTypeComboBox);
			this.page2Settings.Controls.Add(this.bookingTypeLabel);
			this.page2Settings.Controls.Add(this.bookingRuleNameTextBox);
			this.page2Settings.Controls.Add(this.bookingRuleNameLabel);
			this.page2Settings.Controls.Add(this.panelHeaderPage2);
			resources.ApplyResources(this.page2Settings, "page2Settings");
			this.page2Settings.IsFinishPage = false;
			this.page2Settings.Name = "page2Settings";
			this.page2Settings.ShowFromNext += new System.EventHandler(this.page2Settings_ShowFromNext);
			// 
			// voucherNumberTextBox
			// 
			this.voucherNumberTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.voucherNumberTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.voucherNumberTextBox.AutoValidationEnabled = true;
			this.voucherNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.voucherNumberTextBox, "voucherNumberTextBox");
			this.voucherNumberTextBox.Name = "voucherNumberTextBox";
			this.voucherNumberTextBox.TextChanged += new System.EventHandler(this.validatePage2);
			// 
			// debitAccountGroupBox
			// 
			resources.ApplyResources(this.debitAccountGroupBox, "debitAccountGroupBox");
			this.debitAccountGroupBox.Controls.Add(this.debitVATTextBox);
			this.debitAccountGroupBox.Controls.Add(this.debitElement1TextBox);
			this.debitAccountGroupBox.Controls.Add(this.labelDebitTitle);
			this.debitAccountGroupBox.Controls.Add(this.debitVATLabel);
			this.debitAccountGroupBox.Controls.Add(this.element1DebitLabel);
			this.debitAccountGroupBox.Controls.Add(this.element2DebitLabel);
			this.debitAccountGroupBox.Controls.Add(this.debitElement2TextBox);
			this.debitAccountGroupBox.Controls.Add(this.debitElement4TextBox);
			this.debitAccountGroupBox.Controls.Add(this.element3DebitLabel);
			this.debitAccountGroupBox.Controls.Add(this.element4DebitLabel);
			this.debitAccountGroupBox.Controls.Add(this.debitElement3TextBox);
			this.debitAccountGroupBox.Controls.Add(this.debitElement5TextBox);
			this.debitAccountGroupBox.Controls.Add(this.element5DebitLabel);
			this.debitAccountGroupBox.Name = "debitAccountGroupBox";
			this.debitAccountGroupBox.TabStop = false;
			// 
			// debitVATTextBox
			// 
			this.debitVATTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.debitVATTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.debitVATTextBox.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.debitVATTextBox, "debitVATTextBox");
			this.debitVATTextBox.Name = "debitVATTextBox";
			this.debitVATTextBox.TextChanged += new System.EventHandler(this.validatePage2);
			// 
			// debitElement1TextBox
			// 
			this.debitElement1TextBox.Account = null;
			this.debitElement1TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.debitElement1TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.debitElement1TextBox.AutoValidationEnabled = true;
			this.debitElement1TextBox.BackColor = System.Drawing.Color.MistyRose;
			this.debitElement1TextBox.Currency = "CHF";
			this.debitElement1TextBox.IsMandatory = true;
			resources.ApplyResources(this.debitElement1TextBox, "debitElement1TextBox");
			this.debitElement1TextBox.MultiCurrencies = false;
			this.debitElement1TextBox.Name = "debitElement1TextBox";
			this.debitElement1TextBox.TextChanged += new System.EventHandler(this.validatePage2);
			// 
			// labelDebitTitle
			// 
			resources.ApplyResources(this.labelDebitTitle, "labelDebitTitle");
			this.labelDebitTitle.Name = "labelDebitTitle";
			// 
			// debitVATLabel
			// 
			resources.ApplyResources(this.debitVATLabel, "debitVATLabel");
			this.debitVATLabel.Name = "debitVATLabel";
			// 
			// element1DebitLabel
			// 
			resources.ApplyResources(this.element1DebitLabel, "element1DebitLabel");
			this.element1DebitLabel.Name = "element1DebitLabel";
			// 
			// element2DebitLabel
			// 
			resources.ApplyResources(this.element2DebitLabel, "element2DebitLabel");
			this.element2DebitLabel.Name = "element2DebitLabel";
			// 
			// debitElement2TextBox
			// 
			this.debitElement2TextBox.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.debitElement2TextBox, "debitElement2TextBox");
			this.debitElement2TextBox.Name = "debitElement2TextBox";
			// 
			// debitElement4TextBox
			// 
			this.debitElement4TextBox.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.debitElement4TextBox, "debitElement4TextBox");
			this.debitElement4TextBox.Name = "debitElement4TextBox";
			// 
			// element3DebitLabel
			// 
			resources.ApplyResources(this.element3DebitLabel, "element3DebitLabel");
			this.element3DebitLabel.Name = "element3DebitLabel";
			// 
			// element4DebitLabel
			// 
			resources.ApplyResources(this.element4DebitLabel, "element4DebitLabel");
			this.element4DebitLabel.Name = "element4DebitLabel";
			// 
			// debitElement3TextBox
			// 
			this.debitElement3TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.debitElement3TextBox.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.debitElement3TextBox, "debitElement3TextBox");
			this.debitElement3TextBox.Name = "debitElement3TextBox";
			// 
			// debitElement5TextBox
			// 
			this.debitElement5TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.debitElement5TextBox.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.debitElement5TextBox, "debitElement5TextBox");
			this.debitElement5TextBox.Name = "debitElement5TextBox";
			// 
			// element5DebitLabel
			// 
			resources.ApplyResources(this.element5DebitLabel, "element5DebitLabel");
			this.element5DebitLabel.Name = "element5DebitLabel";
			// 
			// inverseAmountCheckBox
			// 
			resources.ApplyResources(this.inverseAmountCheckBox, "inverseAmountCheckBox");
			this.inverseAmountCheckBox.Name = "inverseAmountCheckBox";
			this.inverseAmountCheckBox.UseVisualStyleBackColor = true;
			// 
			// inverseAmountLabel
			// 
			resources.ApplyResources(this.inverseAmountLabel, "inverseAmountLabel");
			this.inverseAmountLabel.Name = "inverseAmountLabel";
			// 
			// voucherNumberLabel
			// 
			resources.ApplyResources(this.voucherNumberLabel, "voucherNumberLabel");
			this.voucherNumberLabel.Name = "voucherNumberLabel";
			// 
			// bookingTypeComboBox
			// 
			this.bookingTypeComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			resources.ApplyResources(this.bookingTypeComboBox, "bookingTypeComboBox");
			this.bookingTypeComboBox.Name = "bookingTypeComboBox";
			this.bookingTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.bookingTypeComboBox_SelectedIndexChanged);
			// 
			// bookingTypeLabel
			// 
			resources.ApplyResources(this.bookingTypeLabel, "bookingTypeLabel");
			this.bookingTypeLabel.Name = "bookingTypeLabel";
			// 
			// bookingRuleNameTextBox
			// 
			resources.ApplyResources(this.bookingRuleNameTextBox, "bookingRuleNameTextBox");
			this.bookingRuleNameTextBox.Name = "bookingRuleNameTextBox";
			this.bookingRuleNameTextBox.TextChanged += new System.EventHandler(this.validatePage2);
			// 
			// bookingRuleNameLabel
			// 
			resources.ApplyResources(this.bookingRuleNameLabel, "bookingRuleNameLabel");
			this.bookingRuleNameLabel.Name = "bookingRuleNameLabel";
			// 
			// panelHeaderPage2
			// 
			this.panelHeaderPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
			this.panelHeaderPage2.Controls.Add(this.labelDescriptionPage2);
			this.panelHeaderPage2.Controls.Add(this.labelTitlePage2);
			resources.ApplyResources(this.panelHeaderPage2, "panelHeaderPage2");
			this.panelHeaderPage2.ForeColor = System.Drawing.Color.White;
			this.panelHeaderPage2.Name = "panelHeaderPage2";
			// 
			// labelDescriptionPage2
			// 
			resources.ApplyResources(this.labelDescriptionPage2, "labelDescriptionPage2");
			this.labelDescriptionPage2.Name = "labelDescriptionPage2";
			// 
			// labelTitlePage2
			// 
			resources.ApplyResources(this.labelTitlePage2, "labelTitlePage2");
			this.labelTitlePage2.Name = "labelTitlePage2";
			// 
			// page1Start
			// 
			this.page1Start.Controls.Add(this.infoPage1);
			resources.ApplyResources(this.page1Start, "page1Start");
			this.page1Start.IsFinishPage = false;
			this.page1Start.Name = "page1Start";
			// 
			// infoPage1
			// 
			this.infoPage1.BackColor = System.Drawing.Color.White;
			this.infoPage1.Controls.Add(this.lblDescription);
			this.infoPage1.Controls.Add(this.lblPageTitle);
			resources.ApplyResources(this.infoPage1, "infoPage1");
			this.infoPage1.Image = ((System.Drawing.Image)(resources.GetObject("infoPage1.Image")));
			this.infoPage1.Name = "infoPage1";
			this.infoPage1.PageText = "";
			this.infoPage1.PageTitle = "";
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDescription.Name = "lblDescription";
			// 
			// lblPageTitle
			// 
			resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
			this.lblPageTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPageTitle.Name = "lblPageTitle";
			// 
			// page6End
			// 
			this.page6End.Controls.Add(this.htmlOverview);
			this.page6End.Controls.Add(this.panelHeaderPage5);
			resources.ApplyResources(this.page6End, "page6End");
			this.page6End.IsFinishPage = false;
			this.page6End.Name = "page6End";
			this.page6End.CloseFromNext += new Gui.Wizard.PageEventHandler(this.page6End_CloseFromNext);
			this.page6End.ShowFromNext += new System.EventHandler(this.page6End_ShowFromNext);
			// 
			// htmlOverview
			// 
			resources.ApplyResources(this.htmlOverview, "htmlOverview");
			this.htmlOverview.Name = "htmlOverview";
			// 
			// panelHeaderPage5
			// 
			this.panelHeaderPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
			this.panelHeaderPage5.ContextMenuStrip = this.itemLabelContextMenuStrip;
			this.panelHeaderPage5.Controls.Add(this.labelDescriptionPage5);
			this.panelHeaderPage5.Controls.Add(this.labelTitlePage5);
			resources.ApplyResources(this.panelHeaderPage5, "panelHeaderPage5");
			this.panelHeaderPage5.ForeColor = System.Drawing.Color.White;
			this.panelHeaderPage5.Name = "panelHeaderPage5";
			// 
			// itemLabelContextMenuStrip
			// 
			this.itemLabelContextMenuStrip.Name = "itemLabelContextMenuStrip";
			resources.ApplyResources(this.itemLabelContextMenuStrip, "itemLabelContextMenuStrip");
			// 
			// labelDescriptionPage5
			// 
			resources.ApplyResources(this.labelDescriptionPage5, "labelDescriptionPage5");
			this.labelDescriptionPage5.Name = "labelDescriptionPage5";
			// 
			// labelTitlePage5
			// 
			resources.ApplyResources(this.labelTitlePage5, "labelTitlePage5");
			this.labelTitlePage5.Name = "labelTitlePage5";
			// 
			// ESRRuleForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.esrRuleWizard);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ESRRuleForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ESRRuleForm_Load);
			this.esrRuleWizard.ResumeLayout(false);
			this.page5DetailRules.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detailRuleTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accountsTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatCodesTable)).EndInit();
			this.panelHeaderPage4.ResumeLayout(false);
			this.panelHeaderPage4.PerformLayout();
			this.page3Branches.ResumeLayout(false);
			this.page3Branches.PerformLayout();
			this.panelHeaderPage3.ResumeLayout(false);
			this.panelHeaderPage3.PerformLayout();
			this.page2Settings.ResumeLayout(false);
			this.page2Settings.PerformLayout();
			this.debitAccountGroupBox.ResumeLayout(false);
			this.debitAccountGroupBox.PerformLayout();
			this.panelHeaderPage2.ResumeLayout(false);
			this.panelHeaderPage2.PerformLayout();
			this.page1Start.ResumeLayout(false);
			this.infoPage1.ResumeLayout(false);
			this.page6End.ResumeLayout(false);
			this.panelHeaderPage5.ResumeLayout(false);
			this.panelHeaderPage5.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
