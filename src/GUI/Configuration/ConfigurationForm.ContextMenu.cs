using System;
using System.ComponentModel;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUGUI.Classes;
using FIBUGUI.GUI.Configuration.AccountManagement;
using FIBUGUI.GUI.Export;
using FIBUGUI.GUI.Misc;

namespace FIBUGUI.GUI.Configuration {
	/// <summary>
	/// Configuration window for booking, organizations, accounts, item labels, currencies and VAT Codes.
	/// </summary>
	public partial class ConfigurationForm : System.Windows.Forms.Form {

		/// <summary>
		/// Opens credit slip generater
		/// </summary>
		private void printCreditSlipsToolStripMenuItem_Click(object sender, System.EventArgs e) {
			// Without a post account number the credit slip wizard cannot run. The settings window
			// opens on the ESR tab (index 4) instead, and the method returns without opening the wizard,
			// even after the settings are saved, so the user has to pick the menu item again.
			if( FibuSyncConfiguration.Instance.Settings.ESRSettings.PostAccountNo.Equals( string.Empty ) ) {
				MessageBox.Show( FIBUExport.Resources.Resource.GetString( "S799" ) );
				SettingsForm setting = new SettingsForm();
				setting.setVisibleTabPage( 4 );
				setting.ShowDialog( this );
				return;
			}
			BESRPrintWizardForm printForm = new BESRPrintWizardForm();
			printForm.ShowDialog( this );
		}

		/// <summary>
		/// Opens the window for updating the organization.
		/// </summary>
		private void updateOrganisationToolStripMenuItem_Click(object sender, System.EventArgs e) {
			FIBUGUI.GUI.Export.EFT.EFTTransForm eftTransForm = new FIBUGUI.GUI.Export.EFT.EFTTransForm( true, false );
			eftTransForm.ShowDialog();
			// The update dialog can change organisations, so the trees are reloaded after it
			// closes.
			LoadData();
		}

		/// <summary>
		/// Generates and shows a report about all configurations.
		/// </summary>
		private void reportToolStripMenuItem_Click(object sender, System.EventArgs e) {
			ConfigReportGenerator reportGenerator = new ConfigReportGenerator();
			reportGenerator.createEFTRuleXml( FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules );
			reportGenerator.createESRRuleXml( FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules );
			reportGenerator.createSwiftRuleXml( FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules );
			// Laid out with the info window's stylesheet and shown in the current overview, which Print > Current view prints.
			System.Xml.Xsl.XslCompiledTransform xslt = new System.Xml.Xsl.XslCompiledTransform();
			xslt.Load( System.IO.Path.Combine( MasterConfiguration.Instance.FibuPath.XSLT_PATH, "booking_details_html.xsl" ) );
			System.IO.StringWriter html = new System.IO.StringWriter();
			xslt.Transform( reportGenerator.Document, null, html );
			GetSelectedHTMLBoxControl().showHTML( html.ToString(), reportToolStripMenuItem.Text, FIBUExport.Configuration.CSSStyle.OVERVIEW );
		}

		/// <summary>
		/// Shows the LOG table as a window.
		/// </summary>
		private void eventLogToolStripMenuItem_Click(object sender, System.EventArgs e) {
			EventViewerForm form = new EventViewerForm( FIBUExport.Resources.Resource.GetString("S470"), FIBUExport.Resources.Resource.GetString("S473"), Util.GetLog() );
			form.Show();
		}

		/// <summary>
		/// Shows some information about FIBU.
		/// </summary>
		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e) {
			AboutForm aboutWindow = new AboutForm();
			aboutWindow.ShowDialog();
		}

		/// <summary>
		/// Shows the export help form.
		/// </summary>
		private void exportElementsToolStripMenuItem_Click(object sender, EventArgs e) {
			ExportHelpForm form = new ExportHelpForm();
			form.ShowDialog();
		}

		/// <summary>
		/// Called after a treenode has been selected.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e) {
			// Nodes without a Tag, or an empty selection, fall back to the overview of the whole
			// tab. Only tagged nodes that implement IHTMLOverview render their own HTML.
			if( ((TreeView)sender).SelectedNode != null && ((TreeView)sender).SelectedNode.Tag != null ) {
				//generate and set HTML string
				if( ((TreeView)sender).SelectedNode.Tag is FIBUExport.Common.IHTMLOverview ) {
					GetSelectedHTMLBoxControl().showHTML( ((FIBUExport.Common.IHTMLOverview)((TreeView)sender).SelectedNode.Tag).GetHTMLOverview(), "", FIBUExport.Configuration.CSSStyle.BackColorForSelectedEntry );
				}
			} else {
				// Each tab's Tag must hold a TabPages value, otherwise this cast throws.
				LoadHTMLOverview( (TabPages)tabControl.SelectedTab.Tag );
			}

