/*
 * Menu click handlers for the configuration form that manage connectors, pattern templates, Swift
 * child booking rules and currencies, and that open a few tool dialogs. Most handlers start from
 * the selected node of the tree view returned by GetSelectedTreeView and check the type of its Tag
 * before they act. They then show a modal editor or a Yes/No confirmation. Only on OK or Yes do
 * they change the shared FibuSyncConfiguration.Instance pools or structure. Afterwards they either
 * reload the tree with LoadData or add or remove the single affected node directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FIBUGUI.GUI.Misc;
using FIBUGUI.GUI.Configuration.ConnectivityManagement;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUGUI.GUI.Configuration.CurrencyManagement;
using FIBUExport.Configuration.CurrencyFolder;
using FIBUGUI.GUI.Configuration.TemplateManagement;
using FIBUExport.Configuration.TemplateFolder;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export.Swift;
using FIBUGUI.GUI.Export.Swift;
using FIBUGUI.GUI.Export.EFT;
using System.Collections.Generic;
using FIBUExport.Resources;
using Subsembly.EBICS;

namespace FIBUGUI.GUI.Configuration
{
	/// <summary>
	/// Summary description for ConfigurationForm.
	/// </summary>
	public partial class ConfigurationForm : System.Windows.Forms.Form
	{
        #region ConnectivitySettings

        /// <summary>
        /// Creates an empty Connector and opens it in the wizard with the flag set to false. Only
        /// on OK is the connector added to the shared ConnectorPool and passed to LoadData, so a
        /// cancelled wizard leaves the pool unchanged.
        /// </summary>
        private void connectorAddMenuItem_Click(object sender, System.EventArgs e)
        {
            Connector connector = new Connector();
            ConnectorWizardForm connectorWizzardForm = 
                new ConnectorWizardForm(connector, false);

            if (connectorWizzardForm.ShowDialog() == DialogResult.OK)
            {
                FibuSyncConfiguration.Instance.ConnectorPool.Add(connector);
                this.LoadData(connector);
            }
        }

        /// <summary>
        /// Nodes whose Tag is not a Connector are ignored. After a Yes, both the pool entry and the
        /// tree node are removed here, so the tree is not reloaded.
        /// </summary>
        private void connectorDeleteMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is Connector)
            {
                Connector connector = (Connector)node.Tag;

                // The connector name fills the placeholder in resource string S806, and S477 is
                // the caption. Template deletion reuses the same pair.
                if(MessageBox.Show(this, 
                    String.Format(Resource.GetString("S806"), connector.Name), 
                    Resource.GetString("S477"), 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    FibuSyncConfiguration.Instance.ConnectorPool.Remove(connector);
                    node.Remove();
                }
            }
        }

        /// <summary>
        /// Edits the selected connector object itself, with the flag set to true. On OK the
        /// parameterless LoadData rebuilds the tree so that it shows the edited values.
        /// </summary>
        private void connectorEditMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;
            
            if (node.Tag != null && node.Tag is Connector)
            {
                ConnectorWizardForm connectorWizzardForm = 
                    new ConnectorWizardForm((Connector)node.Tag, true);

                if (connectorWizzardForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
        }

        #endregion


        #region TemplateSettings

        /// <summary>
        /// Builds a new PatternTemplate and opens it in the template form with the flag set to
        /// false. On OK the new template is handed to LoadData.
        /// </summary>
        private void templateAddMenuItem_Click(object sender, System.EventArgs e)
        {
            PatternTemplate template = new PatternTemplate();
            PatternTemplateForm templateForm = 
                new PatternTemplateForm(template, false);

            if (templateForm.ShowDialog() == DialogResult.OK)
            {
                this.LoadData(template);
            }
        }

        /// <summary>
        /// On Yes, removes the template through RemovePatternTemplate and then drops its node,
        /// again without a full reload.
        /// </summary>
        private void templateDeleteMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is PatternTemplate)
            {
                PatternTemplate template = (PatternTemplate)node.Tag;

                if (MessageBox.Show(this, String.Format(Resource.GetString("S806"), template.Name),
                                     Resource.GetString("S477"),
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    FibuSyncConfiguration.Instance.TemplatePool.RemovePatternTemplate(template);
                    node.Remove();
                }
            }
        }

        /// <summary>
        /// Edits the selected template object itself, with the flag set to true, and reloads the
        /// whole tree on OK.
        /// </summary>
        private void templateEditMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is PatternTemplate)
            {
                PatternTemplateForm templateForm = 
                    new PatternTemplateForm((PatternTemplate)node.Tag, true);

                if (templateForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
        }
        
        #endregion


        #region ChildRuleSettings

        /// <summary>
        /// Adding a child is only possible when the selected node holds a parent SwiftBookingRule.
        /// The form receives both the parent and the fresh child, and on OK the new child is passed
        /// to LoadData.
        /// </summary>
        private void childruleAddMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is SwiftBookingRule)
            {
                SwiftBookingRule parentRule = (SwiftBookingRule)node.Tag;
                SwiftBookingRuleChild childRule = new SwiftBookingRuleChild();

                SwiftChildRuleForm childRuleForm = 
                    new SwiftChildRuleForm(parentRule, childRule);

                if (childRuleForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData(childRule);
                }
            }
        }

        /// <summary>
        /// Duplicates the selected child with the SwiftBookingRuleChild copy constructor, so the
        /// original stays untouched unless the copy is saved.
        /// </summary>
        private void childruleCopyMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is SwiftBookingRuleChild)
            {

                SwiftBookingRuleChild copyChildRule = 
                    new SwiftBookingRuleChild((SwiftBookingRuleChild)node.Tag);

                // The suffix marks the duplicate, so a child described as "Fees" is offered as
                // "Fees_Copy".
                copyChildRule.Description += "_Copy";
                // Unlike the add handler, the form gets only the copy and no parent rule.
                SwiftChildRuleForm childRuleForm = 
                    new SwiftChildRuleForm(copyChildRule);

                if (childRuleForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData(copyChildRule);
                }
            }
        }

        /// <summary>
        /// Edits the selected child rule object itself and reloads the tree on OK.
        /// </summary>
        private void childruleEditMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is SwiftBookingRuleChild)
            {
                SwiftChildRuleForm childRuleForm = 
                    new SwiftChildRuleForm((SwiftBookingRuleChild)node.Tag);

                if (childRuleForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
        }

		/// <summary>
		/// Removes the child rule from the whole booking structure, not only from the parent shown
		/// in the tree.
		/// </summary>
		private void childruleRemoveMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode node = this.GetSelectedTreeView().SelectedNode;

			if (node.Tag != null && node.Tag is SwiftBookingRuleChild)
			{
				SwiftBookingRuleChild childRule = (SwiftBookingRuleChild)node.Tag;
				
				string promtMessage = string.Format(Resource.GetString("S893"),
                                                     childRule.Description);

                // A child can hang under several parents. When GetParentsCount returns more than
                // 1, for example 3, the S922 text with "3" is appended to the S893 prompt.
                int parentsCount = childRule.GetParentsCount();
                if (parentsCount > 1)
                {
                    promtMessage += string.Format(Resource.GetString("S922"), parentsCount.ToString() );
                }

				// Because && short-circuits, RemoveBookingChild runs only after a Yes. The tree is
				// reloaded only when that call returns true.
				if (MessageBox.Show(this, promtMessage,
									Resource.GetString("S477"), 
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question ) == DialogResult.Yes
                 && FibuSyncConfiguration.Instance.SwiftBookingStructure.RemoveBookingChild(childRule) )
				{
					this.LoadData();
				}
			}
		}

        /// <summary>
        /// Detaches the child from the single parent whose node holds it, while its links to other
        /// parents stay in place.
        /// </summary>
        private void childruleDetachMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is SwiftBookingRuleChild)
            {
                SwiftBookingRuleChild childRule = (SwiftBookingRuleChild)node.Tag;
                
                // Detaching applies only to a child shared by two or more parents. With one parent
                // or none, an exception is thrown instead of showing the prompt.
                if( childRule.GetParentsCount() <= 1 )
                {
                    throw new Exception("Child rule has only one parent rule.");
                }

                // The parent node's Tag must be a SwiftBookingRule, because its Id selects which
                // link to remove.
                if ( node.Parent.Tag == null || !(node.Parent.Tag is SwiftBookingRule) )
                {
                    throw new Exception("Internal tree view error.");
                }

                SwiftBookingRule parentRule = (SwiftBookingRule)node.Parent.Tag;

                string promtMessage = string.Format(
                        FIBUExport.Resources.Resource.GetString("S923"),
                        childRule.Description, parentRule.Description);

                // On Yes and a true result from RemoveBookingChildFromParent, only this occurrence
                // of the node is removed. Nodes for the same child under other parents remain.
                if (MessageBox.Show(this, promtMessage,
                                    Resource.GetString("S477"),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes
                 && FibuSyncConfiguration.Instance.SwiftBookingStructure.RemoveBookingChildFromParent(childRule, parentRule.Id))
                {
                    node.Remove();
                }
            }
        }

        /// <summary>
        /// The selected node must hold a BookingRule, which becomes the new parent. The child to
        /// attach is taken from the Tag of the clicked ToolStripMenuItem, so every menu item wired
        /// to this handler must carry a SwiftBookingRuleChild, or the cast throws.
        /// </summary>
        private void childruleAttach_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is BookingRule)
            {
                BookingRule parentBookingRule = (BookingRule)node.Tag;
                SwiftBookingRuleChild childRule 
                    = (SwiftBookingRuleChild)((ToolStripMenuItem)sender).Tag;
                // Only when AddBookingChildToParent returns true is a node built with CreateNode
                // and appended under the selected node. No full reload is done.
                if ( FibuSyncConfiguration.Instance.SwiftBookingStructure.AddBookingChildToParent(
                                childRule, parentBookingRule.Id ))
                {
                    TreeNode childRuleNode = CreateNode(childRule);
                    node.Nodes.Add(childRuleNode);

                }
            }
        }

        #endregion


        #region CurrencySettings

        /// <summary>
        /// Creates a new Currency, edits it in CurrencyAddForm and passes it to LoadData on OK.
        /// </summary>
        private void currencyAddMenuItem_Click(object sender, System.EventArgs e)
        {
            Currency currency = new Currency();
            CurrencyAddForm currencyAddForm = new CurrencyAddForm(currency);

            if (currencyAddForm.ShowDialog() == DialogResult.OK)
            {
                this.LoadData(currency);
            }
        }

        private void currencyRemoveMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is Currency)
            {
                Currency curr = (Currency)node.Tag;

                // The Currency object itself is the format argument, so its ToString supplies the
                // name shown in the S948 prompt.
                if (MessageBox.Show(this, String.Format(Resource.GetString("S948"), curr), Resource.GetString("S477"),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // After removeCurrency, the whole tree is reloaded rather than only removing
                    // this node.
                    FibuSyncConfiguration.Instance.CurrencyPool.removeCurrency(curr);
                    this.LoadData();
                }
            }
        }

        /// <summary>
        /// Opens the selected currency object itself in the same form used for adding, and reloads
        /// the tree on OK.
        /// </summary>
        private void currencyEditMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = this.GetSelectedTreeView().SelectedNode;

            if (node.Tag != null && node.Tag is Currency)
            {
                CurrencyAddForm currencyAddForm = new CurrencyAddForm((Currency)node.Tag);

                if (currencyAddForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
            }
        }

        #endregion

        

        /// <summary>
        /// Opens the migration form modally and ignores its dialog result, so nothing in this form
        /// is refreshed afterwards.
        /// </summary>
        private void newBranchMigrationWizardToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            EFTBranchMigrationForm form = new EFTBranchMigrationForm();
            form.ShowDialog();
        }

        

        /// <summary>
        /// Also modal, with its result ignored.
        /// </summary>
        private void acquirerChangeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AcquirerChangeForm form = new AcquirerChangeForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Expand and collapse act on whichever tree view GetSelectedTreeView currently returns.
        /// </summary>
        private void expandMenuItem_Click(object sender, System.EventArgs e)
        {
            GetSelectedTreeView().ExpandAll();
        }

        private void collapseMenuItem_Click(object sender, System.EventArgs e)
        {
            GetSelectedTreeView().CollapseAll();
        }

        /// <summary>
        /// Opens the EBICS admin form for the default contact folder and waits until it is closed.
        /// </summary>
        private void eBICSAdminToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            var form = new Subsembly.EBICS.Admin.EbicsAdminForm(EbicsContactFolder.Default,false);
            form.ShowDialog();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true. The base Form cleanup
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
