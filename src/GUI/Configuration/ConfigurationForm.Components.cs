/*
 * Builds menus and eleven tabs, each a tree view beside an HTML box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FIBUGUI.GUI.Configuration
{
    public partial class ConfigurationForm : Form
    {
        #region UI-Komponenten

        /// <summary>
        /// The autosave timer starts enabled and ticks every 300000 ms, five minutes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            this.eftSplitContainer = new System.Windows.Forms.SplitContainer();
            this.eftTreeView = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.eftHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.esrSplitContainer = new System.Windows.Forms.SplitContainer();
            this.esrTreeView = new System.Windows.Forms.TreeView();
            this.esrHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.swiftSplitContainer = new System.Windows.Forms.SplitContainer();
            this.swiftTreeView = new System.Windows.Forms.TreeView();
            this.swiftHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.organisationSplitContainer = new System.Windows.Forms.SplitContainer();
            this.organisationTreeView = new System.Windows.Forms.TreeView();
            this.organisationHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.csvSplitContainer = new System.Windows.Forms.SplitContainer();
            this.csvTreeView = new System.Windows.Forms.TreeView();
            this.csvHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.accountSplitContainer = new System.Windows.Forms.SplitContainer();
            this.accountTreeView = new System.Windows.Forms.TreeView();
            this.accountHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.vatSplitContainer = new System.Windows.Forms.SplitContainer();
            this.vatTreeView = new System.Windows.Forms.TreeView();
            this.vatHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.labelSplitContainer = new System.Windows.Forms.SplitContainer();
            this.labelTreeView = new System.Windows.Forms.TreeView();
            this.labelHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.connectivitySplitContainer = new System.Windows.Forms.SplitContainer();
            this.connectivityTreeView = new System.Windows.Forms.TreeView();
            this.connectivityHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.templateSplitContainer = new System.Windows.Forms.SplitContainer();
            this.templateTreeView = new System.Windows.Forms.TreeView();
            this.templateHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.currencySplitContainer = new System.Windows.Forms.SplitContainer();
            this.currencyTreeView = new System.Windows.Forms.TreeView();
            this.currencyHtmlBoxControl = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.menuStrip = new FIBUGUI.CustomControls.AppMenu();
            this.fileToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.productsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vouchersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.businessYearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miscellaneoustoolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ruleAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ruleCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ruleEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ruleDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ruleToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eftConfigurationWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newBranchMigrationWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printCreditSlipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateOrganisationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acquirerChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eBICSAdminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.eventLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportElementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.csvConfigAddMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.csvConfigEditMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.csvConfigDeleteMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.csvConfigSplitterMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.organisationUpdateMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.organisationSplitterMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.ruleAddMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ruleCopyMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ruleEditMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ruleDeleteMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ruleSplitterMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.accountAddMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.accountEditMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.accountDeleteMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.accountPreviewMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.accountPreviewAllMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.accountSplitterMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.vatAddMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.vatEditMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.vatDeleteMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.vatSplitterMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.itemLabelSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLabelAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLabelEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLabelDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLabelSplitterMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.branchAddToRuleMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.branchDeleteFromRuleMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.branchDeleteFromEveryEFTRuleMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.branchDeleteFromEveryESRRuleMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.branchDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.branchEditMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.branchSplitterMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.connectorAddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectorEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectorDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectorSplitterMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.templateAddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateSplitterMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.childruleAddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.childruleAttachMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.childruleCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.childruleEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.childruleDetachMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.childruleRemoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.childruleSplitterMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.currencyAddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currencyEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currencyRemoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currencySplitterMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.expandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eftTabPage = new System.Windows.Forms.TabPage();
            this.esrTabPage = new System.Windows.Forms.TabPage();
            this.swiftTabPage = new System.Windows.Forms.TabPage();
            this.organisationTabPage = new System.Windows.Forms.TabPage();
            this.csvTabPage = new System.Windows.Forms.TabPage();
            this.accountTabPage = new System.Windows.Forms.TabPage();
            this.currencyTabPage = new System.Windows.Forms.TabPage();
            this.vatTabPage = new System.Windows.Forms.TabPage();
            this.labelTabPage = new System.Windows.Forms.TabPage();
            this.connectivityTabPage = new System.Windows.Forms.TabPage();
            this.templateTabPage = new System.Windows.Forms.TabPage();
            this.autoSaveTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.eftSplitContainer)).BeginInit();
            this.eftSplitContainer.Panel1.SuspendLayout();
            this.eftSplitContainer.Panel2.SuspendLayout();
            this.eftSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.esrSplitContainer)).BeginInit();
            this.esrSplitContainer.Panel1.SuspendLayout();
            this.esrSplitContainer.Panel2.SuspendLayout();
            this.esrSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swiftSplitContainer)).BeginInit();
            this.swiftSplitContainer.Panel1.SuspendLayout();
            this.swiftSplitContainer.Panel2.SuspendLayout();
            this.swiftSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.organisationSplitContainer)).BeginInit();
            this.organisationSplitContainer.Panel1.SuspendLayout();
            this.organisationSplitContainer.Panel2.SuspendLayout();
            this.organisationSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csvSplitContainer)).BeginInit();
            this.csvSplitContainer.Panel1.SuspendLayout();
            this.csvSplitContainer.Panel2.SuspendLayout();
            this.csvSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accountSplitContainer)).BeginInit();
            this.accountSplitContainer.Panel1.SuspendLayout();
            this.accountSplitContainer.Panel2.SuspendLayout();
            this.accountSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vatSplitContainer)).BeginInit();
            this.vatSplitContainer.Panel1.SuspendLayout();
            this.vatSplitContainer.Panel2.SuspendLayout();
            this.vatSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelSplitContainer)).BeginInit();
            this.labelSplitContainer.Panel1.SuspendLayout();
            this.labelSplitContainer.Panel2.SuspendLayout();
            this.labelSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectivitySplitContainer)).BeginInit();
            this.connectivitySplitContainer.Panel1.SuspendLayout();
            this.connectivitySplitContainer.Panel2.SuspendLayout();
            this.connectivitySplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateSplitContainer)).BeginInit();
            this.templateSplitContainer.Panel1.SuspendLayout();
            this.templateSplitContainer.Panel2.SuspendLayout();
            this.templateSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencySplitContainer)).BeginInit();
            this.currencySplitContainer.Panel1.SuspendLayout();
            this.currencySplitContainer.Panel2.SuspendLayout();
            this.currencySplitContainer.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.eftTabPage.SuspendLayout();
            this.esrTabPage.SuspendLayout();
            this.swiftTabPage.SuspendLayout();
            this.organisationTabPage.SuspendLayout();
            this.csvTabPage.SuspendLayout();
            this.accountTabPage.SuspendLayout();
            this.currencyTabPage.SuspendLayout();
            this.vatTabPage.SuspendLayout();
            this.labelTabPage.SuspendLayout();
            this.connectivityTabPage.SuspendLayout();
            this.templateTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // eftSplitContainer
            // 
            resources.ApplyResources(this.eftSplitContainer, "eftSplitContainer");
            this.eftSplitContainer.Name = "eftSplitContainer";
            // 
            // eftSplitContainer.Panel1
            // 
            this.eftSplitContainer.Panel1.Controls.Add(this.eftTreeView);
            // 
            // eftSplitContainer.Panel2
            // 
            this.eftSplitContainer.Panel2.Controls.Add(this.eftHtmlBoxControl);
            // 
            // eftTreeView
            // 
            resources.ApplyResources(this.eftTreeView, "eftTreeView");
            this.eftTreeView.ImageList = this.imageList;
            this.eftTreeView.Name = "eftTreeView";
            this.eftTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.eftTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "download.png");
            this.imageList.Images.SetKeyName(1, "creditcards.png");
            this.imageList.Images.SetKeyName(2, "text_align_left.png");
            this.imageList.Images.SetKeyName(3, "home.png");
            this.imageList.Images.SetKeyName(4, "table_sql_16.png");
            this.imageList.Images.SetKeyName(5, "safe.png");
            this.imageList.Images.SetKeyName(6, "document.png");
            this.imageList.Images.SetKeyName(7, "safe_into.png");
            this.imageList.Images.SetKeyName(8, "safe_out.png");
            this.imageList.Images.SetKeyName(9, "home_inexistent_16.png");
            this.imageList.Images.SetKeyName(10, "house.png");
            this.imageList.Images.SetKeyName(11, "office-building.png");
            this.imageList.Images.SetKeyName(12, "paragraph.png");
            this.imageList.Images.SetKeyName(13, "element_16.png");
            this.imageList.Images.SetKeyName(14, "server_client_exchange.png");
            this.imageList.Images.SetKeyName(15, "components2.png");
            this.imageList.Images.SetKeyName(16, "calendar.png");
            this.imageList.Images.SetKeyName(17, "currency_dollar.png");
            this.imageList.Images.SetKeyName(18, "component.png");
            this.imageList.Images.SetKeyName(19, "text_tree.png");
            this.imageList.Images.SetKeyName(20, "document_gear.png");
            this.imageList.Images.SetKeyName(21, "documents_gear.png");
            this.imageList.Images.SetKeyName(22, "money2.png");
            this.imageList.Images.SetKeyName(23, "terminal.png");
            this.imageList.Images.SetKeyName(24, "terminal_inexistent.png");
            this.imageList.Images.SetKeyName(25, "database.png");
            // 
            // eftHtmlBoxControl
            // 
            resources.ApplyResources(this.eftHtmlBoxControl, "eftHtmlBoxControl");
            this.eftHtmlBoxControl.Name = "eftHtmlBoxControl";
            // 
            // esrSplitContainer
            // 
            resources.ApplyResources(this.esrSplitContainer, "esrSplitContainer");
            this.esrSplitContainer.Name = "esrSplitContainer";
            // 
            // esrSplitContainer.Panel1
            // 
            this.esrSplitContainer.Panel1.Controls.Add(this.esrTreeView);
            // 
            // esrSplitContainer.Panel2
            // 
            this.esrSplitContainer.Panel2.Controls.Add(this.esrHtmlBoxControl);
            // 
            // esrTreeView
            // 
            resources.ApplyResources(this.esrTreeView, "esrTreeView");
            this.esrTreeView.ImageList = this.imageList;
            this.esrTreeView.Name = "esrTreeView";
            this.esrTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.esrTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // esrHtmlBoxControl
            // 
            resources.ApplyResources(this.esrHtmlBoxControl, "esrHtmlBoxControl");
            this.esrHtmlBoxControl.Name = "esrHtmlBoxControl";
            // 
            // swiftSplitContainer
            // 
            resources.ApplyResources(this.swiftSplitContainer, "swiftSplitContainer");
            this.swiftSplitContainer.Name = "swiftSplitContainer";
            // 
            // swiftSplitContainer.Panel1
            // 
            this.swiftSplitContainer.Panel1.Controls.Add(this.swiftTreeView);
            // 
            // swiftSplitContainer.Panel2
            // 
            this.swiftSplitContainer.Panel2.Controls.Add(this.swiftHtmlBoxControl);
            // 
            // swiftTreeView
            // 
            resources.ApplyResources(this.swiftTreeView, "swiftTreeView");
            this.swiftTreeView.ImageList = this.imageList;
            this.swiftTreeView.Name = "swiftTreeView";
            this.swiftTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.swiftTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // swiftHtmlBoxControl
            // 
            resources.ApplyResources(this.swiftHtmlBoxControl, "swiftHtmlBoxControl");
            this.swiftHtmlBoxControl.Name = "swiftHtmlBoxControl";
            // 
            // organisationSplitContainer
            // 
            resources.ApplyResources(this.organisationSplitContainer, "organisationSplitContainer");
            this.organisationSplitContainer.Name = "organisationSplitContainer";
            // 
            // organisationSplitContainer.Panel1
            // 
            this.organisationSplitContainer.Panel1.Controls.Add(this.organisationTreeView);
            // 
            // organisationSplitContainer.Panel2
            // 
            this.organisationSplitContainer.Panel2.Controls.Add(this.organisationHtmlBoxControl);
            // 
            // organisationTreeView
            // 
            resources.ApplyResources(this.organisationTreeView, "organisationTreeView");
            this.organisationTreeView.ImageList = this.imageList;
            this.organisationTreeView.Name = "organisationTreeView";
            this.organisationTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.organisationTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // organisationHtmlBoxControl
            // 
            resources.ApplyResources(this.organisationHtmlBoxControl, "organisationHtmlBoxControl");
            this.organisationHtmlBoxControl.Name = "organisationHtmlBoxControl";
            // 
            // csvSplitContainer
            // 
            resources.ApplyResources(this.csvSplitContainer, "csvSplitContainer");
            this.csvSplitContainer.Name = "csvSplitContainer";
            // 
            // csvSplitContainer.Panel1
            // 
            this.csvSplitContainer.Panel1.Controls.Add(this.csvTreeView);
            // 
            // csvSplitContainer.Panel2
            // 
            this.csvSplitContainer.Panel2.Controls.Add(this.csvHtmlBoxControl);
            // 
            // csvTreeView
            // 
            resources.ApplyResources(this.csvTreeView, "csvTreeView");
            this.csvTreeView.ImageList = this.imageList;
            this.csvTreeView.Name = "csvTreeView";
            this.csvTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.csvTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // csvHtmlBoxControl
            // 
            resources.ApplyResources(this.csvHtmlBoxControl, "csvHtmlBoxControl");
            this.csvHtmlBoxControl.Name = "csvHtmlBoxControl";
            // 
            // accountSplitContainer
            // 
            resources.ApplyResources(this.accountSplitContainer, "accountSplitContainer");
            this.accountSplitContainer.Name = "accountSplitContainer";
            // 
            // accountSplitContainer.Panel1
            // 
            this.accountSplitContainer.Panel1.Controls.Add(this.accountTreeView);
            // 
            // accountSplitContainer.Panel2
            // 
            this.accountSplitContainer.Panel2.Controls.Add(this.accountHtmlBoxControl);
            // 
            // accountTreeView
            // 
            resources.ApplyResources(this.accountTreeView, "accountTreeView");
            this.accountTreeView.ImageList = this.imageList;
            this.accountTreeView.Name = "accountTreeView";
            this.accountTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.accountTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // accountHtmlBoxControl
            // 
            resources.ApplyResources(this.accountHtmlBoxControl, "accountHtmlBoxControl");
            this.accountHtmlBoxControl.Name = "accountHtmlBoxControl";
            // 
            // vatSplitContainer
            // 
            resources.ApplyResources(this.vatSplitContainer, "vatSplitContainer");
            this.vatSplitContainer.Name = "vatSplitContainer";
            // 
            // vatSplitContainer.Panel1
            // 
            this.vatSplitContainer.Panel1.Controls.Add(this.vatTreeView);
            // 
            // vatSplitContainer.Panel2
            // 
            this.vatSplitContainer.Panel2.Controls.Add(this.vatHtmlBoxControl);
            // 
            // vatTreeView
            // 
            resources.ApplyResources(this.vatTreeView, "vatTreeView");
            this.vatTreeView.ImageList = this.imageList;
            this.vatTreeView.Name = "vatTreeView";
            this.vatTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.vatTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // vatHtmlBoxControl
            // 
            resources.ApplyResources(this.vatHtmlBoxControl, "vatHtmlBoxControl");
            this.vatHtmlBoxControl.Name = "vatHtmlBoxControl";
            // 
            // labelSplitContainer
            // 
            resources.ApplyResources(this.labelSplitContainer, "labelSplitContainer");
            this.labelSplitContainer.Name = "labelSplitContainer";
            // 
            // labelSplitContainer.Panel1
            // 
            this.labelSplitContainer.Panel1.Controls.Add(this.labelTreeView);
            // 
            // labelSplitContainer.Panel2
            // 
            this.labelSplitContainer.Panel2.Controls.Add(this.labelHtmlBoxControl);
            // 
            // labelTreeView
            // 
            resources.ApplyResources(this.labelTreeView, "labelTreeView");
            this.labelTreeView.ImageList = this.imageList;
            this.labelTreeView.Name = "labelTreeView";
            this.labelTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.labelTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // labelHtmlBoxControl
            // 
            resources.ApplyResources(this.labelHtmlBoxControl, "labelHtmlBoxControl");
            this.labelHtmlBoxControl.Name = "labelHtmlBoxControl";
            // 
            // connectivitySplitContainer
            // 
            resources.ApplyResources(this.connectivitySplitContainer, "connectivitySplitContainer");
            this.connectivitySplitContainer.Name = "connectivitySplitContainer";
            // 
            // connectivitySplitContainer.Panel1
            // 
            this.connectivitySplitContainer.Panel1.Controls.Add(this.connectivityTreeView);
            // 
            // connectivitySplitContainer.Panel2
            // 
            this.connectivitySplitContainer.Panel2.Controls.Add(this.connectivityHtmlBoxControl);
            // 
            // connectivityTreeView
            // 
            resources.ApplyResources(this.connectivityTreeView, "connectivityTreeView");
            this.connectivityTreeView.ImageList = this.imageList;
            this.connectivityTreeView.Name = "connectivityTreeView";
            this.connectivityTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.connectivityTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // connectivityHtmlBoxControl
            // 
            resources.ApplyResources(this.connectivityHtmlBoxControl, "connectivityHtmlBoxControl");
            this.connectivityHtmlBoxControl.Name = "connectivityHtmlBoxControl";
            // 
            // templateSplitContainer
            // 
            resources.ApplyResources(this.templateSplitContainer, "templateSplitContainer");
            this.templateSplitContainer.Name = "templateSplitContainer";
            // 
            // templateSplitContainer.Panel1
            // 
            this.templateSplitContainer.Panel1.Controls.Add(this.templateTreeView);
            // 
            // templateSplitContainer.Panel2
            // 
            this.templateSplitContainer.Panel2.Controls.Add(this.templateHtmlBoxControl);
            // 
            // templateTreeView
            // 
            resources.ApplyResources(this.templateTreeView, "templateTreeView");
            this.templateTreeView.ImageList = this.imageList;
            this.templateTreeView.Name = "templateTreeView";
            this.templateTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.templateTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // templateHtmlBoxControl
            // 
            resources.ApplyResources(this.templateHtmlBoxControl, "templateHtmlBoxControl");
            this.templateHtmlBoxControl.Name = "templateHtmlBoxControl";
            // 
            // currencySplitContainer
            // 
            resources.ApplyResources(this.currencySplitContainer, "currencySplitContainer");
            this.currencySplitContainer.Name = "currencySplitContainer";
            // 
            // currencySplitContainer.Panel1
            // 
            this.currencySplitContainer.Panel1.Controls.Add(this.currencyTreeView);
            // 
            // currencySplitContainer.Panel2
            // 
            this.currencySplitContainer.Panel2.Controls.Add(this.currencyHtmlBoxControl);
            // 
            // currencyTreeView
            // 
            resources.ApplyResources(this.currencyTreeView, "currencyTreeView");
            this.currencyTreeView.ImageList = this.imageList;
            this.currencyTreeView.Name = "currencyTreeView";
            this.currencyTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.currencyTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView_MouseDown);
            // 
            // currencyHtmlBoxControl
            // 
            resources.ApplyResources(this.currencyHtmlBoxControl, "currencyHtmlBoxControl");
            this.currencyHtmlBoxControl.Name = "currencyHtmlBoxControl";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.RoyalBlue;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveCloseToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.AliceBlue;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.disk_blue;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveCloseToolStripMenuItem
            // 
            this.saveCloseToolStripMenuItem.Name = "saveCloseToolStripMenuItem";
            resources.ApplyResources(this.saveCloseToolStripMenuItem, "saveCloseToolStripMenuItem");
            this.saveCloseToolStripMenuItem.Click += new System.EventHandler(this.saveCloseToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.SettingsToolStripSeparator,
            this.productsToolStripMenuItem,
            this.vouchersToolStripMenuItem,
            this.businessYearToolStripMenuItem,
            this.miscellaneoustoolStripSeparator,
            this.ruleAddToolStripMenuItem,
            this.ruleCopyToolStripMenuItem,
            this.ruleEditToolStripMenuItem,
            this.ruleDeleteToolStripMenuItem,
            this.ruleToolStripSeparator,
            this.eftConfigurationWizardToolStripMenuItem,
            this.newBranchMigrationWizardToolStripMenuItem,
            this.printCreditSlipsToolStripMenuItem,
            this.updateOrganisationToolStripMenuItem,
            this.printToolStripMenuItem,
            this.acquirerChangeToolStripMenuItem,
            this.eBICSAdminToolStripMenuItem});
            this.editToolStripMenuItem.ForeColor = System.Drawing.Color.AliceBlue;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.preferences;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // SettingsToolStripSeparator
            // 
            this.SettingsToolStripSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.SettingsToolStripSeparator.Name = "SettingsToolStripSeparator";
            resources.ApplyResources(this.SettingsToolStripSeparator, "SettingsToolStripSeparator");
            // 
            // productsToolStripMenuItem
            // 
            this.productsToolStripMenuItem.Name = "productsToolStripMenuItem";
            resources.ApplyResources(this.productsToolStripMenuItem, "productsToolStripMenuItem");
            this.productsToolStripMenuItem.Click += new System.EventHandler(this.productsToolStripMenuItem_Click);
            // 
            // vouchersToolStripMenuItem
            // 
            this.vouchersToolStripMenuItem.Name = "vouchersToolStripMenuItem";
            resources.ApplyResources(this.vouchersToolStripMenuItem, "vouchersToolStripMenuItem");
            this.vouchersToolStripMenuItem.Click += new System.EventHandler(this.vouchersToolStripMenuItem_Click);
            // 
            // businessYearToolStripMenuItem
            // 
            this.businessYearToolStripMenuItem.Name = "businessYearToolStripMenuItem";
            resources.ApplyResources(this.businessYearToolStripMenuItem, "businessYearToolStripMenuItem");
            this.businessYearToolStripMenuItem.Click += new System.EventHandler(this.businessYearToolStripMenuItem_Click);
            // 
            // miscellaneoustoolStripSeparator
            // 
            this.miscellaneoustoolStripSeparator.Name = "miscellaneoustoolStripSeparator";
            resources.ApplyResources(this.miscellaneoustoolStripSeparator, "miscellaneoustoolStripSeparator");
            // 
            // ruleAddToolStripMenuItem
            // 
            this.ruleAddToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.document_add;
            this.ruleAddToolStripMenuItem.Name = "ruleAddToolStripMenuItem";
            resources.ApplyResources(this.ruleAddToolStripMenuItem, "ruleAddToolStripMenuItem");
            this.ruleAddToolStripMenuItem.Click += new System.EventHandler(this.ruleAddToolStripMenuItem_Click);
            // 
            // ruleCopyToolStripMenuItem
            // 
            this.ruleCopyToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.copy;
            this.ruleCopyToolStripMenuItem.Name = "ruleCopyToolStripMenuItem";
            resources.ApplyResources(this.ruleCopyToolStripMenuItem, "ruleCopyToolStripMenuItem");
            this.ruleCopyToolStripMenuItem.Click += new System.EventHandler(this.ruleCopyToolStripMenuItem_Click);
            // 
            // ruleEditToolStripMenuItem
            // 
            this.ruleEditToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.document_edit;
            this.ruleEditToolStripMenuItem.Name = "ruleEditToolStripMenuItem";
            resources.ApplyResources(this.ruleEditToolStripMenuItem, "ruleEditToolStripMenuItem");
            this.ruleEditToolStripMenuItem.Click += new System.EventHandler(this.ruleEditToolStripMenuItem_Click);
            // 
            // ruleDeleteToolStripMenuItem
            // 
            this.ruleDeleteToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.document_delete;
            this.ruleDeleteToolStripMenuItem.Name = "ruleDeleteToolStripMenuItem";
            resources.ApplyResources(this.ruleDeleteToolStripMenuItem, "ruleDeleteToolStripMenuItem");
            this.ruleDeleteToolStripMenuItem.Click += new System.EventHandler(this.ruleDeleteToolStripMenuItem_Click);
            // 
            // ruleToolStripSeparator
            // 
            this.ruleToolStripSeparator.Name = "ruleToolStripSeparator";
            resources.ApplyResources(this.ruleToolStripSeparator, "ruleToolStripSeparator");
            // 
            // eftConfigurationWizardToolStripMenuItem
            // 
            this.eftConfigurationWizardToolStripMenuItem.Name = "eftConfigurationWizardToolStripMenuItem";
            resources.ApplyResources(this.eftConfigurationWizardToolStripMenuItem, "eftConfigurationWizardToolStripMenuItem");
            this.eftConfigurationWizardToolStripMenuItem.Click += new System.EventHandler(this.eftConfigurationWizardToolStripMenuItem_Click);
            // 
            // newBranchMigrationWizardToolStripMenuItem
            // 
            this.newBranchMigrationWizardToolStripMenuItem.Name = "newBranchMigrationWizardToolStripMenuItem";
            resources.ApplyResources(this.newBranchMigrationWizardToolStripMenuItem, "newBranchMigrationWizardToolStripMenuItem");
            this.newBranchMigrationWizardToolStripMenuItem.Click += new System.EventHandler(this.newBranchMigrationWizardToolStripMenuItem_Click);
            // 
            // printCreditSlipsToolStripMenuItem
            // 
            this.printCreditSlipsToolStripMenuItem.Name = "printCreditSlipsToolStripMenuItem";
            resources.ApplyResources(this.printCreditSlipsToolStripMenuItem, "printCreditSlipsToolStripMenuItem");
            this.printCreditSlipsToolStripMenuItem.Click += new System.EventHandler(this.printCreditSlipsToolStripMenuItem_Click);
            // 
            // updateOrganisationToolStripMenuItem
            // 
            this.updateOrganisationToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.refresh;
            this.updateOrganisationToolStripMenuItem.Name = "updateOrganisationToolStripMenuItem";
            resources.ApplyResources(this.updateOrganisationToolStripMenuItem, "updateOrganisationToolStripMenuItem");
            this.updateOrganisationToolStripMenuItem.Click += new System.EventHandler(this.updateOrganisationToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentViewToolStripMenuItem,
            this.reportToolStripMenuItem});
            this.printToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.printer;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            // 
            // currentViewToolStripMenuItem
            // 
            this.currentViewToolStripMenuItem.Name = "currentViewToolStripMenuItem";
            resources.ApplyResources(this.currentViewToolStripMenuItem, "currentViewToolStripMenuItem");
            this.currentViewToolStripMenuItem.Click += new System.EventHandler(this.currentViewToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            resources.ApplyResources(this.reportToolStripMenuItem, "reportToolStripMenuItem");
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // acquirerChangeToolStripMenuItem
            // 
            this.acquirerChangeToolStripMenuItem.Name = "acquirerChangeToolStripMenuItem";
            resources.ApplyResources(this.acquirerChangeToolStripMenuItem, "acquirerChangeToolStripMenuItem");
            this.acquirerChangeToolStripMenuItem.Click += new System.EventHandler(this.acquirerChangeToolStripMenuItem_Click);
            // 
            // eBICSAdminToolStripMenuItem
            // 
            this.eBICSAdminToolStripMenuItem.Name = "eBICSAdminToolStripMenuItem";
            resources.ApplyResources(this.eBICSAdminToolStripMenuItem, "eBICSAdminToolStripMenuItem");
            this.eBICSAdminToolStripMenuItem.Click += new System.EventHandler(this.eBICSAdminToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eventLogToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exportElementsToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.AliceBlue;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // eventLogToolStripMenuItem
            // 
            this.eventLogToolStripMenuItem.Name = "eventLogToolStripMenuItem";
            resources.ApplyResources(this.eventLogToolStripMenuItem, "eventLogToolStripMenuItem");
            this.eventLogToolStripMenuItem.Click += new System.EventHandler(this.eventLogToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.about;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exportElementsToolStripMenuItem
            // 
            this.exportElementsToolStripMenuItem.Name = "exportElementsToolStripMenuItem";
            resources.ApplyResources(this.exportElementsToolStripMenuItem, "exportElementsToolStripMenuItem");
            this.exportElementsToolStripMenuItem.Click += new System.EventHandler(this.exportElementsToolStripMenuItem_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.ContextMenuStrip = this.contextMenuStrip;
            this.tabControl.Controls.Add(this.eftTabPage);
            this.tabControl.Controls.Add(this.esrTabPage);
            this.tabControl.Controls.Add(this.swiftTabPage);
            this.tabControl.Controls.Add(this.organisationTabPage);
            this.tabControl.Controls.Add(this.csvTabPage);
            this.tabControl.Controls.Add(this.accountTabPage);
            this.tabControl.Controls.Add(this.currencyTabPage);
            this.tabControl.Controls.Add(this.vatTabPage);
            this.tabControl.Controls.Add(this.labelTabPage);
            this.tabControl.Controls.Add(this.connectivityTabPage);
            this.tabControl.Controls.Add(this.templateTabPage);
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.DoubleClick += new System.EventHandler(this.tabControl_DoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.csvConfigAddMenuItem1,
            this.csvConfigEditMenuItem1,
            this.csvConfigDeleteMenuItem1,
            this.csvConfigSplitterMenuItem1,
            this.organisationUpdateMenuItem1,
            this.organisationSplitterMenuItem1,
            this.ruleAddMenuItem1,
            this.ruleCopyMenuItem1,
            this.ruleEditMenuItem1,
            this.ruleDeleteMenuItem1,
            this.ruleSplitterMenuItem1,
            this.accountAddMenuItem1,
            this.accountEditMenuItem1,
            this.accountDeleteMenuItem1,
            this.accountPreviewMenuItem1,
            this.accountPreviewAllMenuItem1,
            this.accountSplitterMenuItem1,
            this.vatAddMenuItem1,
            this.vatEditMenuItem1,
            this.vatDeleteMenuItem1,
            this.vatSplitterMenuItem1,
            this.itemLabelSelectionToolStripMenuItem,
            this.itemLabelAddToolStripMenuItem,
            this.itemLabelEditToolStripMenuItem,
            this.itemLabelDeleteToolStripMenuItem,
            this.itemLabelSplitterMenuItem,
            this.branchAddToRuleMenuItem1,
            this.branchDeleteFromRuleMenuItem1,
            this.branchDeleteFromEveryEFTRuleMenuItem1,
            this.branchDeleteFromEveryESRRuleMenuItem1,
            this.branchDeleteToolStripMenuItem,
            this.branchEditMenuItem1,
            this.branchSplitterMenuItem,
            this.connectorAddMenuItem,
            this.connectorEditMenuItem,
            this.connectorDeleteMenuItem,
            this.connectorSplitterMenuItem,
            this.templateAddMenuItem,
            this.templateEditMenuItem,
            this.templateDeleteMenuItem,
            this.templateSplitterMenuItem,
            this.childruleAddMenuItem,
            this.childruleAttachMenuItem,
            this.childruleCopyMenuItem,
            this.childruleEditMenuItem,
            this.childruleDetachMenuItem,
            this.childruleRemoveMenuItem,
            this.childruleSplitterMenuItem,
            this.currencyAddMenuItem,
            this.currencyEditMenuItem,
            this.currencyRemoveMenuItem,
            this.currencySplitterMenuItem,
            this.expandMenuItem,
            this.collapseMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Popup);
            this.contextMenuStrip.Opened += new System.EventHandler(this.contextMenuStrip_Opened);
            // 
            // csvConfigAddMenuItem1
            // 
            resources.ApplyResources(this.csvConfigAddMenuItem1, "csvConfigAddMenuItem1");
            this.csvConfigAddMenuItem1.Name = "csvConfigAddMenuItem1";
            this.csvConfigAddMenuItem1.Click += new System.EventHandler(this.csvConfigAddMenuItem_Click);
            // 
            // csvConfigEditMenuItem1
            // 
            this.csvConfigEditMenuItem1.Image = global::FIBUGUI.Properties.Resources.pencil;
            this.csvConfigEditMenuItem1.Name = "csvConfigEditMenuItem1";
            resources.ApplyResources(this.csvConfigEditMenuItem1, "csvConfigEditMenuItem1");
            this.csvConfigEditMenuItem1.Click += new System.EventHandler(this.csvConfigEditMenuItem_Click);
            // 
            // csvConfigDeleteMenuItem1
            // 
            resources.ApplyResources(this.csvConfigDeleteMenuItem1, "csvConfigDeleteMenuItem1");
            this.csvConfigDeleteMenuItem1.Name = "csvConfigDeleteMenuItem1";
            this.csvConfigDeleteMenuItem1.Click += new System.EventHandler(this.csvConfigDeleteMenuItem_Click);
            // 
            // csvConfigSplitterMenuItem1
            // 
            this.csvConfigSplitterMenuItem1.Name = "csvConfigSplitterMenuItem1";
            resources.ApplyResources(this.csvConfigSplitterMenuItem1, "csvConfigSplitterMenuItem1");
            // 
            // organisationUpdateMenuItem1
            // 
            this.organisationUpdateMenuItem1.Image = global::FIBUGUI.Properties.Resources.refresh;
            this.organisationUpdateMenuItem1.Name = "organisationUpdateMenuItem1";
            resources.ApplyResources(this.organisationUpdateMenuItem1, "organisationUpdateMenuItem1");
            this.organisationUpdateMenuItem1.Click += new System.EventHandler(this.organisationUpdateMenuItem_Click);
            // 
            // organisationSplitterMenuItem1
            // 
            this.organisationSplitterMenuItem1.Name = "organisationSplitterMenuItem1";
            resources.ApplyResources(this.organisationSplitterMenuItem1, "organisationSplitterMenuItem1");
            // 
            // ruleAddMenuItem1
            // 
            resources.ApplyResources(this.ruleAddMenuItem1, "ruleAddMenuItem1");
            this.ruleAddMenuItem1.Name = "ruleAddMenuItem1";
            this.ruleAddMenuItem1.Click += new System.EventHandler(this.ruleAddMenuItem_Click);
            // 
            // ruleCopyMenuItem1
            // 
            this.ruleCopyMenuItem1.Image = global::FIBUGUI.Properties.Resources.copy;
            this.ruleCopyMenuItem1.Name = "ruleCopyMenuItem1";
            resources.ApplyResources(this.ruleCopyMenuItem1, "ruleCopyMenuItem1");
            this.ruleCopyMenuItem1.Click += new System.EventHandler(this.ruleCopyMenuItem_Click);
            // 
            // ruleEditMenuItem1
            // 
            this.ruleEditMenuItem1.Image = global::FIBUGUI.Properties.Resources.pencil;
            this.ruleEditMenuItem1.Name = "ruleEditMenuItem1";
            resources.ApplyResources(this.ruleEditMenuItem1, "ruleEditMenuItem1");
            this.ruleEditMenuItem1.Click += new System.EventHandler(this.ruleEditMenuItem_Click);
            // 
            // ruleDeleteMenuItem1
            // 
            resources.ApplyResources(this.ruleDeleteMenuItem1, "ruleDeleteMenuItem1");
            this.ruleDeleteMenuItem1.Name = "ruleDeleteMenuItem1";
            this.ruleDeleteMenuItem1.Click += new System.EventHandler(this.ruleDeleteMenuItem_Click);
            // 
            // ruleSplitterMenuItem1
            // 
            this.ruleSplitterMenuItem1.Name = "ruleSplitterMenuItem1";
            resources.ApplyResources(this.ruleSplitterMenuItem1, "ruleSplitterMenuItem1");
            // 
            // accountAddMenuItem1
            // 
            resources.ApplyResources(this.accountAddMenuItem1, "accountAddMenuItem1");
            this.accountAddMenuItem1.Name = "accountAddMenuItem1";
            this.accountAddMenuItem1.Click += new System.EventHandler(this.accountNewMenuItem_Click);
            // 
            // accountEditMenuItem1
            // 
            this.accountEditMenuItem1.Image = global::FIBUGUI.Properties.Resources.pencil;
            this.accountEditMenuItem1.Name = "accountEditMenuItem1";
            resources.ApplyResources(this.accountEditMenuItem1, "accountEditMenuItem1");
            this.accountEditMenuItem1.Click += new System.EventHandler(this.accountEditMenuItem_Click);
            // 
            // accountDeleteMenuItem1
            // 
            resources.ApplyResources(this.accountDeleteMenuItem1, "accountDeleteMenuItem1");
            this.accountDeleteMenuItem1.Name = "accountDeleteMenuItem1";
            this.accountDeleteMenuItem1.Click += new System.EventHandler(this.accountDeleteMenuItem_Click);
            // 
            // accountPreviewMenuItem1
            // 
            this.accountPreviewMenuItem1.Name = "accountPreviewMenuItem1";
            resources.ApplyResources(this.accountPreviewMenuItem1, "accountPreviewMenuItem1");
            this.accountPreviewMenuItem1.Click += new System.EventHandler(this.accountPreviewMenuItem_Click);
            // 
            // accountPreviewAllMenuItem1
            // 
            this.accountPreviewAllMenuItem1.Name = "accountPreviewAllMenuItem1";
            resources.ApplyResources(this.accountPreviewAllMenuItem1, "accountPreviewAllMenuItem1");
            this.accountPreviewAllMenuItem1.Click += new System.EventHandler(this.accountPreviewAllMenuItem_Click);
            // 
            // accountSplitterMenuItem1
            // 
            this.accountSplitterMenuItem1.Name = "accountSplitterMenuItem1";
            resources.ApplyResources(this.accountSplitterMenuItem1, "accountSplitterMenuItem1");
            // 
            // vatAddMenuItem1
            // 
            resources.ApplyResources(this.vatAddMenuItem1, "vatAddMenuItem1");
            this.vatAddMenuItem1.Name = "vatAddMenuItem1";
            this.vatAddMenuItem1.Click += new System.EventHandler(this.vatAddMenuItem_Click);
            // 
            // vatEditMenuItem1
            // 
            this.vatEditMenuItem1.Image = global::FIBUGUI.Properties.Resources.pencil;
            this.vatEditMenuItem1.Name = "vatEditMenuItem1";
            resources.ApplyResources(this.vatEditMenuItem1, "vatEditMenuItem1");
            this.vatEditMenuItem1.Click += new System.EventHandler(this.vatEditMenuItem_Click);
            // 
            // vatDeleteMenuItem1
            // 
            resources.ApplyResources(this.vatDeleteMenuItem1, "vatDeleteMenuItem1");
            this.vatDeleteMenuItem1.Name = "vatDeleteMenuItem1";
            this.vatDeleteMenuItem1.Click += new System.EventHandler(this.vatDeleteMenuItem_Click);
            // 
            // vatSplitterMenuItem1
            // 
            this.vatSplitterMenuItem1.Name = "vatSplitterMenuItem1";
            resources.ApplyResources(this.vatSplitterMenuItem1, "vatSplitterMenuItem1");
            // 
            // itemLabelSelectionToolStripMenuItem
            // 
            resources.ApplyResources(this.itemLabelSelectionToolStripMenuItem, "itemLabelSelectionToolStripMenuItem");
            this.itemLabelSelectionToolStripMenuItem.Name = "itemLabelSelectionToolStripMenuItem";
            // 
            // itemLabelAddToolStripMenuItem
            // 
            this.itemLabelAddToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.add2;
            this.itemLabelAddToolStripMenuItem.Name = "itemLabelAddToolStripMenuItem";
            resources.ApplyResources(this.itemLabelAddToolStripMenuItem, "itemLabelAddToolStripMenuItem");
            this.itemLabelAddToolStripMenuItem.Click += new System.EventHandler(this.itemLabelAddToolStripMenuItem_Click);
            // 
            // itemLabelEditToolStripMenuItem
            // 
            this.itemLabelEditToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.pencil;
            this.itemLabelEditToolStripMenuItem.Name = "itemLabelEditToolStripMenuItem";
            resources.ApplyResources(this.itemLabelEditToolStripMenuItem, "itemLabelEditToolStripMenuItem");
            this.itemLabelEditToolStripMenuItem.Click += new System.EventHandler(this.itemLabelEditToolStripMenuItem_Click);
            // 
            // itemLabelDeleteToolStripMenuItem
            // 
            this.itemLabelDeleteToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.itemLabelDeleteToolStripMenuItem.Name = "itemLabelDeleteToolStripMenuItem";
            resources.ApplyResources(this.itemLabelDeleteToolStripMenuItem, "itemLabelDeleteToolStripMenuItem");
            this.itemLabelDeleteToolStripMenuItem.Click += new System.EventHandler(this.itemLabelDeleteToolStripMenuItem_Click);
            // 
            // itemLabelSplitterMenuItem
            // 
            this.itemLabelSplitterMenuItem.Name = "itemLabelSplitterMenuItem";
            resources.ApplyResources(this.itemLabelSplitterMenuItem, "itemLabelSplitterMenuItem");
            // 
            // branchAddToRuleMenuItem1
            // 
            this.branchAddToRuleMenuItem1.Name = "branchAddToRuleMenuItem1";
            resources.ApplyResources(this.branchAddToRuleMenuItem1, "branchAddToRuleMenuItem1");
            // 
            // branchDeleteFromRuleMenuItem1
            // 
            this.branchDeleteFromRuleMenuItem1.Name = "branchDeleteFromRuleMenuItem1";
            resources.ApplyResources(this.branchDeleteFromRuleMenuItem1, "branchDeleteFromRuleMenuItem1");
            // 
            // branchDeleteFromEveryEFTRuleMenuItem1
            // 
            this.branchDeleteFromEveryEFTRuleMenuItem1.Name = "branchDeleteFromEveryEFTRuleMenuItem1";
            resources.ApplyResources(this.branchDeleteFromEveryEFTRuleMenuItem1, "branchDeleteFromEveryEFTRuleMenuItem1");
            this.branchDeleteFromEveryEFTRuleMenuItem1.Click += new System.EventHandler(this.branchDeleteFromEveryEFTRuleMenuItem_Click);
            // 
            // branchDeleteFromEveryESRRuleMenuItem1
            // 
            this.branchDeleteFromEveryESRRuleMenuItem1.Name = "branchDeleteFromEveryESRRuleMenuItem1";
            resources.ApplyResources(this.branchDeleteFromEveryESRRuleMenuItem1, "branchDeleteFromEveryESRRuleMenuItem1");
            this.branchDeleteFromEveryESRRuleMenuItem1.Click += new System.EventHandler(this.branchDeleteFromEveryESRRuleMenuItem_Click);
            // 
            // branchDeleteToolStripMenuItem
            // 
            this.branchDeleteToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.branchDeleteToolStripMenuItem.Name = "branchDeleteToolStripMenuItem";
            resources.ApplyResources(this.branchDeleteToolStripMenuItem, "branchDeleteToolStripMenuItem");
            this.branchDeleteToolStripMenuItem.Click += new System.EventHandler(this.branchDeleteToolStripMenuItem_Click_1);
            // 
            // branchEditMenuItem1
            // 
            this.branchEditMenuItem1.Image = global::FIBUGUI.Properties.Resources.pencil;
            this.branchEditMenuItem1.Name = "branchEditMenuItem1";
            resources.ApplyResources(this.branchEditMenuItem1, "branchEditMenuItem1");
            this.branchEditMenuItem1.Click += new System.EventHandler(this.branchEditMenuItem_Click);
            // 
            // branchSplitterMenuItem
            // 
            this.branchSplitterMenuItem.Name = "branchSplitterMenuItem";
            resources.ApplyResources(this.branchSplitterMenuItem, "branchSplitterMenuItem");
            // 
            // connectorAddMenuItem
            // 
            this.connectorAddMenuItem.Image = global::FIBUGUI.Properties.Resources.add2;
            this.connectorAddMenuItem.Name = "connectorAddMenuItem";
            resources.ApplyResources(this.connectorAddMenuItem, "connectorAddMenuItem");
            this.connectorAddMenuItem.Click += new System.EventHandler(this.connectorAddMenuItem_Click);
            // 
            // connectorEditMenuItem
            // 
            this.connectorEditMenuItem.Image = global::FIBUGUI.Properties.Resources.pencil;
            this.connectorEditMenuItem.Name = "connectorEditMenuItem";
            resources.ApplyResources(this.connectorEditMenuItem, "connectorEditMenuItem");
            this.connectorEditMenuItem.Click += new System.EventHandler(this.connectorEditMenuItem_Click);
            // 
            // connectorDeleteMenuItem
            // 
            this.connectorDeleteMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.connectorDeleteMenuItem.Name = "connectorDeleteMenuItem";
            resources.ApplyResources(this.connectorDeleteMenuItem, "connectorDeleteMenuItem");
            this.connectorDeleteMenuItem.Click += new System.EventHandler(this.connectorDeleteMenuItem_Click);
            // 
            // connectorSplitterMenuItem
            // 
            this.connectorSplitterMenuItem.Name = "connectorSplitterMenuItem";
            resources.ApplyResources(this.connectorSplitterMenuItem, "connectorSplitterMenuItem");
            // 
            // templateAddMenuItem
            // 
            resources.ApplyResources(this.templateAddMenuItem, "templateAddMenuItem");
            this.templateAddMenuItem.Name = "templateAddMenuItem";
            this.templateAddMenuItem.Click += new System.EventHandler(this.templateAddMenuItem_Click);
            // 
            // templateEditMenuItem
            // 
            this.templateEditMenuItem.Image = global::FIBUGUI.Properties.Resources.pencil;
            this.templateEditMenuItem.Name = "templateEditMenuItem";
            resources.ApplyResources(this.templateEditMenuItem, "templateEditMenuItem");
            this.templateEditMenuItem.Click += new System.EventHandler(this.templateEditMenuItem_Click);
            // 
            // templateDeleteMenuItem
            // 
            this.templateDeleteMenuItem.Name = "templateDeleteMenuItem";
            resources.ApplyResources(this.templateDeleteMenuItem, "templateDeleteMenuItem");
            this.templateDeleteMenuItem.Click += new System.EventHandler(this.templateDeleteMenuItem_Click);
            // 
            // templateSplitterMenuItem
            // 
            this.templateSplitterMenuItem.Name = "templateSplitterMenuItem";
            resources.ApplyResources(this.templateSplitterMenuItem, "templateSplitterMenuItem");
            // 
            // childruleAddMenuItem
            // 
            this.childruleAddMenuItem.Image = global::FIBUGUI.Properties.Resources.add2;
            this.childruleAddMenuItem.Name = "childruleAddMenuItem";
            resources.ApplyResources(this.childruleAddMenuItem, "childruleAddMenuItem");
            this.childruleAddMenuItem.Click += new System.EventHandler(this.childruleAddMenuItem_Click);
            // 
            // childruleAttachMenuItem
            // 
            this.childruleAttachMenuItem.Name = "childruleAttachMenuItem";
            resources.ApplyResources(this.childruleAttachMenuItem, "childruleAttachMenuItem");
            // 
            // childruleCopyMenuItem
            // 
            this.childruleCopyMenuItem.Image = global::FIBUGUI.Properties.Resources.copy;
            this.childruleCopyMenuItem.Name = "childruleCopyMenuItem";
            resources.ApplyResources(this.childruleCopyMenuItem, "childruleCopyMenuItem");
            this.childruleCopyMenuItem.Click += new System.EventHandler(this.childruleCopyMenuItem_Click);
            // 
            // childruleEditMenuItem
            // 
            this.childruleEditMenuItem.Image = global::FIBUGUI.Properties.Resources.pencil;
            this.childruleEditMenuItem.Name = "childruleEditMenuItem";
            resources.ApplyResources(this.childruleEditMenuItem, "childruleEditMenuItem");
            this.childruleEditMenuItem.Click += new System.EventHandler(this.childruleEditMenuItem_Click);
            // 
            // childruleDetachMenuItem
            // 
            this.childruleDetachMenuItem.Name = "childruleDetachMenuItem";
            resources.ApplyResources(this.childruleDetachMenuItem, "childruleDetachMenuItem");
            this.childruleDetachMenuItem.Click += new System.EventHandler(this.childruleDetachMenuItem_Click);
            // 
            // childruleRemoveMenuItem
            // 
            this.childruleRemoveMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.childruleRemoveMenuItem.Name = "childruleRemoveMenuItem";
            resources.ApplyResources(this.childruleRemoveMenuItem, "childruleRemoveMenuItem");
            this.childruleRemoveMenuItem.Click += new System.EventHandler(this.childruleRemoveMenuItem_Click);
            // 
            // childruleSplitterMenuItem
            // 
            this.childruleSplitterMenuItem.Name = "childruleSplitterMenuItem";
            resources.ApplyResources(this.childruleSplitterMenuItem, "childruleSplitterMenuItem");
            // 
            // currencyAddMenuItem
            // 
            this.currencyAddMenuItem.Image = global::FIBUGUI.Properties.Resources.add2;
            this.currencyAddMenuItem.Name = "currencyAddMenuItem";
            resources.ApplyResources(this.currencyAddMenuItem, "currencyAddMenuItem");
            this.currencyAddMenuItem.Click += new System.EventHandler(this.currencyAddMenuItem_Click);
            // 
            // currencyEditMenuItem
            // 
            this.currencyEditMenuItem.Image = global::FIBUGUI.Properties.Resources.pencil;
            this.currencyEditMenuItem.Name = "currencyEditMenuItem";
            resources.ApplyResources(this.currencyEditMenuItem, "currencyEditMenuItem");
            this.currencyEditMenuItem.Click += new System.EventHandler(this.currencyEditMenuItem_Click);
            // 
            // currencyRemoveMenuItem
            // 
            this.currencyRemoveMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.currencyRemoveMenuItem.Name = "currencyRemoveMenuItem";
            resources.ApplyResources(this.currencyRemoveMenuItem, "currencyRemoveMenuItem");
            this.currencyRemoveMenuItem.Click += new System.EventHandler(this.currencyRemoveMenuItem_Click);
            // 
            // currencySplitterMenuItem
            // 
            this.currencySplitterMenuItem.Name = "currencySplitterMenuItem";
            resources.ApplyResources(this.currencySplitterMenuItem, "currencySplitterMenuItem");
            // 
            // expandMenuItem
            // 
            this.expandMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.expandMenuItem.Name = "expandMenuItem";
            resources.ApplyResources(this.expandMenuItem, "expandMenuItem");
            this.expandMenuItem.Click += new System.EventHandler(this.expandMenuItem_Click);
            // 
            // collapseMenuItem
            // 
            this.collapseMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.collapseMenuItem.Name = "collapseMenuItem";
            resources.ApplyResources(this.collapseMenuItem, "collapseMenuItem");
            this.collapseMenuItem.Click += new System.EventHandler(this.collapseMenuItem_Click);
            // 
            // eftTabPage
            // 
            this.eftTabPage.Controls.Add(this.eftSplitContainer);
            resources.ApplyResources(this.eftTabPage, "eftTabPage");
            this.eftTabPage.Name = "eftTabPage";
            this.eftTabPage.UseVisualStyleBackColor = true;
            // 
            // esrTabPage
            // 
            this.esrTabPage.Controls.Add(this.esrSplitContainer);
            resources.ApplyResources(this.esrTabPage, "esrTabPage");
            this.esrTabPage.Name = "esrTabPage";
            this.esrTabPage.UseVisualStyleBackColor = true;
            // 
            // swiftTabPage
            // 
            this.swiftTabPage.Controls.Add(this.swiftSplitContainer);
            resources.ApplyResources(this.swiftTabPage, "swiftTabPage");
            this.swiftTabPage.Name = "swiftTabPage";
            this.swiftTabPage.UseVisualStyleBackColor = true;
            // 
            // organisationTabPage
            // 
            this.organisationTabPage.Controls.Add(this.organisationSplitContainer);
            resources.ApplyResources(this.organisationTabPage, "organisationTabPage");
            this.organisationTabPage.Name = "organisationTabPage";
            this.organisationTabPage.UseVisualStyleBackColor = true;
            // 
            // csvTabPage
            // 
            this.csvTabPage.Controls.Add(this.csvSplitContainer);
            resources.ApplyResources(this.csvTabPage, "csvTabPage");
            this.csvTabPage.Name = "csvTabPage";
            this.csvTabPage.UseVisualStyleBackColor = true;
            // 
            // accountTabPage
            // 
            this.accountTabPage.Controls.Add(this.accountSplitContainer);
            resources.ApplyResources(this.accountTabPage, "accountTabPage");
            this.accountTabPage.Name = "accountTabPage";
            this.accountTabPage.UseVisualStyleBackColor = true;
            // 
            // currencyTabPage
            // 
            this.currencyTabPage.Controls.Add(this.currencySplitContainer);
            resources.ApplyResources(this.currencyTabPage, "currencyTabPage");
            this.currencyTabPage.Name = "currencyTabPage";
            this.currencyTabPage.UseVisualStyleBackColor = true;
            // 
            // vatTabPage
            // 
            this.vatTabPage.Controls.Add(this.vatSplitContainer);
            resources.ApplyResources(this.vatTabPage, "vatTabPage");
            this.vatTabPage.Name = "vatTabPage";
            this.vatTabPage.UseVisualStyleBackColor = true;
            // 
            // labelTabPage
            // 
            this.labelTabPage.Controls.Add(this.labelSplitContainer);
            resources.ApplyResources(this.labelTabPage, "labelTabPage");
            this.labelTabPage.Name = "labelTabPage";
            this.labelTabPage.UseVisualStyleBackColor = true;
            // 
            // connectivityTabPage
            // 
            this.connectivityTabPage.Controls.Add(this.connectivitySplitContainer);
            resources.ApplyResources(this.connectivityTabPage, "connectivityTabPage");
            this.connectivityTabPage.Name = "connectivityTabPage";
            this.connectivityTabPage.UseVisualStyleBackColor = true;
            // 
            // templateTabPage
            // 
            this.templateTabPage.Controls.Add(this.templateSplitContainer);
            resources.ApplyResources(this.templateTabPage, "templateTabPage");
            this.templateTabPage.Name = "templateTabPage";
            this.templateTabPage.UseVisualStyleBackColor = true;
            // 
            // autoSaveTimer
            // 
            this.autoSaveTimer.Enabled = true;
            this.autoSaveTimer.Interval = 300000;
            this.autoSaveTimer.Tick += new System.EventHandler(this.autoSaveTimer_Tick);
            // 
            // ConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "ConfigurationForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigurationForm_FormClosing);
            this.eftSplitContainer.Panel1.ResumeLayout(false);
            this.eftSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eftSplitContainer)).EndInit();
            this.eftSplitContainer.ResumeLayout(false);
            this.esrSplitContainer.Panel1.ResumeLayout(false);
            this.esrSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.esrSplitContainer)).EndInit();
            this.esrSplitContainer.ResumeLayout(false);
            this.swiftSplitContainer.Panel1.ResumeLayout(false);
            this.swiftSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.swiftSplitContainer)).EndInit();
            this.swiftSplitContainer.ResumeLayout(false);
            this.organisationSplitContainer.Panel1.ResumeLayout(false);
            this.organisationSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.organisationSplitContainer)).EndInit();
            this.organisationSplitContainer.ResumeLayout(false);
            this.csvSplitContainer.Panel1.ResumeLayout(false);
            this.csvSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.csvSplitContainer)).EndInit();
            this.csvSplitContainer.ResumeLayout(false);
            this.accountSplitContainer.Panel1.ResumeLayout(false);
            this.accountSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accountSplitContainer)).EndInit();
            this.accountSplitContainer.ResumeLayout(false);
            this.vatSplitContainer.Panel1.ResumeLayout(false);
            this.vatSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vatSplitContainer)).EndInit();
            this.vatSplitContainer.ResumeLayout(false);
            this.labelSplitContainer.Panel1.ResumeLayout(false);
            this.labelSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelSplitContainer)).EndInit();
            this.labelSplitContainer.ResumeLayout(false);
            this.connectivitySplitContainer.Panel1.ResumeLayout(false);
            this.connectivitySplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.connectivitySplitContainer)).EndInit();
            this.connectivitySplitContainer.ResumeLayout(false);
            this.templateSplitContainer.Panel1.ResumeLayout(false);
            this.templateSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templateSplitContainer)).EndInit();
            this.templateSplitContainer.ResumeLayout(false);
            this.currencySplitContainer.Panel1.ResumeLayout(false);
            this.currencySplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.currencySplitContainer)).EndInit();
            this.currencySplitContainer.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.eftTabPage.ResumeLayout(false);
            this.esrTabPage.ResumeLayout(false);
            this.swiftTabPage.ResumeLayout(false);
            this.organisationTabPage.ResumeLayout(false);
            this.csvTabPage.ResumeLayout(false);
            this.accountTabPage.ResumeLayout(false);
            this.currencyTabPage.ResumeLayout(false);
            this.vatTabPage.ResumeLayout(false);
            this.labelTabPage.ResumeLayout(false);
            this.connectivityTabPage.ResumeLayout(false);
            this.templateTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