			// The rules menu is refreshed on every selection so that it matches the newly selected
			// node.
			SetRuleToolStripMenu();
		}
		
		/// <summary>
		/// Set which options are visible in the toolstrip rules submenu. 
		/// All options are visible if there is no information about the selected rule.
		/// </summary>
		private void SetRuleToolStripMenu() {
			// With no node selected the menu items keep their previous visibility.
			if( GetSelectedTreeView().SelectedNode != null ) {
				// Each rule kind needs both its platform licence and the edit-rule licence. A rule
				// whose platform is not licensed falls through to the hidden branch.
				if( GetSelectedTreeView().SelectedNode.Tag is FIBUExport.Configuration.Export.EFT.EFTBookingRule && FIBULicence.Licence.Instance.EnableEFT && FIBULicence.Licence.Instance.EnableEditRule ) {
					ruleCopyToolStripMenuItem.Visible	 = true;
					ruleEditToolStripMenuItem.Visible	 = true;
					ruleDeleteToolStripMenuItem.Visible  = true;
					ruleToolStripSeparator.Visible		 = true;
				} else if( GetSelectedTreeView().SelectedNode.Tag is FIBUExport.Configuration.Export.ESR.ESRBookingRule && FIBULicence.Licence.Instance.EnableESR && FIBULicence.Licence.Instance.EnableEditRule ) {
					ruleCopyToolStripMenuItem.Visible	 = true;
					ruleEditToolStripMenuItem.Visible	 = true;
					ruleDeleteToolStripMenuItem.Visible  = true;
					ruleToolStripSeparator.Visible		 = true;
				} else if( GetSelectedTreeView().SelectedNode.Tag is FIBUExport.Configuration.Export.Swift.SwiftBookingRule && FIBULicence.Licence.Instance.EnableSWIFT && FIBULicence.Licence.Instance.EnableEditRule ) {
					ruleCopyToolStripMenuItem.Visible	 = true;
					ruleEditToolStripMenuItem.Visible	 = true;
					ruleDeleteToolStripMenuItem.Visible  = true;
					ruleToolStripSeparator.Visible		 = true;
				} else if( GetSelectedTreeView().SelectedNode.Tag is FIBUExport.Configuration.Export.CSV.CSVBookingRule && FIBULicence.Licence.Instance.EnableCSV && FIBULicence.Licence.Instance.EnableEditRule ) {
					ruleCopyToolStripMenuItem.Visible	 = true;
					ruleEditToolStripMenuItem.Visible	 = true;
					ruleDeleteToolStripMenuItem.Visible  = true;
					ruleToolStripSeparator.Visible		 = true;
				} else {
					ruleCopyToolStripMenuItem.Visible	 = false;
					ruleEditToolStripMenuItem.Visible	 = false;
					ruleDeleteToolStripMenuItem.Visible  = false;
					ruleToolStripSeparator.Visible		 = false;
				}
			}
		}

		/// <summary>
		/// Returns the HTMLBoxControl of the current selected tab.
		/// </summary>
		/// <returns>HTMLBoxControl of current selected tab.</returns>
		private HTMLBoxControl GetSelectedHTMLBoxControl() {
			return GetHTMLBoxControl( tabControl.SelectedTab );
		}

		/// <summary>
		/// Returns the HTMLBoxControl of the given tabPage.
		/// </summary>
		/// <param name="tabPage">TabPage to search for HTMLBoxControl</param>
		/// <returns>HTMLBoxControl of tabPage.</returns>
		private HTMLBoxControl GetHTMLBoxControl( TabPage tabPage ) {
			// The layout must have a SplitContainer directly on the tab page with the
			// HTMLBoxControl in Panel2. The first match wins, and any other layout ends in the
			// exception below.
			foreach( Control control in tabPage.Controls ) {
				if( control is SplitContainer ) {
					foreach( Control splitContainerControl in ((SplitContainer)control).Panel2.Controls ) {
						if( splitContainerControl is HTMLBoxControl ) {
							return (HTMLBoxControl) splitContainerControl;
						}
					}
				}
			}
			//exception if no HTMLBoxControl found
			throw new Exception( string.Format("No HTMLBoxControl found under TabPage '{0}'", tabPage.Name) );
		}

		/// <summary>
		/// Returns HTMLBoxControl of given platform/tab.
		/// </summary>
		/// <param name="tabPages">Platform/tab to search for.</param>
		/// <returns>HTMLBoxControl of given platform/tab.</returns>
		private HTMLBoxControl GetHTMLBoxControl( TabPages tabPages ) {
			// Tabs are matched by the TabPages value stored in their Tag, not by their index, so
			// reordering the tabs does not break this lookup.
			foreach( TabPage tabPage in tabControl.TabPages ) {
				if( (TabPages) tabPage.Tag == tabPages ) {
					return GetHTMLBoxControl( tabPage );
				}
			}
			//exception if no HTMLBoxControl found
			throw new Exception( string.Format("No HTMLBoxControl found for TabPage '{0}'", tabPages) );
		}

		/// <summary>
		/// Returns the TreeView of the current selected tab.
		/// </summary>
		/// <returns>TreeView of current selected tab.</returns>
		private TreeView GetSelectedTreeView() {
			return GetTreeView( tabControl.SelectedTab );
		}

		/// <summary>
		/// Returns the TreeView of the given tabPage.
		/// </summary>
		/// <param name="tabPage">TabPage to search for TreeView</param>
		/// <returns>TreeView of tabPage.</returns>
		private TreeView GetTreeView( TabPage tabPage ) {
			// The layout must have the TreeView in Panel1 of a SplitContainer directly on the tab
			// page. Nested containers are not searched.
			foreach( Control control in tabPage.Controls ) {
				if( control is SplitContainer ) {
					foreach( Control splitContainerControl in ((SplitContainer)control).Panel1.Controls ) {
						if( splitContainerControl is TreeView ) {
							return (TreeView) splitContainerControl;
						}
					}
				}
			}
			//exception if no TreeView found
			throw new Exception( string.Format("No TreeView found under TabPage '{0}'", tabPage.Name) );
		}

		/// <summary>
		/// Returns TreeView of given platform/tab.
		/// </summary>
		/// <param name="tabPages">Platform/tab to search for.</param>
		/// <returns>TreeView of given platform/tab.</returns>
		private TreeView GetTreeView( TabPages tabPages ) {
			foreach( TabPage tabPage in tabControl.TabPages ) {
				if( (TabPages) tabPage.Tag == tabPages ) {
					return GetTreeView( tabPage );
				}
			}
			//exception if no TreeView found
			throw new Exception( string.Format("No TreeView found for TabPage '{0}'", tabPages) );
		}

		/// <summary>
		/// Opens context menu for the selected node in the selected platform/tab.
		/// </summary>
		private void contextMenu_Popup(object sender, CancelEventArgs e) {
			// Visibility is rebuilt from scratch on every popup. Each item is hidden and
			// re-enabled first, so any state left by an earlier node never carries over.
			TreeView treeview = GetSelectedTreeView();
			TreeNode selectedNode = treeview.SelectedNode;

			//reset visibility and enable state
			foreach( ToolStripItem item in contextMenuStrip.Items ) {
				item.Visible = false;
				item.Enabled = true;
			}
			//show if tree can be collapssed or expanded
			foreach( TreeNode node in treeview.Nodes ) {
				if( node.IsExpanded ) {
					collapseMenuItem.Visible = true;
				}
				if( node.Nodes.Count > 0 ) {
					expandMenuItem.Visible = true;
				}
			}

			#region General Contextmenu for Nodelevel0 (Platform)
			
			// This first block covers actions that need no selected node, per tab. The
			// node-specific blocks below may show more items or override these.
			switch( (TabPages)tabControl.SelectedTab.Tag ) {
				
				case TabPages.EFT:		{
											ruleAddMenuItem1.Visible			= FIBULicence.Licence.Instance.EnableEditRule;
											ruleSplitterMenuItem1.Visible		= FIBULicence.Licence.Instance.EnableEditRule;
											break;
										}

				case TabPages.ESR:		{
											ruleAddMenuItem1.Visible			= FIBULicence.Licence.Instance.EnableEditRule;
											ruleSplitterMenuItem1.Visible		= FIBULicence.Licence.Instance.EnableEditRule;
											break;
										}

				case TabPages.SWIFT:	{
											ruleAddMenuItem1.Visible			= FIBULicence.Licence.Instance.EnableEditRule;
											ruleSplitterMenuItem1.Visible		= FIBULicence.Licence.Instance.EnableEditRule;
											break;
										}

				case TabPages.ORGANISATION:	{
											organisationUpdateMenuItem1.Visible  = true;
											organisationSplitterMenuItem1.Visible = true;
											break;
										}

				case TabPages.CSV:		{
											csvConfigAddMenuItem1.Visible		= FIBULicence.Licence.Instance.EnableCSV;
											csvConfigSplitterMenuItem1.Visible	= FIBULicence.Licence.Instance.EnableCSV;

											// Rules on the CSV tab belong to a CSV configuration,
											// so "add rule" is only offered once at least one
											// configuration exists.
											if (FibuSyncConfiguration.Instance.CSVConfigPool.CSVConfigs.Count > 0)
											{
												ruleAddMenuItem1.Visible		= FIBULicence.Licence.Instance.EnableEditRule;
												ruleSplitterMenuItem1.Visible	= FIBULicence.Licence.Instance.EnableEditRule;
											}
											break;
										}

				case TabPages.ACCOUNT:	{
											accountAddMenuItem1.Visible			=  FIBULicence.Licence.Instance.EnableEditAccount;

											//check if the treenode not empty
											if( FIBULicence.Licence.Instance.EnableEditAccount && accountTreeView.Nodes.Count > 0) {
												accountAddMenuItem1.Visible = true;
											}
											if( accountTreeView.Nodes.Count > 0) {
												accountPreviewAllMenuItem1.Visible	= true;
											}
											break;
										}

				case TabPages.CURRENCY:	{
											this.currencyAddMenuItem.Visible = true;
											this.currencySplitterMenuItem.Visible = true;
											break;
										}

				case TabPages.VAT:		{
											this.vatAddMenuItem1.Visible = true;
											this.vatSplitterMenuItem1.Visible = true;
											break;
										}

				case TabPages.LABEL:	{
											itemLabelAddToolStripMenuItem.Visible  = true;
											itemLabelSplitterMenuItem.Visible = true;
											break;
										}

				case TabPages.CONNECTIVITY:		{
											connectorAddMenuItem.Visible = FIBULicence.Licence.Instance.EnableConnectivity;
											connectorSplitterMenuItem.Visible = FIBULicence.Licence.Instance.EnableConnectivity;
											break;
										}

				case TabPages.TEMPLATE: {
											templateAddMenuItem.Visible = FIBULicence.Licence.Instance.EnableTemplates;
											templateSplitterMenuItem.Visible = FIBULicence.Licence.Instance.EnableTemplates;
											break;
										}

				default:				break;
			}

			#endregion


			#region Contextmenu for Node and SubNodes (if selected)

			if( selectedNode != null && selectedNode.Tag != null ) {

				#region Rules

				// Rules with one or more parents are template children and get the child-rule
				// menu, while root rules get the plain rule menu. Child items also need the
				// template licence.
				if( selectedNode.Tag is FIBUExport.Configuration.Export.BookingRule ) {
					int parents = ((FIBUExport.Configuration.Export.BookingRule) selectedNode.Tag).GetParentsCount();
					if( parents > 0 ){
						if ( FIBULicence.Licence.Instance.EnableTemplates ) {
							childruleCopyMenuItem.Visible = FIBULicence.Licence.Instance.EnableEditRule;
							childruleEditMenuItem.Visible = FIBULicence.Licence.Instance.EnableEditRule;
							// Detach is offered only when the child is shared by more than one
							// parent. A child with a single parent can only be removed.
							if (parents > 1)
							{
								childruleDetachMenuItem.Visible = FIBULicence.Licence.Instance.EnableEditRule;
							}
							childruleRemoveMenuItem.Visible = FIBULicence.Licence.Instance.EnableEditRule;
							childruleSplitterMenuItem.Visible = FIBULicence.Licence.Instance.EnableEditRule;
						}
					} else {
						ruleCopyMenuItem1.Visible = FIBULicence.Licence.Instance.EnableEditRule;
						ruleEditMenuItem1.Visible = FIBULicence.Licence.Instance.EnableEditRule;
						ruleDeleteMenuItem1.Visible = FIBULicence.Licence.Instance.EnableEditRule;
						ruleSplitterMenuItem1.Visible = FIBULicence.Licence.Instance.EnableEditRule;
						
						//fill item labels submenu for rules
						if( FibuSyncConfiguration.Instance.ItemLabelPool.ItemLabels.Count > 0 ) {
							itemLabelSelectionToolStripMenuItem.Visible = true;
							itemLabelSplitterMenuItem.Visible = true;
							// The submenu is rebuilt on every popup. Without Clear, labels from
							// earlier popups would pile up.
							itemLabelSelectionToolStripMenuItem.DropDownItems.Clear();
							// Sort reorders the shared configuration list itself, not a copy, so
							// the submenu appears in sorted order.
							FibuSyncConfiguration.Instance.ItemLabelPool.ItemLabels.Sort();
							foreach( FIBUExport.Configuration.ItemLabelFolder.ItemLabel item in FibuSyncConfiguration.Instance.ItemLabelPool.ItemLabels ) {
								ToolStripMenuItem itemLabelSubItem = new ToolStripMenuItem( item.Name );
								itemLabelSubItem.Tag = item;
								itemLabelSubItem.CheckOnClick = true;
								// A check mark is set only when the rule requires an item label.
								// Otherwise every entry stays unchecked, even if a label is
								// assigned.
								if( ((FIBUExport.Configuration.Export.BookingRule)selectedNode.Tag).ItemLabelRequired ) {
									itemLabelSubItem.Checked = item.Equals( ((FIBUExport.Configuration.Export.BookingRule)selectedNode.Tag).ItemLabel ) ? true : false;
								}
								SetItemLabel( item, itemLabelSubItem );
								itemLabelSubItem.Click += new EventHandler(itemLabelSelection_Click);
								itemLabelSelectionToolStripMenuItem.DropDownItems.Add(itemLabelSubItem);
							}
						}
					}

					//Create "Insert children into rule" menu (at depth 1) (for swiftrules only)
					if( selectedNode.Tag is FIBUExport.Configuration.Export.Swift.SwiftBookingRule &&  FIBULicence.Licence.Instance.EnableTemplates) {
						childruleAddMenuItem.Visible			             = FIBULicence.Licence.Instance.EnableEditRule;
						childruleAttachMenuItem.Visible			             = FIBULicence.Licence.Instance.EnableEditRule;
						childruleSplitterMenuItem.Visible		             = FIBULicence.Licence.Instance.EnableEditRule;
						contextMenuCreateChildrenList( (FIBUExport.Configuration.Export.Swift.SwiftBookingRule) selectedNode.Tag );
					}
				}

				#endregion

				#region Templates

				if( selectedNode.Tag is FIBUExport.Configuration.TemplateFolder.PatternTemplate ) {
					templateDeleteMenuItem.Visible     = true;
					templateEditMenuItem.Visible       = true;
					templateSplitterMenuItem.Visible   = true;
				}

				#endregion

				#region Organisation
				
				if( selectedNode.Tag is FIBUExport.Configuration.OrganizationFolder.CPCentral ) {
					organisationUpdateMenuItem1.Visible  = true;
					organisationSplitterMenuItem1.Visible = true;
				}
				
				if( selectedNode.Tag is FIBUExport.Configuration.OrganizationFolder.CPBranch ) {

					organisationUpdateMenuItem1.Visible  = true;
					organisationSplitterMenuItem1.Visible = true;

					// Only branches in the Extended state can be deleted from here.
					if( ((FIBUExport.Configuration.OrganizationFolder.CPBranch) selectedNode.Tag).CPState == FIBUExport.Configuration.CPState.Extended )
						branchDeleteToolStripMenuItem.Visible = true;

					//Create "Assign branch to rule" menu
					if( FIBULicence.Licence.Instance.EnableEditRule ) {
						branchEditMenuItem1.Visible  = true;

						FIBUExport.Configuration.OrganizationFolder.CPBranch branch = (FIBUExport.Configuration.OrganizationFolder.CPBranch) selectedNode.Tag;
						contextMenuBranchRuleItems( branch );
					}
				}

				#endregion

				#region CSVExport

				if (selectedNode.Tag is FIBUExport.Configuration.Export.CSV.CSVConfig)
				{
					csvConfigEditMenuItem1.Visible = FIBULicence.Licence.Instance.EnableEditRule;
					csvConfigDeleteMenuItem1.Visible = FIBULicence.Licence.Instance.EnableEditRule;
					csvConfigSplitterMenuItem1.Visible = FIBULicence.Licence.Instance.EnableEditRule;
				}
				

				#endregion				

				#region Accounts

				if( selectedNode.Tag is FIBUExport.Configuration.AccountFolder.Account ) {
					accountEditMenuItem1.Visible			  = FIBULicence.Licence.Instance.EnableEditAccount;
					accountDeleteMenuItem1.Visible			  = FIBULicence.Licence.Instance.EnableEditAccount;
					// The preview caption carries the account number, for example the S067 text
					// followed by a space and "4000".
					accountPreviewMenuItem1.Text			  = FIBUExport.Resources.Resource.GetString("S067") + " " + ((FIBUExport.Configuration.AccountFolder.Account)selectedNode.Tag).AccountNo;
					accountPreviewMenuItem1.Visible			  = true;
					accountPreviewAllMenuItem1.Visible 		  = FIBULicence.Licence.Instance.EnableEditAccount;
					accountSplitterMenuItem1.Visible		  = true;
				}

				#endregion

				#region Currencies

				if( selectedNode.Tag is FIBUExport.Configuration.CurrencyFolder.Currency ) {
					currencyEditMenuItem.Visible   = FIBULicence.Licence.Instance.EnableCurrencies;
					currencyRemoveMenuItem.Visible = FIBULicence.Licence.Instance.EnableCurrencies;
				}

				#endregion

				#region VATCodes

				if( selectedNode.Tag is FIBUExport.Configuration.VATCodeFolder.VATCode ) {
					vatEditMenuItem1.Visible	= true;
					vatDeleteMenuItem1.Visible	= true;
				}

				#endregion

				#region ItemLabels

				if( selectedNode.Tag is FIBUExport.Configuration.ItemLabelFolder.ItemLabel ) {
					itemLabelEditToolStripMenuItem.Visible		= true;
					itemLabelDeleteToolStripMenuItem.Visible	= true;
				}

				#endregion

				#region Connectivity

				if( selectedNode.Tag is FIBUExport.Configuration.ConnectivityFolder.Connector ) {
					connectorEditMenuItem.Visible	= true;
					connectorDeleteMenuItem.Visible	= true;
				}

				#endregion

			}

			#endregion

		}

		/// <summary>
		/// Creates "Assign branch to rule" menu
		/// </summary>
		private void contextMenuBranchRuleItems( FIBUExport.Configuration.OrganizationFolder.CPBranch branch ) {
			// Both submenus are emptied first, because they are filled again on every popup and
			// would otherwise repeat entries.
			branchAddToRuleMenuItem1.DropDownItems.Clear();
			branchDeleteFromRuleMenuItem1.DropDownItems.Clear();

			if( FIBULicence.Licence.Instance.EnableEditRule ) {

				System.Collections.Generic.List<ToolStripMenuItem> eftItemsToAdd = new System.Collections.Generic.List<ToolStripMenuItem>();
				System.Collections.Generic.List<ToolStripMenuItem> eftItemsToRemove = new System.Collections.Generic.List<ToolStripMenuItem>();
				System.Collections.Generic.List<ToolStripMenuItem> esrItemsToAdd = new System.Collections.Generic.List<ToolStripMenuItem>();
				System.Collections.Generic.List<ToolStripMenuItem> esrItemsToRemove = new System.Collections.Generic.List<ToolStripMenuItem>();

				if( FIBULicence.Licence.Instance.EnableEFT ) {
					// Sort reorders the configuration's own rule list so the menu comes out in
					// that order. Each rule then goes to "remove" if it already has this branch's
					// LocationId, or to "add" otherwise.
					FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules.Sort();
					foreach( FIBUExport.Configuration.Export.EFT.EFTBookingRule rule in FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules ) {
						ToolStripMenuItem ruleItem = new ToolStripMenuItem( rule.Description );
						ruleItem.Tag = rule;

						//sort rule into the right menu
						if( rule.containsBranch( branch.LocationId ) ) {
							ruleItem.Click += new EventHandler(removeBranchFromEFTRuleMenuItem_Click);
							eftItemsToRemove.Add( ruleItem );
						} else {
							ruleItem.Click += new EventHandler(addBranchToEFTRuleMenuItem_Click);
							eftItemsToAdd.Add( ruleItem );
						}
					}
				}

				if( FIBULicence.Licence.Instance.EnableESR ) {
					FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules.Sort();
					foreach( FIBUExport.Configuration.Export.ESR.ESRBookingRule rule in FibuSyncConfiguration.Instance.ESRBookingStructure.BookingRules ) {
						ToolStripMenuItem ruleItem = new ToolStripMenuItem( rule.Description );
						ruleItem.Tag = rule;

						//sort rule into the right menu
						if( rule.containsBranch( branch.LocationId ) ) {
							ruleItem.Click += new EventHandler(removeBranchFromESRRuleMenuItem_Click);
							esrItemsToRemove.Add( ruleItem );
						} else {
							ruleItem.Click += new EventHandler(addBranchToBESRRuleMenuItem_Click);
							esrItemsToAdd.Add( ruleItem );
						}
					}
				}

				//fill add submenu
				branchAddToRuleMenuItem1.Visible = true;
				//check if both (EFT and ESR) are present
				if( eftItemsToAdd.Count > 0 && esrItemsToAdd.Count > 0 ) {
					//create and fill eft 
					ToolStripMenuItem eftSubItem = new ToolStripMenuItem( FIBUExport.Resources.Resource.GetString("S064") );
					this.branchAddToRuleMenuItem1.DropDownItems.Add( eftSubItem );
					AddItemsIntoGroups( eftSubItem, eftItemsToAdd, 0 );
					//create and fill esr
					ToolStripMenuItem esrSubItem = new ToolStripMenuItem( FIBUExport.Resources.Resource.GetString("S066") );
					this.branchAddToRuleMenuItem1.DropDownItems.Add( esrSubItem );
					AddItemsIntoGroups( esrSubItem, esrItemsToAdd, 0 );
				} else if(eftItemsToAdd.Count > 0 ) {
					//fill eft only
					AddItemsIntoGroups( branchAddToRuleMenuItem1, eftItemsToAdd, 0 );
				} else if(esrItemsToAdd.Count > 0 ) {	//fill esr only
					AddItemsIntoGroups( branchAddToRuleMenuItem1, esrItemsToAdd, 0 );
				} else {								//no items to add -> hide add submenu
					branchAddToRuleMenuItem1.Visible = false;
				}

				//fill remove submenu
				branchDeleteFromRuleMenuItem1.Visible = true;
				//check if both (EFT and ESR) are present
				if( eftItemsToRemove.Count > 0 && esrItemsToRemove.Count > 0 ) {
					//create and fill eft 
					ToolStripMenuItem eftSubItem = new ToolStripMenuItem( FIBUExport.Resources.Resource.GetString("S064") );
					this.branchDeleteFromRuleMenuItem1.DropDownItems.Add( eftSubItem );
					AddItemsIntoGroups( eftSubItem, eftItemsToRemove, 0 );
					//create and fill esr
					ToolStripMenuItem esrSubItem = new ToolStripMenuItem( FIBUExport.Resources.Resource.GetString("S066") );
					this.branchDeleteFromRuleMenuItem1.DropDownItems.Add( esrSubItem );
					AddItemsIntoGroups( esrSubItem, esrItemsToRemove, 0 );
				} else if(eftItemsToRemove.Count > 0 ) {		//fill eft only
					AddItemsIntoGroups( branchDeleteFromRuleMenuItem1, eftItemsToRemove, 0 );
				} else if(esrItemsToRemove.Count > 0 ) {		//fill esr only
					AddItemsIntoGroups( branchDeleteFromRuleMenuItem1, esrItemsToRemove, 0 );
				} else {										//no items to remove -> hide remove submenu
					branchDeleteFromRuleMenuItem1.Visible = false;
				}


				//check for handling eft rules at once
				if( eftItemsToRemove.Count > 0 ) {
					branchDeleteFromEveryEFTRuleMenuItem1.Visible = true;
				} else {
					branchDeleteFromEveryEFTRuleMenuItem1.Visible = false;
				}
				//check for handling esr rules at once
				if( esrItemsToRemove.Count > 0 ) {
					branchDeleteFromEveryESRRuleMenuItem1.Visible = true;
				} else {
					branchDeleteFromEveryESRRuleMenuItem1.Visible = false;
				}
			}

		}

		/// <summary>
		/// Helper function to add items into groups. 
		/// If there are more items than MAX_CONTEXT_MENU_ITEMS all items with the same beginning are grouped.
		/// </summary>
		/// <param name="root">Root object that items should be put into</param>
		/// <param name="items">Items to put into root</param>
		/// <param name="level">Number of spaces after which the text is cut for grouping</param>
		private void AddItemsIntoGroups( ToolStripMenuItem root, System.Collections.Generic.List<ToolStripMenuItem> items, int level ) {
			
			//evaluate groups
			if( items.Count > MAX_CONTEXT_MENU_ITEMS ) {
				
				System.Collections.Generic.List<string> singles = new System.Collections.Generic.List<string>();
				System.Collections.Generic.List<string> groups = new System.Collections.Generic.List<string>();
				int currentDepthStop;
				int positionFound;
				string currentSinglesItem;

				//get grips
				//"level" gives the position before the space we want to cut
				//based on the first part of every text we check for singles and groups
				//(groups are evaluated because they're 'bigger')
				foreach( ToolStripMenuItem item in items ) {
					// For a given level the cut is at the (level+1)-th space. Level 0 cuts at the
					// first space and level 1 at the second.
					currentDepthStop = level;
					positionFound = item.Text.IndexOf(' ', 0);

					for( ; positionFound > 0 && currentDepthStop > 0; currentDepthStop-- ) {
						positionFound = item.Text.IndexOf(' ', positionFound + 1);
					}

					// Texts with too few spaces for this level, including texts with none, yield
					// no prefix and can never be grouped. They end up among the left-over items.
					if( currentDepthStop == 0 && positionFound > 0 ) {
						currentSinglesItem = item.Text.Substring( 0, positionFound );

						// A prefix becomes a group only the second time it is seen. Prefixes seen
						// once stay singles, and their items are added flat.
						if( singles.Contains( currentSinglesItem ) ) {
							if( !groups.Contains( currentSinglesItem ) ) {
								groups.Add( currentSinglesItem );
							}
						} else {
							singles.Add( currentSinglesItem );
						}
					}
				}

				//foreach group add the group item itself and all children with the same begin
				System.Collections.Generic.List<ToolStripMenuItem> grouped = new System.Collections.Generic.List<ToolStripMenuItem>();
				foreach( string group in groups ) {
					ToolStripMenuItem groupRoot = new ToolStripMenuItem( group+" ..." );
					System.Collections.Generic.List<ToolStripMenuItem> childList = new System.Collections.Generic.List<ToolStripMenuItem>();
					foreach( ToolStripMenuItem item in items ) {
						// Membership is tested with a plain StartsWith on the prefix text, not on
						// whole words.
						if( item.Text.StartsWith( group ) ) {
							childList.Add( item );
						}
					}
					root.DropDownItems.Add( groupRoot );
					//recursive call in case of x.x.x.x options
					AddItemsIntoGroups( groupRoot, childList, level + 1 );
					grouped.AddRange( childList );
				}

				//evaluate left over items
				System.Collections.Generic.List<ToolStripMenuItem> leftOvers  = new System.Collections.Generic.List<ToolStripMenuItem>();
				// Every item not placed in a group is appended after the group items, keeping its
				// original order.
				foreach( ToolStripMenuItem item in items ) {
					if( !grouped.Contains( item ) )
						leftOvers.Add( item );
				}

				//add left over items
				if( leftOvers.Count > 0 )
					root.DropDownItems.AddRange( leftOvers.ToArray() );
			
			} else {
				//not enough items for grouping, just add them
				root.DropDownItems.AddRange( items.ToArray() );
			}
		}

		/// <summary>
		/// Creates context menu submenu "Attach rule" for passed rule
		/// </summary>
		/// <param name="parentRule">Parent rule to create submenu for</param>
		private void contextMenuCreateChildrenList( FIBUExport.Configuration.Export.Swift.SwiftBookingRule parentRule ) {
			// The attach submenu is rebuilt on each popup from the sorted child pool.
			childruleAttachMenuItem.DropDownItems.Clear();
			FibuSyncConfiguration.Instance.SwiftBookingStructure.RuleChildren.Sort();
			
			System.Collections.Generic.List<ToolStripMenuItem> rulesToAttach = new System.Collections.Generic.List<ToolStripMenuItem>();

			//fill submenu with all children that are not already included in rule 
			foreach( FIBUExport.Configuration.Export.Swift.SwiftBookingRuleChild child in FibuSyncConfiguration.Instance.SwiftBookingStructure.RuleChildren ) {
				// Children whose ParentId list already contains this rule's Id are skipped, so a
				// child cannot be attached twice to the same parent.
				if( child.ParentId.Contains( parentRule.Id ) )
					continue;

				ToolStripMenuItem subItem = new ToolStripMenuItem( child.Description );
				subItem.Tag = child;
				subItem.Click += new EventHandler( childruleAttach_Click ); 
				rulesToAttach.Add( subItem );
			}

			if( rulesToAttach.Count > 0 ) {
				AddItemsIntoGroups( this.childruleAttachMenuItem, rulesToAttach, 0 );
				childruleAttachMenuItem.Visible = true;
			} else {
				// With nothing left to attach, the item is hidden rather than shown with an empty
				// submenu.
				childruleAttachMenuItem.Visible = false;
			}
		}

		/// <summary>
		/// Hides separators that are the first or the last visible item.
		/// </summary>
		private void contextMenuStrip_Opened( object sender, EventArgs e ) {
			//get visible items
			System.Collections.Generic.List<ToolStripItem> visibleItems = new System.Collections.Generic.List<ToolStripItem>( contextMenuStrip.Items.Count );
			// This runs after the popup handler has set visibility, so only the final visible set
			// is examined.
			foreach( ToolStripItem item in contextMenuStrip.Items ) {
				if( item.Visible ) {
					visibleItems.Add( item );
				}
			}

			//first and last item must not be splitters
			if( visibleItems.Count >= 1 ) {
				if( visibleItems[0] is ToolStripSeparator )
					visibleItems[0].Visible = false;
				if( visibleItems[visibleItems.Count-1] is ToolStripSeparator )
					visibleItems[visibleItems.Count-1].Visible = false;
			}
		}

		/// <summary>
		/// Called when 'new account' is clicked.
		/// </summary>
		private void accountNewMenuItem_Click( object sender, EventArgs e ) {
			// The new account is passed to the dialog, and on OK it is used again so the reloaded
			// tree can select it.
			FIBUExport.Configuration.AccountFolder.Account newAccount = new FIBUExport.Configuration.AccountFolder.Account();
			AccountAddForm edit = new AccountAddForm( newAccount );
			if( edit.ShowDialog() == DialogResult.OK ) {
				// Select new Account
				LoadData( newAccount );
			}
		}

		/// <summary>
		/// Called when 'delete account' is clicked.
		/// </summary>
		private void accountDeleteMenuItem_Click( object sender, EventArgs e ) {			
			TreeNode delNode = GetSelectedTreeView().SelectedNode;

			// An account still referenced by a booking rule or a VAT code is refused before the
			// confirmation prompt is shown, so nothing is removed in that case.
			if( FibuSyncConfiguration.Instance.AccountStructure.IsAccountInRule((FIBUExport.Configuration.AccountFolder.Account)delNode.Tag) ) {
				MessageBox.Show( (System.Windows.Forms.IWin32Window)this,FIBUExport.Resources.Resource.GetString("S070"),
					FIBUExport.Resources.Resource.GetString("S477"),MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			if( FibuSyncConfiguration.Instance.AccountStructure.IsAccountInVATCode((FIBUExport.Configuration.AccountFolder.Account)delNode.Tag) ) {
				MessageBox.Show( (System.Windows.Forms.IWin32Window)this,FIBUExport.Resources.Resource.GetString("S924"),
					FIBUExport.Resources.Resource.GetString("S477"),MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			if( MessageBox.Show( (System.Windows.Forms.IWin32Window)this,FIBUExport.Resources.Resource.GetString("S069"),
				FIBUExport.Resources.Resource.GetString("S477"),MessageBoxButtons.YesNo,MessageBoxIcon.Question).Equals(DialogResult.Yes)
				) {
				// The account is removed from the configuration first, then its node is removed
				// from the tree. On "No", both stay unchanged.
				FibuSyncConfiguration.Instance.AccountStructure.removeAccount((FIBUExport.Configuration.AccountFolder.Account)GetSelectedTreeView().SelectedNode.Tag);
				delNode.Remove();
			}
		}
	}
}
