/*
 * Drives a ten-page wizard that turns the user's choice of products, per-product accounts,
 * per-branch accounts and an export format into EFT booking rules on the shared
 * FibuSyncConfiguration.Instance. The organisation page shows a tree of centrals and branches and
 * builds one checkbox per active product. Each later page rebuilds its rows, from the checked
 * products or from every branch, when the wizard raises ShowFromNext, and keeps the created
 * controls in ProductControlSet, ProductAccountControlSet, BranchControlSet and
 * ExportFormatControlSet lists. A validate method per page sets configWizard.NextEnabled; it runs
 * after the page is built and again from TextChanged or CheckedChanged handlers. On the finish
 * page, saveConfig clears and rebuilds the booking rules, the stored wizard sets and any missing
 * accounts from those lists, and saveIntegrityCheckSettings then records the checked products; the
 * stored sets prefill the rows on a later run.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Security.Permissions;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Reflection;
using FIBUGUI.CustomControls;
using FIBUExport.Transformation.Export;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export;
using FIBUExport.Transformation;
using FIBUExport.Configuration.Export.EFT;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using FIBUExport.Transformation.Import;
using FIBUExport.Configuration.OrganizationFolder;

namespace FIBUGUI
{
	/// <summary>
	/// Holds the wizard's state between pages. The control-set lists are the only link from the
	/// generated controls back to their products, branches and exports, and saveConfig reads the
	/// user's answers only through them.
	/// </summary>
	public class LightWizardForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Currency code set on every account the wizard creates and on every detail rule it
        /// builds; accounts that already exist keep their own currency.
        /// </summary>
        private string CURRENCY = "CHF";

        /// <summary>
        /// Rebuilt on each visit to the export page; a checked button is what enables Next there
        /// and what saveConfig writes as the export Guid.
        /// </summary>
        private List<ExportFormatControlSet> exportFormatControlSets;
        /// <summary>
        /// Filled when the organisation page is shown, one entry per active product. The Checked
        /// state of these checkboxes is the product selection that the summary, daily, compound and
        /// commission pages and saveIntegrityCheckSettings all read.
        /// </summary>
        private List<ProductControlSet> productControlSets;
        /// <summary>
        /// One entry per branch of every central, built on the branch page. saveConfig uses it for
        /// the branch accounts and for the branch list of every booking rule it creates.
        /// </summary>
        private List<BranchControlSet> branchControlSets;
        /// <summary>
        /// Per checked product, the account that saveConfig makes the source of the compound rule
        /// and of both commission rules; getCompoundAccount finds it again by ProductId.
        /// </summary>
        private List<ProductAccountControlSet> compoundControlSets;
        /// <summary>
        /// Per checked product, the daily sales account: the debit source of the grouped daily rule
        /// and, through getDailySalesAccount, the destination of the compound rule.
        /// </summary>
        private List<ProductAccountControlSet> dailyControlSets;
        /// <summary>
        /// Per checked product, the account that receives the commission and the
        /// returned-commission detail rules.
        /// </summary>
        private List<ProductAccountControlSet> commissionControlSets;

        /// <summary>
        /// Designer-created controls follow; most are labels, panels and pictures whose text, size
        /// and position come from the form's resources through ApplyResources.
        /// </summary>
        private Gui.Wizard.WizardPage welcomeWizardPage;
        private Gui.Wizard.InfoContainer infoContainer1;
        private Label label10;
        private PictureBox pictureBox4;
        private Label label11;
        private Label label1;
        private Gui.Wizard.Wizard configWizard;
        private Gui.Wizard.WizardPage organisationStructureWizardPage;
        private Panel updatePanel;
        private Label label4;
        private Label label3;
        private RichTextBox richTextBox2;
        private RichTextBox richTextBox1;
        private Label label2;
        private Label label6;
        private Panel updateBtnPanel;
        private AppButton updateButton;
        private Panel organisationPanel;
        private Label label5;
        private Label label7;
        private Gui.Wizard.WizardPage productSelectionWizardPage;
        private ImageList iconImageList;
        private TreeView organizationTreeView;
        private Gui.Wizard.WizardPage accountPrepareWizardPage;
        private Panel accountPreparePanel;
        private Label label8;
        private Label label9;
        private Label label12;
        private Label label13;
        private Label branchListLabel;
        private Label productListLabel2;
        private Label productListLabel;
        private GroupBox groupBox1;
        private Label label20;
        private Label label21;
        private Label label22;
        private ImageList imageList1;
        private Label label23;
        private Label label24;
        private Label label25;
        private GroupBox groupBox2;
        private Gui.Wizard.WizardPage commissionAccountWizardPage;
        private Gui.Wizard.WizardPage compoundAccountWizardPage;
        private Gui.Wizard.WizardPage branchAccountWizardPage;
        private GroupBox groupBox3;
        private Label label32;
        private Label label33;
        private Label label34;
        private Panel scrollPanel;
        /// <summary>
        /// The dummy* controls are layout templates. Each ShowFromNext handler hides them, clears
        /// them out of their panel and copies their Size and Left, and on most pages their Top,
        /// into the rows it creates, so moving a dummy in the designer moves the whole generated
        /// column.
        /// </summary>
        private TextBox dummyBranchAccountDescriptionTextBox;
        private TextBox dummyBranchAccountTextBox;
        private Label dummyBranchNameLabel;
        private PictureBox dummyBranchPictureBox;
        private Gui.Wizard.WizardPage exportFormatWizardPage;
        private Label label35;
        private Gui.Wizard.InfoContainer infoContainer2;
        private Label label36;
        private Label label37;
        private PictureBox pictureBox20;
        private Gui.Wizard.WizardPage finishWizardPage;
        private Label label38;
        private PictureBox pictureBox21;
        private PictureBox dummyCompoundProductPictureBox;
        private TextBox dummyCompoundProductDescriptionTextBox;
        private TextBox dummyCompoundProductAccountNoTextBox;
        private Label dummyCompoundProductNameLabel;
        private Panel compoundAccountScrollPanel;
        private Panel commissionAccountScrollPanel;
        private PictureBox dummyCommissionProductPictureBox;
        private TextBox dummyCommissionProductDescriptionTextBox;
        private TextBox dummyCommissionProductAccountNoTextBox;
        private Label dummyCommissionProductNameLabel;
        private Panel productScrollPanel;
        private PictureBox dummyProductPictureBox;
        private System.Windows.Forms.CheckBox dummyProductCheckBox;
        private Gui.Wizard.WizardPage dailySalesAccountWizardPage;
        private GroupBox groupBox4;
        private Label label14;
        private Label label15;
        private Label label16;
        private Panel dailyAccountScrollPanel;
        private PictureBox dummyDailyProductPictureBox;
        private TextBox dummyDailyProductDescriptionTextBox;
        private TextBox dummyDailyProductAccountNoTextBox;
        private Label dummyDailyProductNameLabel;
        private RadioButton dummyExportFormatRadioButton;
        private Panel exportFormatScrollPanel;
        private Label label17;
        private TextBox dummyBranchAccountCostCenterTextBox;
        private Label lblPageTitle1;
        private Panel productHeader;
        private Label lblDescriptionProductHeader;
        private PictureBox picIcon;
        private Label lblTitleProductHeader;
        private Panel pnl3dDark;
        private Panel dailySalesPanel;
        private Label label18;
        private PictureBox pictureBox1;
        private Label label19;
        private Panel panel2;
        private Label lblPageTitle2;
        private Panel panel1;
        private Label label26;
        private PictureBox pictureBox2;
        private Label label27;
        private Panel panel3;
        private Panel panel4;
        private Label label28;
        private PictureBox pictureBox3;
        private Label label29;
        private Panel panel5;
        private Panel panel8;
        private Label label39;
        private PictureBox pictureBox6;
        private Label label40;
        private Panel panel9;
        private Panel panel6;
        private Label label30;
        private PictureBox pictureBox5;
        private Label label31;
        private Panel panel7;
        private Panel panel10;
        private Label label41;
        private PictureBox pictureBox7;
        private Label label42;
        private Panel panel11;
        private Panel panel12;
        private Label label43;
        private PictureBox pictureBox8;
        private Label label44;
        private Panel panel13;

        /// <summary>
        /// Indices into iconImageList, used as both image and selected image of organisation tree
        /// nodes; they must match the order of the images in that list's resource stream.
        /// </summary>
        private static int CPBRANCH_IMG = 0;
        private static int CPCENTRAL_IMG = 6;
        private static int CPBRANCH_INEXISTING_IMG = 7;
        private static int CPBRANCH_NEW_IMG = 8;
        private static int ORGANISATION_TOPNODE_IMG = 9;

        /// <summary>
        /// Container for designer components such as the two image lists; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the designer controls first, then the empty control-set lists, then fills the
        /// organisation tree from the current configuration, so the tree is ready before the first
        /// page is shown.
        /// </summary>
        public LightWizardForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            this.InitializeComponent();

            // Each list starts empty and is filled only when its page is shown, so code that reads
            // a list before its page was visited finds no entries.
            productControlSets = new List<ProductControlSet>();
            branchControlSets = new List<BranchControlSet>();
            dailyControlSets = new List<ProductAccountControlSet>();
            compoundControlSets = new List<ProductAccountControlSet>();
            commissionControlSets = new List<ProductAccountControlSet>();
            exportFormatControlSets = new List<ExportFormatControlSet>();

            // Needs organizationTreeView, which InitializeComponent creates, so this call must
            // stay after it.
            updateOrganisationTree();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose; on the finaliser
            // path (disposing false) managed objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightWizardForm));
            this.welcomeWizardPage = new Gui.Wizard.WizardPage();
            this.infoContainer1 = new Gui.Wizard.InfoContainer();
            this.lblPageTitle1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.configWizard = new Gui.Wizard.Wizard();
            this.organisationStructureWizardPage = new Gui.Wizard.WizardPage();
            this.updateBtnPanel = new System.Windows.Forms.Panel();
            this.updateButton = new FIBUGUI.CustomControls.AppButton();
            this.organisationPanel = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label40 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.organizationTreeView = new System.Windows.Forms.TreeView();
            this.iconImageList = new System.Windows.Forms.ImageList(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.updatePanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.productSelectionWizardPage = new Gui.Wizard.WizardPage();
            this.productHeader = new System.Windows.Forms.Panel();
            this.lblDescriptionProductHeader = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitleProductHeader = new System.Windows.Forms.Label();
            this.pnl3dDark = new System.Windows.Forms.Panel();
            this.productScrollPanel = new System.Windows.Forms.Panel();
            this.dummyProductCheckBox = new System.Windows.Forms.CheckBox();
            this.dummyProductPictureBox = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.accountPrepareWizardPage = new Gui.Wizard.WizardPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.label42 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.accountPreparePanel = new System.Windows.Forms.Panel();
            this.productListLabel = new System.Windows.Forms.Label();
            this.branchListLabel = new System.Windows.Forms.Label();
            this.productListLabel2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dailySalesAccountWizardPage = new Gui.Wizard.WizardPage();
            this.dailySalesPanel = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dailyAccountScrollPanel = new System.Windows.Forms.Panel();
            this.dummyDailyProductPictureBox = new System.Windows.Forms.PictureBox();
            this.dummyDailyProductDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.dummyDailyProductAccountNoTextBox = new System.Windows.Forms.TextBox();
            this.dummyDailyProductNameLabel = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.compoundAccountWizardPage = new Gui.Wizard.WizardPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label44 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.compoundAccountScrollPanel = new System.Windows.Forms.Panel();
            this.dummyCompoundProductPictureBox = new System.Windows.Forms.PictureBox();
            this.dummyCompoundProductDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.dummyCompoundProductAccountNoTextBox = new System.Windows.Forms.TextBox();
            this.dummyCompoundProductNameLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.commissionAccountWizardPage = new Gui.Wizard.WizardPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label27 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.commissionAccountScrollPanel = new System.Windows.Forms.Panel();
            this.dummyCommissionProductPictureBox = new System.Windows.Forms.PictureBox();
            this.dummyCommissionProductDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.dummyCommissionProductAccountNoTextBox = new System.Windows.Forms.TextBox();
            this.dummyCommissionProductNameLabel = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.branchAccountWizardPage = new Gui.Wizard.WizardPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.scrollPanel = new System.Windows.Forms.Panel();
            this.dummyBranchAccountCostCenterTextBox = new System.Windows.Forms.TextBox();
            this.dummyBranchAccountDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.dummyBranchAccountTextBox = new System.Windows.Forms.TextBox();
            this.dummyBranchNameLabel = new System.Windows.Forms.Label();
            this.dummyBranchPictureBox = new System.Windows.Forms.PictureBox();
            this.exportFormatWizardPage = new Gui.Wizard.WizardPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label29 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.exportFormatScrollPanel = new System.Windows.Forms.Panel();
            this.dummyExportFormatRadioButton = new System.Windows.Forms.RadioButton();
            this.label35 = new System.Windows.Forms.Label();
            this.finishWizardPage = new Gui.Wizard.WizardPage();
            this.infoContainer2 = new Gui.Wizard.InfoContainer();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lblPageTitle2 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.configWizard.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            this.infoContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.organisationStructureWizardPage.SuspendLayout();
            this.updateBtnPanel.SuspendLayout();
            this.organisationPanel.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.updatePanel.SuspendLayout();
            this.productSelectionWizardPage.SuspendLayout();
            this.productHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.productScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dummyProductPictureBox)).BeginInit();
            this.accountPrepareWizardPage.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.accountPreparePanel.SuspendLayout();
            this.dailySalesAccountWizardPage.SuspendLayout();
            this.dailySalesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.dailyAccountScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dummyDailyProductPictureBox)).BeginInit();
            this.compoundAccountWizardPage.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.compoundAccountScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dummyCompoundProductPictureBox)).BeginInit();
            this.commissionAccountWizardPage.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.commissionAccountScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dummyCommissionProductPictureBox)).BeginInit();
            this.branchAccountWizardPage.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.scrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dummyBranchPictureBox)).BeginInit();
            this.exportFormatWizardPage.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.exportFormatScrollPanel.SuspendLayout();
            this.finishWizardPage.SuspendLayout();
            this.infoContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            this.SuspendLayout();
            // 
            // configWizard
            // 
            this.configWizard.AccessibleDescription = null;
            this.configWizard.AccessibleName = null;
            resources.ApplyResources(this.configWizard, "configWizard");
            this.configWizard.BackColor = System.Drawing.Color.White;
            this.configWizard.BackgroundImage = null;
            this.configWizard.Controls.Add(this.exportFormatWizardPage);
            this.configWizard.Controls.Add(this.branchAccountWizardPage);
            this.configWizard.Controls.Add(this.commissionAccountWizardPage);
            this.configWizard.Controls.Add(this.compoundAccountWizardPage);
            this.configWizard.Controls.Add(this.dailySalesAccountWizardPage);
            this.configWizard.Controls.Add(this.accountPrepareWizardPage);
            this.configWizard.Controls.Add(this.productSelectionWizardPage);
            this.configWizard.Controls.Add(this.organisationStructureWizardPage);
            this.configWizard.Controls.Add(this.welcomeWizardPage);
            this.configWizard.Controls.Add(this.finishWizardPage);
            this.configWizard.Name = "configWizard";
            this.configWizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.welcomeWizardPage,
            this.organisationStructureWizardPage,
            this.productSelectionWizardPage,
            this.accountPrepareWizardPage,
            this.dailySalesAccountWizardPage,
            this.compoundAccountWizardPage,
            this.commissionAccountWizardPage,
            this.branchAccountWizardPage,
            this.exportFormatWizardPage,
            this.finishWizardPage});
            this.configWizard.Load += new System.EventHandler(this.configWizard_Load);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.AccessibleDescription = null;
            this.welcomeWizardPage.AccessibleName = null;
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            this.welcomeWizardPage.BackgroundImage = null;
            this.welcomeWizardPage.Controls.Add(this.infoContainer1);
            this.welcomeWizardPage.Font = null;
            this.welcomeWizardPage.IsFinishPage = false;
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            // 
            // infoContainer1
            // 
            this.infoContainer1.AccessibleDescription = null;
            this.infoContainer1.AccessibleName = null;
            resources.ApplyResources(this.infoContainer1, "infoContainer1");
            this.infoContainer1.BackColor = System.Drawing.Color.White;
            this.infoContainer1.Controls.Add(this.lblPageTitle1);
            this.infoContainer1.Controls.Add(this.label1);
            this.infoContainer1.Controls.Add(this.label10);
            this.infoContainer1.Controls.Add(this.pictureBox4);
            this.infoContainer1.Controls.Add(this.label11);
            this.infoContainer1.Font = null;
            this.infoContainer1.Image = ((System.Drawing.Image)(resources.GetObject("infoContainer1.Image")));
            this.infoContainer1.Name = "infoContainer1";
            this.infoContainer1.PageTitle = "";
            // 
            // lblPageTitle1
            // 
            this.lblPageTitle1.AccessibleDescription = null;
            this.lblPageTitle1.AccessibleName = null;
            resources.ApplyResources(this.lblPageTitle1, "lblPageTitle1");
            this.lblPageTitle1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPageTitle1.Name = "lblPageTitle1";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // pictureBox4
            // 
            this.pictureBox4.AccessibleDescription = null;
            this.pictureBox4.AccessibleName = null;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackgroundImage = null;
            this.pictureBox4.Font = null;
            this.pictureBox4.ImageLocation = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Font = null;
            this.label11.Name = "label11";
            // 
            // organisationStructureWizardPage
            // 
            this.organisationStructureWizardPage.AccessibleDescription = null;
            this.organisationStructureWizardPage.AccessibleName = null;
            resources.ApplyResources(this.organisationStructureWizardPage, "organisationStructureWizardPage");
            this.organisationStructureWizardPage.BackgroundImage = null;
            this.organisationStructureWizardPage.Controls.Add(this.updateBtnPanel);
            this.organisationStructureWizardPage.Controls.Add(this.organisationPanel);
            this.organisationStructureWizardPage.Controls.Add(this.updatePanel);
            this.organisationStructureWizardPage.Font = null;
            this.organisationStructureWizardPage.IsFinishPage = false;
            this.organisationStructureWizardPage.Name = "organisationStructureWizardPage";
            this.organisationStructureWizardPage.ShowFromNext += new System.EventHandler(this.organisationStructureWizardPage_ShowFromNext);
            // 
            // updateBtnPanel
            // 
            this.updateBtnPanel.AccessibleDescription = null;
            this.updateBtnPanel.AccessibleName = null;
            resources.ApplyResources(this.updateBtnPanel, "updateBtnPanel");
            this.updateBtnPanel.BackgroundImage = null;
            this.updateBtnPanel.Controls.Add(this.updateButton);
            this.updateBtnPanel.Font = null;
            this.updateBtnPanel.Name = "updateBtnPanel";
            // 
            // updateButton
            // 
            this.updateButton.AccessibleDescription = null;
            this.updateButton.AccessibleName = null;
            resources.ApplyResources(this.updateButton, "updateButton");
            this.updateButton.BackgroundImage = null;
            this.updateButton.Font = null;
            this.updateButton.Image = global::FIBUGUI.Properties.Resources.refresh;
            this.updateButton.Name = "updateButton";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // organisationPanel
            // 
            this.organisationPanel.AccessibleDescription = null;
            this.organisationPanel.AccessibleName = null;
            resources.ApplyResources(this.organisationPanel, "organisationPanel");
            this.organisationPanel.BackgroundImage = null;
            this.organisationPanel.Controls.Add(this.panel8);
            this.organisationPanel.Controls.Add(this.organizationTreeView);
            this.organisationPanel.Controls.Add(this.label5);
            this.organisationPanel.Font = null;
            this.organisationPanel.Name = "organisationPanel";
            // 
            // panel8
            // 
            this.panel8.AccessibleDescription = null;
            this.panel8.AccessibleName = null;
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackgroundImage = null;
            this.panel8.Controls.Add(this.label39);
            this.panel8.Controls.Add(this.pictureBox6);
            this.panel8.Controls.Add(this.label40);
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Font = null;
            this.panel8.Name = "panel8";
            // 
            // label39
            // 
            this.label39.AccessibleDescription = null;
            this.label39.AccessibleName = null;
            resources.ApplyResources(this.label39, "label39");
            this.label39.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label39.Font = null;
            this.label39.Name = "label39";
            // 
            // pictureBox6
            // 
            this.pictureBox6.AccessibleDescription = null;
            this.pictureBox6.AccessibleName = null;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.BackgroundImage = null;
            this.pictureBox6.Font = null;
            this.pictureBox6.ImageLocation = null;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // label40
            // 
            this.label40.AccessibleDescription = null;
            this.label40.AccessibleName = null;
            resources.ApplyResources(this.label40, "label40");
            this.label40.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label40.Name = "label40";
            // 
            // panel9
            // 
            this.panel9.AccessibleDescription = null;
            this.panel9.AccessibleName = null;
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel9.BackgroundImage = null;
            this.panel9.Font = null;
            this.panel9.Name = "panel9";
            // 
            // organizationTreeView
            // 
            this.organizationTreeView.AccessibleDescription = null;
            this.organizationTreeView.AccessibleName = null;
            resources.ApplyResources(this.organizationTreeView, "organizationTreeView");
            this.organizationTreeView.BackgroundImage = null;
            this.organizationTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.organizationTreeView.Font = null;
            this.organizationTreeView.ImageList = this.iconImageList;
            this.organizationTreeView.Name = "organizationTreeView";
            this.organizationTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("organizationTreeView.Nodes")))});
            // 
            // iconImageList
            // 
            this.iconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconImageList.ImageStream")));
            this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.iconImageList.Images.SetKeyName(0, "");
            this.iconImageList.Images.SetKeyName(1, "");
            this.iconImageList.Images.SetKeyName(2, "");
            this.iconImageList.Images.SetKeyName(3, "");
            this.iconImageList.Images.SetKeyName(4, "");
            this.iconImageList.Images.SetKeyName(5, "");
            this.iconImageList.Images.SetKeyName(6, "");
            this.iconImageList.Images.SetKeyName(7, "");
            this.iconImageList.Images.SetKeyName(8, "");
            this.iconImageList.Images.SetKeyName(9, "");
            this.iconImageList.Images.SetKeyName(10, "");
            this.iconImageList.Images.SetKeyName(11, "");
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // updatePanel
            // 
            this.updatePanel.AccessibleDescription = null;
            this.updatePanel.AccessibleName = null;
            resources.ApplyResources(this.updatePanel, "updatePanel");
            this.updatePanel.BackgroundImage = null;
            this.updatePanel.Controls.Add(this.label4);
            this.updatePanel.Controls.Add(this.label3);
            this.updatePanel.Controls.Add(this.richTextBox2);
            this.updatePanel.Controls.Add(this.richTextBox1);
            this.updatePanel.Controls.Add(this.label2);
            this.updatePanel.Controls.Add(this.label6);
            this.updatePanel.Font = null;
            this.updatePanel.Name = "updatePanel";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // richTextBox2
            // 
            this.richTextBox2.AccessibleDescription = null;
            this.richTextBox2.AccessibleName = null;
            resources.ApplyResources(this.richTextBox2, "richTextBox2");
            this.richTextBox2.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox2.BackgroundImage = null;
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.Name = "richTextBox2";
            // 
            // richTextBox1
            // 
            this.richTextBox1.AccessibleDescription = null;
            this.richTextBox1.AccessibleName = null;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BackgroundImage = null;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Name = "richTextBox1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // productSelectionWizardPage
            // 
            this.productSelectionWizardPage.AccessibleDescription = null;
            this.productSelectionWizardPage.AccessibleName = null;
            resources.ApplyResources(this.productSelectionWizardPage, "productSelectionWizardPage");
            this.productSelectionWizardPage.BackgroundImage = null;
            this.productSelectionWizardPage.Controls.Add(this.productHeader);
            this.productSelectionWizardPage.Controls.Add(this.productScrollPanel);
            this.productSelectionWizardPage.Controls.Add(this.label7);
            this.productSelectionWizardPage.Font = null;
            this.productSelectionWizardPage.IsFinishPage = false;
            this.productSelectionWizardPage.Name = "productSelectionWizardPage";
            this.productSelectionWizardPage.ShowFromNext += new System.EventHandler(this.productSelectionWizardPage_ShowFromNext);
            // 
            // productHeader
            // 
            this.productHeader.AccessibleDescription = null;
            this.productHeader.AccessibleName = null;
            resources.ApplyResources(this.productHeader, "productHeader");
            this.productHeader.BackgroundImage = null;
            this.productHeader.Controls.Add(this.lblDescriptionProductHeader);
            this.productHeader.Controls.Add(this.picIcon);
            this.productHeader.Controls.Add(this.lblTitleProductHeader);
            this.productHeader.Controls.Add(this.pnl3dDark);
            this.productHeader.Font = null;
            this.productHeader.Name = "productHeader";
            // 
            // lblDescriptionProductHeader
            // 
            this.lblDescriptionProductHeader.AccessibleDescription = null;
            this.lblDescriptionProductHeader.AccessibleName = null;
            resources.ApplyResources(this.lblDescriptionProductHeader, "lblDescriptionProductHeader");
            this.lblDescriptionProductHeader.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescriptionProductHeader.Font = null;
            this.lblDescriptionProductHeader.Name = "lblDescriptionProductHeader";
            // 
            // picIcon
            // 
            this.picIcon.AccessibleDescription = null;
            this.picIcon.AccessibleName = null;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.BackgroundImage = null;
            this.picIcon.Font = null;
            this.picIcon.ImageLocation = null;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblTitleProductHeader
            // 
            this.lblTitleProductHeader.AccessibleDescription = null;
            this.lblTitleProductHeader.AccessibleName = null;
            resources.ApplyResources(this.lblTitleProductHeader, "lblTitleProductHeader");
            this.lblTitleProductHeader.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTitleProductHeader.Name = "lblTitleProductHeader";
            // 
            // pnl3dDark
            // 
            this.pnl3dDark.AccessibleDescription = null;
            this.pnl3dDark.AccessibleName = null;
            resources.ApplyResources(this.pnl3dDark, "pnl3dDark");
            this.pnl3dDark.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnl3dDark.BackgroundImage = null;
            this.pnl3dDark.Font = null;
            this.pnl3dDark.Name = "pnl3dDark";
            // 
            // productScrollPanel
            // 
            this.productScrollPanel.AccessibleDescription = null;
            this.productScrollPanel.AccessibleName = null;
            resources.ApplyResources(this.productScrollPanel, "productScrollPanel");
            this.productScrollPanel.BackgroundImage = null;
            this.productScrollPanel.Controls.Add(this.dummyProductCheckBox);
            this.productScrollPanel.Controls.Add(this.dummyProductPictureBox);
            this.productScrollPanel.Font = null;
            this.productScrollPanel.Name = "productScrollPanel";
            // 
            // dummyProductCheckBox
            // 
            this.dummyProductCheckBox.AccessibleDescription = null;
            this.dummyProductCheckBox.AccessibleName = null;
            resources.ApplyResources(this.dummyProductCheckBox, "dummyProductCheckBox");
            this.dummyProductCheckBox.BackgroundImage = null;
            this.dummyProductCheckBox.Font = null;
            this.dummyProductCheckBox.Name = "dummyProductCheckBox";
            // 
            // dummyProductPictureBox
            // 
            this.dummyProductPictureBox.AccessibleDescription = null;
            this.dummyProductPictureBox.AccessibleName = null;
            resources.ApplyResources(this.dummyProductPictureBox, "dummyProductPictureBox");
            this.dummyProductPictureBox.BackgroundImage = null;
            this.dummyProductPictureBox.Font = null;
            this.dummyProductPictureBox.ImageLocation = null;
            this.dummyProductPictureBox.Name = "dummyProductPictureBox";
            this.dummyProductPictureBox.TabStop = false;
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // accountPrepareWizardPage
            // 
            this.accountPrepareWizardPage.AccessibleDescription = null;
            this.accountPrepareWizardPage.AccessibleName = null;
            resources.ApplyResources(this.accountPrepareWizardPage, "accountPrepareWizardPage");
            this.accountPrepareWizardPage.BackgroundImage = null;
            this.accountPrepareWizardPage.Controls.Add(this.panel10);
            this.accountPrepareWizardPage.Controls.Add(this.accountPreparePanel);
            this.accountPrepareWizardPage.Font = null;
            this.accountPrepareWizardPage.IsFinishPage = false;
            this.accountPrepareWizardPage.Name = "accountPrepareWizardPage";
            this.accountPrepareWizardPage.ShowFromNext += new System.EventHandler(this.accountPrepareWizardPage_ShowFromNext);
            // 
            // panel10
            // 
            this.panel10.AccessibleDescription = null;
            this.panel10.AccessibleName = null;
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.BackgroundImage = null;
            this.panel10.Controls.Add(this.label41);
            this.panel10.Controls.Add(this.pictureBox7);
            this.panel10.Controls.Add(this.label42);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Font = null;
            this.panel10.Name = "panel10";
            // 
            // label41
            // 
            this.label41.AccessibleDescription = null;
            this.label41.AccessibleName = null;
            resources.ApplyResources(this.label41, "label41");
            this.label41.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label41.Font = null;
            this.label41.Name = "label41";
            // 
            // pictureBox7
            // 
            this.pictureBox7.AccessibleDescription = null;
            this.pictureBox7.AccessibleName = null;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.BackgroundImage = null;
            this.pictureBox7.Font = null;
            this.pictureBox7.ImageLocation = null;
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // label42
            // 
            this.label42.AccessibleDescription = null;
            this.label42.AccessibleName = null;
            resources.ApplyResources(this.label42, "label42");
            this.label42.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label42.Name = "label42";
            // 
            // panel11
            // 
            this.panel11.AccessibleDescription = null;
            this.panel11.AccessibleName = null;
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel11.BackgroundImage = null;
            this.panel11.Font = null;
            this.panel11.Name = "panel11";
            // 
            // accountPreparePanel
            // 
            this.accountPreparePanel.AccessibleDescription = null;
            this.accountPreparePanel.AccessibleName = null;
            resources.ApplyResources(this.accountPreparePanel, "accountPreparePanel");
            this.accountPreparePanel.BackgroundImage = null;
            this.accountPreparePanel.Controls.Add(this.productListLabel);
            this.accountPreparePanel.Controls.Add(this.branchListLabel);
            this.accountPreparePanel.Controls.Add(this.productListLabel2);
            this.accountPreparePanel.Controls.Add(this.label13);
            this.accountPreparePanel.Controls.Add(this.label12);
            this.accountPreparePanel.Controls.Add(this.label9);
            this.accountPreparePanel.Controls.Add(this.label8);
            this.accountPreparePanel.Font = null;
            this.accountPreparePanel.Name = "accountPreparePanel";
            // 
            // productListLabel
            // 
            this.productListLabel.AccessibleDescription = null;
            this.productListLabel.AccessibleName = null;
            resources.ApplyResources(this.productListLabel, "productListLabel");
            this.productListLabel.Font = null;
            this.productListLabel.Name = "productListLabel";
            // 
            // branchListLabel
            // 
            this.branchListLabel.AccessibleDescription = null;
            this.branchListLabel.AccessibleName = null;
            resources.ApplyResources(this.branchListLabel, "branchListLabel");
            this.branchListLabel.Font = null;
            this.branchListLabel.Name = "branchListLabel";
            // 
            // productListLabel2
            // 
            this.productListLabel2.AccessibleDescription = null;
            this.productListLabel2.AccessibleName = null;
            resources.ApplyResources(this.productListLabel2, "productListLabel2");
            this.productListLabel2.Font = null;
            this.productListLabel2.Name = "productListLabel2";
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // dailySalesAccountWizardPage
            // 
            this.dailySalesAccountWizardPage.AccessibleDescription = null;
            this.dailySalesAccountWizardPage.AccessibleName = null;
            resources.ApplyResources(this.dailySalesAccountWizardPage, "dailySalesAccountWizardPage");
            this.dailySalesAccountWizardPage.BackgroundImage = null;
            this.dailySalesAccountWizardPage.Controls.Add(this.dailySalesPanel);
            this.dailySalesAccountWizardPage.Controls.Add(this.dailyAccountScrollPanel);
            this.dailySalesAccountWizardPage.Controls.Add(this.groupBox4);
            this.dailySalesAccountWizardPage.Controls.Add(this.label14);
            this.dailySalesAccountWizardPage.Controls.Add(this.label15);
            this.dailySalesAccountWizardPage.Controls.Add(this.label16);
            this.dailySalesAccountWizardPage.Font = null;
            this.dailySalesAccountWizardPage.IsFinishPage = false;
            this.dailySalesAccountWizardPage.Name = "dailySalesAccountWizardPage";
            this.dailySalesAccountWizardPage.ShowFromNext += new System.EventHandler(this.dailySalesAccountWizardPage_ShowFromNext);
            // 
            // dailySalesPanel
            // 
            this.dailySalesPanel.AccessibleDescription = null;
            this.dailySalesPanel.AccessibleName = null;
            resources.ApplyResources(this.dailySalesPanel, "dailySalesPanel");
            this.dailySalesPanel.BackgroundImage = null;
            this.dailySalesPanel.Controls.Add(this.label18);
            this.dailySalesPanel.Controls.Add(this.pictureBox1);
            this.dailySalesPanel.Controls.Add(this.label19);
            this.dailySalesPanel.Controls.Add(this.panel2);
            this.dailySalesPanel.Font = null;
            this.dailySalesPanel.Name = "dailySalesPanel";
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label18.Font = null;
            this.label18.Name = "label18";
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label19
            // 
            this.label19.AccessibleDescription = null;
            this.label19.AccessibleName = null;
            resources.ApplyResources(this.label19, "label19");
            this.label19.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label19.Name = "label19";
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.BackgroundImage = null;
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // dailyAccountScrollPanel
            // 
            this.dailyAccountScrollPanel.AccessibleDescription = null;
            this.dailyAccountScrollPanel.AccessibleName = null;
            resources.ApplyResources(this.dailyAccountScrollPanel, "dailyAccountScrollPanel");
            this.dailyAccountScrollPanel.BackgroundImage = null;
            this.dailyAccountScrollPanel.Controls.Add(this.dummyDailyProductPictureBox);
            this.dailyAccountScrollPanel.Controls.Add(this.dummyDailyProductDescriptionTextBox);
            this.dailyAccountScrollPanel.Controls.Add(this.dummyDailyProductAccountNoTextBox);
            this.dailyAccountScrollPanel.Controls.Add(this.dummyDailyProductNameLabel);
            this.dailyAccountScrollPanel.Font = null;
            this.dailyAccountScrollPanel.Name = "dailyAccountScrollPanel";
            // 
            // dummyDailyProductPictureBox
            // 
            this.dummyDailyProductPictureBox.AccessibleDescription = null;
            this.dummyDailyProductPictureBox.AccessibleName = null;
            resources.ApplyResources(this.dummyDailyProductPictureBox, "dummyDailyProductPictureBox");
            this.dummyDailyProductPictureBox.BackgroundImage = null;
            this.dummyDailyProductPictureBox.Font = null;
            this.dummyDailyProductPictureBox.ImageLocation = null;
            this.dummyDailyProductPictureBox.Name = "dummyDailyProductPictureBox";
            this.dummyDailyProductPictureBox.TabStop = false;
            // 
            // dummyDailyProductDescriptionTextBox
            // 
            this.dummyDailyProductDescriptionTextBox.AccessibleDescription = null;
            this.dummyDailyProductDescriptionTextBox.AccessibleName = null;
            resources.ApplyResources(this.dummyDailyProductDescriptionTextBox, "dummyDailyProductDescriptionTextBox");
            this.dummyDailyProductDescriptionTextBox.BackgroundImage = null;
            this.dummyDailyProductDescriptionTextBox.Font = null;
            this.dummyDailyProductDescriptionTextBox.Name = "dummyDailyProductDescriptionTextBox";
            // 
            // dummyDailyProductAccountNoTextBox
            // 
            this.dummyDailyProductAccountNoTextBox.AccessibleDescription = null;
            this.dummyDailyProductAccountNoTextBox.AccessibleName = null;
            resources.ApplyResources(this.dummyDailyProductAccountNoTextBox, "dummyDailyProductAccountNoTextBox");
            this.dummyDailyProductAccountNoTextBox.BackgroundImage = null;
            this.dummyDailyProductAccountNoTextBox.Font = null;
            this.dummyDailyProductAccountNoTextBox.Name = "dummyDailyProductAccountNoTextBox";
            // 
            // dummyDailyProductNameLabel
            // 
            this.dummyDailyProductNameLabel.AccessibleDescription = null;
            this.dummyDailyProductNameLabel.AccessibleName = null;
            resources.ApplyResources(this.dummyDailyProductNameLabel, "dummyDailyProductNameLabel");
            this.dummyDailyProductNameLabel.Font = null;
            this.dummyDailyProductNameLabel.Name = "dummyDailyProductNameLabel";
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.Color.Black;
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // compoundAccountWizardPage
            // 
            this.compoundAccountWizardPage.AccessibleDescription = null;
            this.compoundAccountWizardPage.AccessibleName = null;
            resources.ApplyResources(this.compoundAccountWizardPage, "compoundAccountWizardPage");
            this.compoundAccountWizardPage.BackgroundImage = null;
            this.compoundAccountWizardPage.Controls.Add(this.panel12);
            this.compoundAccountWizardPage.Controls.Add(this.compoundAccountScrollPanel);
            this.compoundAccountWizardPage.Controls.Add(this.groupBox2);
            this.compoundAccountWizardPage.Controls.Add(this.label23);
            this.compoundAccountWizardPage.Controls.Add(this.label24);
            this.compoundAccountWizardPage.Controls.Add(this.label25);
            this.compoundAccountWizardPage.Font = null;
            this.compoundAccountWizardPage.IsFinishPage = false;
            this.compoundAccountWizardPage.Name = "compoundAccountWizardPage";
            this.compoundAccountWizardPage.ShowFromNext += new System.EventHandler(this.compoundAccountWizardPage_ShowFromNext);
            // 
            // panel12
            // 
            this.panel12.AccessibleDescription = null;
            this.panel12.AccessibleName = null;
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.BackgroundImage = null;
            this.panel12.Controls.Add(this.label43);
            this.panel12.Controls.Add(this.pictureBox8);
            this.panel12.Controls.Add(this.label44);
            this.panel12.Controls.Add(this.panel13);
            this.panel12.Font = null;
            this.panel12.Name = "panel12";
            // 
            // label43
            // 
            this.label43.AccessibleDescription = null;
            this.label43.AccessibleName = null;
            resources.ApplyResources(this.label43, "label43");
            this.label43.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label43.Font = null;
            this.label43.Name = "label43";
            // 
            // pictureBox8
            // 
            this.pictureBox8.AccessibleDescription = null;
            this.pictureBox8.AccessibleName = null;
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.BackgroundImage = null;
            this.pictureBox8.Font = null;
            this.pictureBox8.ImageLocation = null;
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            // 
            // label44
            // 
            this.label44.AccessibleDescription = null;
            this.label44.AccessibleName = null;
            resources.ApplyResources(this.label44, "label44");
            this.label44.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label44.Name = "label44";
            // 
            // panel13
            // 
            this.panel13.AccessibleDescription = null;
            this.panel13.AccessibleName = null;
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel13.BackgroundImage = null;
            this.panel13.Font = null;
            this.panel13.Name = "panel13";
            // 
            // compoundAccountScrollPanel
            // 
            this.compoundAccountScrollPanel.AccessibleDescription = null;
            this.compoundAccountScrollPanel.AccessibleName = null;
            resources.ApplyResources(this.compoundAccountScrollPanel, "compoundAccountScrollPanel");
            this.compoundAccountScrollPanel.BackgroundImage = null;
            this.compoundAccountScrollPanel.Controls.Add(this.dummyCompoundProductPictureBox);
            this.compoundAccountScrollPanel.Controls.Add(this.dummyCompoundProductDescriptionTextBox);
            this.compoundAccountScrollPanel.Controls.Add(this.dummyCompoundProductAccountNoTextBox);
            this.compoundAccountScrollPanel.Controls.Add(this.dummyCompoundProductNameLabel);
            this.compoundAccountScrollPanel.Font = null;
            this.compoundAccountScrollPanel.Name = "compoundAccountScrollPanel";
            // 
            // dummyCompoundProductPictureBox
            // 
            this.dummyCompoundProductPictureBox.AccessibleDescription = null;
            this.dummyCompoundProductPictureBox.AccessibleName = null;
            resources.ApplyResources(this.dummyCompoundProductPictureBox, "dummyCompoundProductPictureBox");
            this.dummyCompoundProductPictureBox.BackgroundImage = null;
            this.dummyCompoundProductPictureBox.Font = null;
            this.dummyCompoundProductPictureBox.ImageLocation = null;
            this.dummyCompoundProductPictureBox.Name = "dummyCompoundProductPictureBox";
            this.dummyCompoundProductPictureBox.TabStop = false;
            // 
            // dummyCompoundProductDescriptionTextBox
            // 
            this.dummyCompoundProductDescriptionTextBox.AccessibleDescription = null;
            this.dummyCompoundProductDescriptionTextBox.AccessibleName = null;
            resources.ApplyResources(this.dummyCompoundProductDescriptionTextBox, "dummyCompoundProductDescriptionTextBox");
            this.dummyCompoundProductDescriptionTextBox.BackgroundImage = null;
            this.dummyCompoundProductDescriptionTextBox.Font = null;
            this.dummyCompoundProductDescriptionTextBox.Name = "dummyCompoundProductDescriptionTextBox";
            // 
            // dummyCompoundProductAccountNoTextBox
            // 
            this.dummyCompoundProductAccountNoTextBox.AccessibleDescription = null;
            this.dummyCompoundProductAccountNoTextBox.AccessibleName = null;
            resources.ApplyResources(this.dummyCompoundProductAccountNoTextBox, "dummyCompoundProductAccountNoTextBox");
            this.dummyCompoundProductAccountNoTextBox.BackgroundImage = null;
            this.dummyCompoundProductAccountNoTextBox.Font = null;
            this.dummyCompoundProductAccountNoTextBox.Name = "dummyCompoundProductAccountNoTextBox";
            // 
            // dummyCompoundProductNameLabel
            // 
            this.dummyCompoundProductNameLabel.AccessibleDescription = null;
            this.dummyCompoundProductNameLabel.AccessibleName = null;
            resources.ApplyResources(this.dummyCompoundProductNameLabel, "dummyCompoundProductNameLabel");
            this.dummyCompoundProductNameLabel.Font = null;
            this.dummyCompoundProductNameLabel.Name = "dummyCompoundProductNameLabel";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.Black;
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label23
            // 
            this.label23.AccessibleDescription = null;
            this.label23.AccessibleName = null;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            this.label24.AccessibleDescription = null;
            this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            this.label25.AccessibleDescription = null;
            this.label25.AccessibleName = null;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // commissionAccountWizardPage
            // 
            this.commissionAccountWizardPage.AccessibleDescription = null;
            this.commissionAccountWizardPage.AccessibleName = null;
            resources.ApplyResources(this.commissionAccountWizardPage, "commissionAccountWizardPage");
            this.commissionAccountWizardPage.BackgroundImage = null;
            this.commissionAccountWizardPage.Controls.Add(this.panel1);
            this.commissionAccountWizardPage.Controls.Add(this.commissionAccountScrollPanel);
            this.commissionAccountWizardPage.Controls.Add(this.label22);
            this.commissionAccountWizardPage.Controls.Add(this.label21);
            this.commissionAccountWizardPage.Controls.Add(this.label20);
            this.commissionAccountWizardPage.Controls.Add(this.groupBox1);
            this.commissionAccountWizardPage.Font = null;
            this.commissionAccountWizardPage.IsFinishPage = false;
            this.commissionAccountWizardPage.Name = "commissionAccountWizardPage";
            this.commissionAccountWizardPage.ShowFromNext += new System.EventHandler(this.commissionAccountWizardPage_ShowFromNext);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label26.Font = null;
            this.label26.Name = "label26";
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.pictureBox2.Font = null;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label27
            // 
            this.label27.AccessibleDescription = null;
            this.label27.AccessibleName = null;
            resources.ApplyResources(this.label27, "label27");
            this.label27.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label27.Name = "label27";
            // 
            // panel3
            // 
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel3.BackgroundImage = null;
            this.panel3.Font = null;
            this.panel3.Name = "panel3";
            // 
            // commissionAccountScrollPanel
            // 
            this.commissionAccountScrollPanel.AccessibleDescription = null;
            this.commissionAccountScrollPanel.AccessibleName = null;
            resources.ApplyResources(this.commissionAccountScrollPanel, "commissionAccountScrollPanel");
            this.commissionAccountScrollPanel.BackgroundImage = null;
            this.commissionAccountScrollPanel.Controls.Add(this.dummyCommissionProductPictureBox);
            this.commissionAccountScrollPanel.Controls.Add(this.dummyCommissionProductDescriptionTextBox);
            this.commissionAccountScrollPanel.Controls.Add(this.dummyCommissionProductAccountNoTextBox);
            this.commissionAccountScrollPanel.Controls.Add(this.dummyCommissionProductNameLabel);
            this.commissionAccountScrollPanel.Font = null;
            this.commissionAccountScrollPanel.Name = "commissionAccountScrollPanel";
            // 
            // dummyCommissionProductPictureBox
            // 
            this.dummyCommissionProductPictureBox.AccessibleDescription = null;
            this.dummyCommissionProductPictureBox.AccessibleName = null;
            resources.ApplyResources(this.dummyCommissionProductPictureBox, "dummyCommissionProductPictureBox");
            this.dummyCommissionProductPictureBox.BackgroundImage = null;
            this.dummyCommissionProductPictureBox.Font = null;
            this.dummyCommissionProductPictureBox.ImageLocation = null;
            this.dummyCommissionProductPictureBox.Name = "dummyCommissionProductPictureBox";
            this.dummyCommissionProductPictureBox.TabStop = false;
            // 
            // dummyCommissionProductDescriptionTextBox
            // 
            this.dummyCommissionProductDescriptionTextBox.AccessibleDescription = null;
            this.dummyCommissionProductDescriptionTextBox.AccessibleName = null;
            resources.ApplyResources(this.dummyCommissionProductDescriptionTextBox, "dummyCommissionProductDescriptionTextBox");
            this.dummyCommissionProductDescriptionTextBox.BackgroundImage = null;
            this.dummyCommissionProductDescriptionTextBox.Font = null;
            this.dummyCommissionProductDescriptionTextBox.Name = "dummyCommissionProductDescriptionTextBox";
            // 
            // dummyCommissionProductAccountNoTextBox
            // 
            this.dummyCommissionProductAccountNoTextBox.AccessibleDescription = null;
            this.dummyCommissionProductAccountNoTextBox.AccessibleName = null;
            resources.ApplyResources(this.dummyCommissionProductAccountNoTextBox, "dummyCommissionProductAccountNoTextBox");
            this.dummyCommissionProductAccountNoTextBox.BackgroundImage = null;
            this.dummyCommissionProductAccountNoTextBox.Font = null;
            this.dummyCommissionProductAccountNoTextBox.Name = "dummyCommissionProductAccountNoTextBox";
            // 
            // dummyCommissionProductNameLabel
            // 
            this.dummyCommissionProductNameLabel.AccessibleDescription = null;
            this.dummyCommissionProductNameLabel.AccessibleName = null;
            resources.ApplyResources(this.dummyCommissionProductNameLabel, "dummyCommissionProductNameLabel");
            this.dummyCommissionProductNameLabel.Font = null;
            this.dummyCommissionProductNameLabel.Name = "dummyCommissionProductNameLabel";
            // 
            // label22
            // 
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            this.label21.AccessibleDescription = null;
            this.label21.AccessibleName = null;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            this.label20.AccessibleDescription = null;
            this.label20.AccessibleName = null;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Black;
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // branchAccountWizardPage
            // 
            this.branchAccountWizardPage.AccessibleDescription = null;
            this.branchAccountWizardPage.AccessibleName = null;
            resources.ApplyResources(this.branchAccountWizardPage, "branchAccountWizardPage");
            this.branchAccountWizardPage.BackgroundImage = null;
            this.branchAccountWizardPage.Controls.Add(this.panel6);
            this.branchAccountWizardPage.Controls.Add(this.label17);
            this.branchAccountWizardPage.Controls.Add(this.groupBox3);
            this.branchAccountWizardPage.Controls.Add(this.label32);
            this.branchAccountWizardPage.Controls.Add(this.label33);
            this.branchAccountWizardPage.Controls.Add(this.label34);
            this.branchAccountWizardPage.Controls.Add(this.scrollPanel);
            this.branchAccountWizardPage.Font = null;
            this.branchAccountWizardPage.IsFinishPage = false;
            this.branchAccountWizardPage.Name = "branchAccountWizardPage";
            this.branchAccountWizardPage.ShowFromNext += new System.EventHandler(this.branchAccountWizardPage_ShowFromNext);
            // 
            // panel6
            // 
            this.panel6.AccessibleDescription = null;
            this.panel6.AccessibleName = null;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackgroundImage = null;
            this.panel6.Controls.Add(this.label30);
            this.panel6.Controls.Add(this.pictureBox5);
            this.panel6.Controls.Add(this.label31);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Font = null;
            this.panel6.Name = "panel6";
            // 
            // label30
            // 
            this.label30.AccessibleDescription = null;
            this.label30.AccessibleName = null;
            resources.ApplyResources(this.label30, "label30");
            this.label30.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label30.Font = null;
            this.label30.Name = "label30";
            // 
            // pictureBox5
            // 
            this.pictureBox5.AccessibleDescription = null;
            this.pictureBox5.AccessibleName = null;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.BackgroundImage = null;
            this.pictureBox5.Font = null;
            this.pictureBox5.ImageLocation = null;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // label31
            // 
            this.label31.AccessibleDescription = null;
            this.label31.AccessibleName = null;
            resources.ApplyResources(this.label31, "label31");
            this.label31.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label31.Name = "label31";
            // 
            // panel7
            // 
            this.panel7.AccessibleDescription = null;
            this.panel7.AccessibleName = null;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel7.BackgroundImage = null;
            this.panel7.Font = null;
            this.panel7.Name = "panel7";
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.Color.Black;
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label32
            // 
            this.label32.AccessibleDescription = null;
            this.label32.AccessibleName = null;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label33
            // 
            this.label33.AccessibleDescription = null;
            this.label33.AccessibleName = null;
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label34
            // 
            this.label34.AccessibleDescription = null;
            this.label34.AccessibleName = null;
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // scrollPanel
            // 
            this.scrollPanel.AccessibleDescription = null;
            this.scrollPanel.AccessibleName = null;
            resources.ApplyResources(this.scrollPanel, "scrollPanel");
            this.scrollPanel.BackgroundImage = null;
            this.scrollPanel.Controls.Add(this.dummyBranchAccountCostCenterTextBox);
            this.scrollPanel.Controls.Add(this.dummyBranchAccountDescriptionTextBox);
            this.scrollPanel.Controls.Add(this.dummyBranchAccountTextBox);
            this.scrollPanel.Controls.Add(this.dummyBranchNameLabel);
            this.scrollPanel.Controls.Add(this.dummyBranchPictureBox);
            this.scrollPanel.Font = null;
            this.scrollPanel.Name = "scrollPanel";
            // 
            // dummyBranchAccountCostCenterTextBox
            // 
            this.dummyBranchAccountCostCenterTextBox.AccessibleDescription = null;
            this.dummyBranchAccountCostCenterTextBox.AccessibleName = null;
            resources.ApplyResources(this.dummyBranchAccountCostCenterTextBox, "dummyBranchAccountCostCenterTextBox");
            this.dummyBranchAccountCostCenterTextBox.BackgroundImage = null;
            this.dummyBranchAccountCostCenterTextBox.Font = null;
            this.dummyBranchAccountCostCenterTextBox.Name = "dummyBranchAccountCostCenterTextBox";
            // 
            // dummyBranchAccountDescriptionTextBox
            // 
            this.dummyBranchAccountDescriptionTextBox.AccessibleDescription = null;
            this.dummyBranchAccountDescriptionTextBox.AccessibleName = null;
            resources.ApplyResources(this.dummyBranchAccountDescriptionTextBox, "dummyBranchAccountDescriptionTextBox");
            this.dummyBranchAccountDescriptionTextBox.BackgroundImage = null;
            this.dummyBranchAccountDescriptionTextBox.Font = null;
            this.dummyBranchAccountDescriptionTextBox.Name = "dummyBranchAccountDescriptionTextBox";
            // 
            // dummyBranchAccountTextBox
            // 
            this.dummyBranchAccountTextBox.AccessibleDescription = null;
            this.dummyBranchAccountTextBox.AccessibleName = null;
            resources.ApplyResources(this.dummyBranchAccountTextBox, "dummyBranchAccountTextBox");
            this.dummyBranchAccountTextBox.BackgroundImage = null;
            this.dummyBranchAccountTextBox.Font = null;
            this.dummyBranchAccountTextBox.Name = "dummyBranchAccountTextBox";
            // 
            // dummyBranchNameLabel
            // 
            this.dummyBranchNameLabel.AccessibleDescription = null;
            this.dummyBranchNameLabel.AccessibleName = null;
            resources.ApplyResources(this.dummyBranchNameLabel, "dummyBranchNameLabel");
            this.dummyBranchNameLabel.Font = null;
            this.dummyBranchNameLabel.Name = "dummyBranchNameLabel";
            // 
            // dummyBranchPictureBox
            // 
            this.dummyBranchPictureBox.AccessibleDescription = null;
            this.dummyBranchPictureBox.AccessibleName = null;
            resources.ApplyResources(this.dummyBranchPictureBox, "dummyBranchPictureBox");
            this.dummyBranchPictureBox.BackgroundImage = null;
            this.dummyBranchPictureBox.Font = null;
            this.dummyBranchPictureBox.ImageLocation = null;
            this.dummyBranchPictureBox.Name = "dummyBranchPictureBox";
            this.dummyBranchPictureBox.TabStop = false;
            // 
            // exportFormatWizardPage
            // 
            this.exportFormatWizardPage.AccessibleDescription = null;
            this.exportFormatWizardPage.AccessibleName = null;
            resources.ApplyResources(this.exportFormatWizardPage, "exportFormatWizardPage");
            this.exportFormatWizardPage.BackgroundImage = null;
            this.exportFormatWizardPage.Controls.Add(this.panel4);
            this.exportFormatWizardPage.Controls.Add(this.exportFormatScrollPanel);
            this.exportFormatWizardPage.Controls.Add(this.label35);
            this.exportFormatWizardPage.Font = null;
            this.exportFormatWizardPage.IsFinishPage = false;
            this.exportFormatWizardPage.Name = "exportFormatWizardPage";
            this.exportFormatWizardPage.ShowFromNext += new System.EventHandler(this.exportFormatWizardPage_ShowFromNext);
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackgroundImage = null;
            this.panel4.Controls.Add(this.label28);
            this.panel4.Controls.Add(this.pictureBox3);
            this.panel4.Controls.Add(this.label29);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Font = null;
            this.panel4.Name = "panel4";
            // 
            // label28
            // 
            this.label28.AccessibleDescription = null;
            this.label28.AccessibleName = null;
            resources.ApplyResources(this.label28, "label28");
            this.label28.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label28.Font = null;
            this.label28.Name = "label28";
            // 
            // pictureBox3
            // 
            this.pictureBox3.AccessibleDescription = null;
            this.pictureBox3.AccessibleName = null;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackgroundImage = null;
            this.pictureBox3.Font = null;
            this.pictureBox3.ImageLocation = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label29
            // 
            this.label29.AccessibleDescription = null;
            this.label29.AccessibleName = null;
            resources.ApplyResources(this.label29, "label29");
            this.label29.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label29.Name = "label29";
            // 
            // panel5
            // 
            this.panel5.AccessibleDescription = null;
            this.panel5.AccessibleName = null;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel5.BackgroundImage = null;
            this.panel5.Font = null;
            this.panel5.Name = "panel5";
            // 
            // exportFormatScrollPanel
            // 
            this.exportFormatScrollPanel.AccessibleDescription = null;
            this.exportFormatScrollPanel.AccessibleName = null;
            resources.ApplyResources(this.exportFormatScrollPanel, "exportFormatScrollPanel");
            this.exportFormatScrollPanel.BackgroundImage = null;
            this.exportFormatScrollPanel.Controls.Add(this.dummyExportFormatRadioButton);
            this.exportFormatScrollPanel.Font = null;
            this.exportFormatScrollPanel.Name = "exportFormatScrollPanel";
            // 
            // dummyExportFormatRadioButton
            // 
            this.dummyExportFormatRadioButton.AccessibleDescription = null;
            this.dummyExportFormatRadioButton.AccessibleName = null;
            resources.ApplyResources(this.dummyExportFormatRadioButton, "dummyExportFormatRadioButton");
            this.dummyExportFormatRadioButton.BackgroundImage = null;
            this.dummyExportFormatRadioButton.Checked = true;
            this.dummyExportFormatRadioButton.Font = null;
            this.dummyExportFormatRadioButton.Name = "dummyExportFormatRadioButton";
            this.dummyExportFormatRadioButton.TabStop = true;
            // 
            // label35
            // 
            this.label35.AccessibleDescription = null;
            this.label35.AccessibleName = null;
            resources.ApplyResources(this.label35, "label35");
            this.label35.Font = null;
            this.label35.Name = "label35";
            // 
            // finishWizardPage
            // 
            this.finishWizardPage.AccessibleDescription = null;
            this.finishWizardPage.AccessibleName = null;
            resources.ApplyResources(this.finishWizardPage, "finishWizardPage");
            this.finishWizardPage.BackgroundImage = null;
            this.finishWizardPage.Controls.Add(this.infoContainer2);
            this.finishWizardPage.Font = null;
            this.finishWizardPage.IsFinishPage = true;
            this.finishWizardPage.Name = "finishWizardPage";
            this.finishWizardPage.CloseFromNext += new Gui.Wizard.PageEventHandler(this.finishWizardPage_CloseFromNext);
            // 
            // infoContainer2
            // 
            this.infoContainer2.AccessibleDescription = null;
            this.infoContainer2.AccessibleName = null;
            resources.ApplyResources(this.infoContainer2, "infoContainer2");
            this.infoContainer2.BackColor = System.Drawing.Color.White;
            this.infoContainer2.Controls.Add(this.pictureBox21);
            this.infoContainer2.Controls.Add(this.label38);
            this.infoContainer2.Controls.Add(this.pictureBox20);
            this.infoContainer2.Controls.Add(this.label37);
            this.infoContainer2.Controls.Add(this.label36);
            this.infoContainer2.Controls.Add(this.lblPageTitle2);
            this.infoContainer2.Font = null;
            this.infoContainer2.Image = ((System.Drawing.Image)(resources.GetObject("infoContainer2.Image")));
            this.infoContainer2.Name = "infoContainer2";
            this.infoContainer2.PageTitle = "";
            // 
            // pictureBox21
            // 
            this.pictureBox21.AccessibleDescription = null;
            this.pictureBox21.AccessibleName = null;
            resources.ApplyResources(this.pictureBox21, "pictureBox21");
            this.pictureBox21.BackgroundImage = null;
            this.pictureBox21.Font = null;
            this.pictureBox21.ImageLocation = null;
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.TabStop = false;
            // 
            // label38
            // 
            this.label38.AccessibleDescription = null;
            this.label38.AccessibleName = null;
            resources.ApplyResources(this.label38, "label38");
            this.label38.Font = null;
            this.label38.Name = "label38";
            // 
            // pictureBox20
            // 
            this.pictureBox20.AccessibleDescription = null;
            this.pictureBox20.AccessibleName = null;
            resources.ApplyResources(this.pictureBox20, "pictureBox20");
            this.pictureBox20.BackgroundImage = null;
            this.pictureBox20.Font = null;
            this.pictureBox20.ImageLocation = null;
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.TabStop = false;
            // 
            // label37
            // 
            this.label37.AccessibleDescription = null;
            this.label37.AccessibleName = null;
            resources.ApplyResources(this.label37, "label37");
            this.label37.Font = null;
            this.label37.Name = "label37";
            // 
            // label36
            // 
            this.label36.AccessibleDescription = null;
            this.label36.AccessibleName = null;
            resources.ApplyResources(this.label36, "label36");
            this.label36.Font = null;
            this.label36.Name = "label36";
            // 
            // lblPageTitle2
            // 
            this.lblPageTitle2.AccessibleDescription = null;
            this.lblPageTitle2.AccessibleName = null;
            resources.ApplyResources(this.lblPageTitle2, "lblPageTitle2");
            this.lblPageTitle2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPageTitle2.Name = "lblPageTitle2";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            this.imageList1.Images.SetKeyName(9, "");
            this.imageList1.Images.SetKeyName(10, "");
            this.imageList1.Images.SetKeyName(11, "");
            // 
            // LightWizardForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.configWizard);
            this.Font = null;
            this.Name = "LightWizardForm";
            this.configWizard.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.infoContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.organisationStructureWizardPage.ResumeLayout(false);
            this.updateBtnPanel.ResumeLayout(false);
            this.organisationPanel.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.updatePanel.ResumeLayout(false);
            this.productSelectionWizardPage.ResumeLayout(false);
            this.productHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.productScrollPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dummyProductPictureBox)).EndInit();
            this.accountPrepareWizardPage.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.accountPreparePanel.ResumeLayout(false);
            this.dailySalesAccountWizardPage.ResumeLayout(false);
            this.dailySalesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.dailyAccountScrollPanel.ResumeLayout(false);
            this.dailyAccountScrollPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dummyDailyProductPictureBox)).EndInit();
            this.compoundAccountWizardPage.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.compoundAccountScrollPanel.ResumeLayout(false);
            this.compoundAccountScrollPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dummyCompoundProductPictureBox)).EndInit();
            this.commissionAccountWizardPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.commissionAccountScrollPanel.ResumeLayout(false);
            this.commissionAccountScrollPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dummyCommissionProductPictureBox)).EndInit();
            this.branchAccountWizardPage.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.scrollPanel.ResumeLayout(false);
            this.scrollPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dummyBranchPictureBox)).EndInit();
            this.exportFormatWizardPage.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.exportFormatScrollPanel.ResumeLayout(false);
            this.finishWizardPage.ResumeLayout(false);
            this.infoContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Rebuilds the whole tree: one top node, a child per central labelled with its CentralId,
        /// and under each central a child per branch labelled with its CommonName, with an icon
        /// chosen by the branch's CPState.
        /// </summary>
        private void updateOrganisationTree()
        {
            // Layout is suspended while nodes are cleared and added and resumed at the end, so the
            // tree does not relayout after every node.
            organizationTreeView.SuspendLayout();
            // Clearing first lets updateButton_Click call this again after the structure changed
            // without keeping old nodes.
            organizationTreeView.Nodes.Clear();
            // The top node's text is a resource string. The same index is passed for image and
            // selected image so the icon does not change when a node is selected.
            TreeNode topNode = new TreeNode(FIBUExport.Resources.Resource.GetString("S062"), ORGANISATION_TOPNODE_IMG, ORGANISATION_TOPNODE_IMG);
            foreach (CPCentral central in FibuSyncConfiguration.Instance.OrganizationStructure.getCPCentrals())
            {
                // Centrals are added in the order getCPCentrals returns them and branches in the
                // order getCPBranches returns them; nothing here sorts.
                TreeNode centralNode = new TreeNode(central.CentralId, CPCENTRAL_IMG, CPCENTRAL_IMG);
                foreach (CPBranch branch in central.getCPBranches())
                {
                    TreeNode branchNode;

                    // DEACTIVATE and NEW branches get their own icons; every other CPState value
                    // falls through to the normal branch icon.
                    if(branch.CPState == CPState.DEACTIVATE)
                    {
                        branchNode = new TreeNode(branch.CommonName, CPBRANCH_INEXISTING_IMG, CPBRANCH_INEXISTING_IMG);
                    }
                    else if (branch.CPState == CPState.NEW)
                    {
                        branchNode = new TreeNode(branch.CommonName, CPBRANCH_NEW_IMG, CPBRANCH_NEW_IMG);
                    }
                    else
                    {
                        branchNode = new TreeNode(branch.CommonName, CPBRANCH_IMG, CPBRANCH_IMG);
                    }
                    
                    centralNode.Nodes.Add(branchNode);
                }
                // The central node is attached only after all its branches were added, and the top
                // node only after all centrals, so the tree view receives complete subtrees.
                topNode.Nodes.Add(centralNode);
            }
            organizationTreeView.Nodes.Add(topNode);
            // ExpandAll shows every branch without the user opening each central.
            organizationTreeView.ExpandAll();
            organizationTreeView.ResumeLayout();
        }

        /// <summary>
        /// Next is allowed as soon as any product checkbox is checked. Example: three products with
        /// only the second checked, the loop returns at the second and enables Next. With no active
        /// products the list is empty and Next stays disabled.
        /// </summary>
        private void validateProductSelectionWizardPage()
        {
            foreach (ProductControlSet productControlSet in productControlSets)
            {
                if (productControlSet.ProductCheckBox.Checked)
                {
                    this.configWizard.NextEnabled = true;
                    return;
                }
            }
            this.configWizard.NextEnabled = false;
        }

        /// <summary>
        /// Next is allowed only when every commission row has a non-empty account number. The test
        /// is for the empty string, so a box holding only spaces counts as filled. With no rows,
        /// because no product is checked, the loop does nothing and Next is enabled.
        /// </summary>
        private void validateCommissionAccountStep()
        {
            foreach (ProductAccountControlSet productAccountControlSet in commissionControlSets)
            {
                if (productAccountControlSet.AccountTextBox.Text == "")
                {
                    this.configWizard.NextEnabled = false;
                    return;
                }
            }
            this.configWizard.NextEnabled = true;
        }

        /// <summary>
        /// Same empty-account rule as validateCommissionAccountStep, applied to the compound rows.
        /// </summary>
        private void validateCompoundAccountStep()
        {
            foreach (ProductAccountControlSet productAccountControlSet in compoundControlSets)
            {
                if (productAccountControlSet.AccountTextBox.Text == "")
                {
                    this.configWizard.NextEnabled = false;
                    return;
                }
            }
            this.configWizard.NextEnabled = true;
        }

        /// <summary>
        /// Same empty-account rule for the branch rows; description and cost center may stay empty.
        /// </summary>
        private void validateBranchAccountStep()
        {
            foreach (BranchControlSet branchControlSet in branchControlSets)
            {
                if (branchControlSet.AccountTextBox.Text == "")
                {
                    this.configWizard.NextEnabled = false;
                    return;
                }
            }
            this.configWizard.NextEnabled = true;
        }

        /// <summary>
        /// Rebuilds all EFT booking rules and the stored wizard answers from the current control
        /// sets; nothing is merged with earlier rules. The loop order matters: branch accounts
        /// exist before the daily detail rules look them up, daily accounts before the compound
        /// rules call getDailySalesAccount, and compound accounts before the commission rules call
        /// getCompoundAccount, so each lookup finds an account already present or added earlier in
        /// this call.
        /// </summary>
        private void saveConfig()
        {
            // Every booking rule is dropped, including any not made by the wizard; afterwards the
            // structure holds only the rules built below.
            FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules.Clear();

            // The four wizard sets are cleared so that they end up holding exactly the rows from
            // the last visit to each page.
            FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardBranchSets.Clear();
            FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardCommissionSets.Clear();
            FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardCompoundSets.Clear();
            FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardDailySets.Clear();

            foreach (BranchControlSet branchControlSet in branchControlSets)
            {
                // Records the branch row as entered, so branchAccountWizardPage_ShowFromNext can
                // prefill it next time.
                FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardBranchSets.Add(new FIBUExport.Configuration.OrganizationFolder.WizardBranchSet(branchControlSet.Branch, branchControlSet.AccountTextBox.Text, branchControlSet.DescriptionTextBox.Text, branchControlSet.CostCenterTextBox.Text));
                // An account is created only when none with this number exists, so an existing
                // account keeps its description and currency. Two branches with the same number
                // share one account, created from the first branch's row.
                if (FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(branchControlSet.AccountTextBox.Text) == null)
                {
                    Account account = new Account();
                    account.AccountNo = branchControlSet.AccountTextBox.Text;
                    account.Description = branchControlSet.DescriptionTextBox.Text;
                    account.Currency = CURRENCY;
                    FibuSyncConfiguration.Instance.AccountStructure.addAccount(account);
                }
            }
            // Per daily product: one debit rule with GroupBranches set, sourced from the daily
            // sales account, with one detail rule per branch that books to that branch's account.
            foreach (ProductAccountControlSet productAccountControlSet in dailyControlSets)
            {
                FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardDailySets.Add(new FIBUExport.Configuration.ProductFolder.WizardProductSet(productAccountControlSet.Product, productAccountControlSet.AccountTextBox.Text, productAccountControlSet.DescriptionTextBox.Text));
                // The account is looked up by number, so when one already exists it becomes the
                // rule's source instead of a new object.
                Account account = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(productAccountControlSet.AccountTextBox.Text);
                if (account == null)
                {
                    account = new Account();
                    account.AccountNo = productAccountControlSet.AccountTextBox.Text;
                    account.Description = productAccountControlSet.DescriptionTextBox.Text;
                    account.Currency = CURRENCY;
                    FibuSyncConfiguration.Instance.AccountStructure.addAccount(account);
                }
                EFTBookingRule bookingRule = new EFTBookingRule();
                bookingRule.SourceAccount = account;
                // The description is fixed text plus the product's brand; this text does not come
                // from the resource strings.
                bookingRule.Description = "Tagesumsatz " + productAccountControlSet.Product.Brand;
                bookingRule.Posting = PostingType.SOLL_POSTING;
                bookingRule.DCFlag = DCFlagType.DEBIT;
                bookingRule.GroupBranches = true;
                bookingRule.EFTSource = EFTSourceType.ACQUIRER_SETTLEMENT;
                bookingRule.AmountSource = AmountSourceType.REDUCED_AMOUNT;
                bookingRule.addProduct(productAccountControlSet.Product);
                // For each branch the rule gets the branch itself and a detail rule whose
                // destination is found by the branch's account number, which the branch loop above
                // has made sure exists.
                foreach (BranchControlSet branchControlSet in branchControlSets)
                {
                    bookingRule.addBranch(branchControlSet.Branch);

                    FIBUExport.Configuration.Export.EFT.EFTDetailRule detailRule = new FIBUExport.Configuration.Export.EFT.EFTDetailRule(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT);
                    detailRule.DestinationAccount = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(branchControlSet.AccountTextBox.Text);
                    detailRule.CPBranch = branchControlSet.Branch;
                    detailRule.Currency = CURRENCY;
                    detailRule.BookingText = "TA %u %p";
                    // The cost center comes from the branch row and may be empty.
                    detailRule.CostCenter = branchControlSet.CostCenterTextBox.Text;
                    bookingRule.addDetailRule(detailRule);
                }
                FibuSyncConfiguration.Instance.EFTBookingStructure.AddBookingRule(bookingRule);
            }
            // Per compound product: one rule without branch grouping, sourced from the compound
            // account, with a single detail rule that books to the same product's daily sales
            // account. getDailySalesAccount throws when dailyControlSets has no row for this
            // product, so the daily and compound pages need to have been built from the same
            // product selection.
            foreach (ProductAccountControlSet productAccountControlSet in compoundControlSets)
            {
                FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardCompoundSets.Add(new FIBUExport.Configuration.ProductFolder.WizardProductSet(productAccountControlSet.Product, productAccountControlSet.AccountTextBox.Text, productAccountControlSet.DescriptionTextBox.Text));
                Account account = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(productAccountControlSet.AccountTextBox.Text);
                if (account == null)
                {
                    account = new Account();
                    account.AccountNo = productAccountControlSet.AccountTextBox.Text;
                    account.Description = productAccountControlSet.DescriptionTextBox.Text;
                    account.Currency = CURRENCY;
                    FibuSyncConfiguration.Instance.AccountStructure.addAccount(account);
                }
                EFTBookingRule bookingRuleDaily = new EFTBookingRule();
                bookingRuleDaily.SourceAccount = account;
                bookingRuleDaily.Description = "Debitoren " + productAccountControlSet.Product.Brand;
                bookingRuleDaily.Posting = PostingType.HABEN_POSTING;
                bookingRuleDaily.DCFlag = DCFlagType.DEBIT;
                bookingRuleDaily.GroupBranches = false;
                bookingRuleDaily.EFTSource = EFTSourceType.ACQUIRER_TRANSACTION;
                bookingRuleDaily.AmountSource = AmountSourceType.AMOUNT;
                bookingRuleDaily.addProduct(productAccountControlSet.Product);
                // Every branch is attached to the rule, but unlike the daily rule a single detail
                // rule covers all of them and carries no branch or cost center.
                foreach (BranchControlSet branchControlSet in branchControlSets)
                {
                    bookingRuleDaily.addBranch(branchControlSet.Branch);
                }

                FIBUExport.Configuration.Export.EFT.EFTDetailRule detailRuleDaily = new FIBUExport.Configuration.Export.EFT.EFTDetailRule(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT);
                // This lookup finds an account because the daily loop above added any that was
                // missing.
                detailRuleDaily.DestinationAccount = getDailySalesAccount(productAccountControlSet.Product);
                detailRuleDaily.Currency = CURRENCY;
                bookingRuleDaily.addDetailRule(detailRuleDaily);

                FibuSyncConfiguration.Instance.EFTBookingStructure.AddBookingRule(bookingRuleDaily);                
            }
            // Per commission product two rules are added, one for COMMISSION_AMOUNT and one for
            // RETURNED_COMMISSION_AMOUNT. Both take the product's compound account as source, are
            // credit rules with InverseAmount set, and book to this row's commission account.
            foreach (ProductAccountControlSet productAccountControlSet in commissionControlSets)
            {
                FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardCommissionSets.Add(new FIBUExport.Configuration.ProductFolder.WizardProductSet(productAccountControlSet.Product, productAccountControlSet.AccountTextBox.Text, productAccountControlSet.DescriptionTextBox.Text));
                Account account = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(productAccountControlSet.AccountTextBox.Text);
                if (account == null)
                {
                    account = new Account();
                    account.AccountNo = productAccountControlSet.AccountTextBox.Text;
                    account.Description = productAccountControlSet.DescriptionTextBox.Text;
                    account.Currency = CURRENCY;
                    FibuSyncConfiguration.Instance.AccountStructure.addAccount(account);
                }

                EFTBookingRule bookingRuleCapture = new EFTBookingRule();
                // getCompoundAccount throws when compoundControlSets has no row with this
                // ProductId; the exception leaves saveConfig at this point.
                bookingRuleCapture.SourceAccount = getCompoundAccount(productAccountControlSet.Product);
                bookingRuleCapture.Description = "Gebühren " + productAccountControlSet.Product.Brand;
                bookingRuleCapture.Posting = PostingType.HABEN_POSTING;
                bookingRuleCapture.DCFlag = DCFlagType.CREDIT;
                bookingRuleCapture.InverseAmount = true;
                bookingRuleCapture.AmountSource = AmountSourceType.COMMISSION_AMOUNT;
                bookingRuleCapture.addProduct(productAccountControlSet.Product);
                foreach (BranchControlSet branchControlSet in branchControlSets)
                {
                    bookingRuleCapture.addBranch(branchControlSet.Branch);
                }

                FIBUExport.Configuration.Export.EFT.EFTDetailRule detailRuleCapture = new FIBUExport.Configuration.Export.EFT.EFTDetailRule(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT);
                // The destination is the commission account found or created at the top of this
                // iteration.
                detailRuleCapture.DestinationAccount = account;
                detailRuleCapture.Currency = CURRENCY;
                detailRuleCapture.BookingText = "KOM %u %p";                
                bookingRuleCapture.addDetailRule(detailRuleCapture);                
                
                FibuSyncConfiguration.Instance.EFTBookingStructure.AddBookingRule(bookingRuleCapture);

                EFTBookingRule bookingRuleReturn = new EFTBookingRule();
                bookingRuleReturn.SourceAccount = getCompoundAccount(productAccountControlSet.Product);
                // Unlike the other rule descriptions, this one starts with a resource string,
                // followed by the brand.
                bookingRuleReturn.Description = FIBUExport.Resources.Resource.GetString("S482") + " " + productAccountControlSet.Product.Brand;
                bookingRuleReturn.Posting = PostingType.HABEN_POSTING;
                bookingRuleReturn.DCFlag = DCFlagType.CREDIT;
                bookingRuleReturn.InverseAmount = true;
                bookingRuleReturn.AmountSource = AmountSourceType.RETURNED_COMMISSION_AMOUNT;
                bookingRuleReturn.addProduct(productAccountControlSet.Product);
                foreach (BranchControlSet branchControlSet in branchControlSets)
                {
                    bookingRuleReturn.addBranch(branchControlSet.Branch);
                }

                FIBUExport.Configuration.Export.EFT.EFTDetailRule detailRuleReturn = new FIBUExport.Configuration.Export.EFT.EFTDetailRule(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT);
                detailRuleReturn.DestinationAccount = account;
                detailRuleReturn.Currency = CURRENCY;
                detailRuleReturn.BookingText = "RN %r %p";
                bookingRuleReturn.addDetailRule(detailRuleReturn);

                FibuSyncConfiguration.Instance.EFTBookingStructure.AddBookingRule(bookingRuleReturn);
            }
            // The Guid of the checked radio button becomes the export format. If none is checked,
            // the setting keeps its previous value.
            foreach (ExportFormatControlSet exportFormatControlSet in exportFormatControlSets)
            {
                if(exportFormatControlSet.RadioButton.Checked)
                {
                    FibuSyncConfiguration.Instance.Settings.ExportFormat = exportFormatControlSet.Export.Guid;
                }
            }            
        }

        /// <summary>
        /// Finds the compound row whose product has the same ProductId, comparing ids rather than
        /// object identity, and returns the account with the number typed in that row. A null
        /// result means no account with that number exists; when called from saveConfig, the
        /// compound loop has already added it.
        /// </summary>
        private Account getCompoundAccount(FIBUExport.Configuration.ProductFolder.Product product)
        {
            foreach (ProductAccountControlSet productAccountControlSet in compoundControlSets)
            {
                if (product.ProductId == productAccountControlSet.Product.ProductId)
                {
                    return FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(productAccountControlSet.AccountTextBox.Text);
                }
            }
            // A missing row is an error; the message is a resource format string filled with the
            // ProductId.
            throw new Exception(string.Format(FIBUExport.Resources.Resource.GetString("S571"), product.ProductId));
        }

        /// <summary>
        /// Same lookup as getCompoundAccount, over the daily rows.
        /// </summary>
        private Account getDailySalesAccount(FIBUExport.Configuration.ProductFolder.Product product)
        {
            foreach (ProductAccountControlSet productAccountControlSet in dailyControlSets)
            {
                if (product.ProductId == productAccountControlSet.Product.ProductId)
                {
                    return FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(productAccountControlSet.AccountTextBox.Text);
                }
            }
            throw new Exception(string.Format(FIBUExport.Resources.Resource.GetString("S571"), product.ProductId));
        }

        /// <summary>
        /// Turns on all three amount-rule requirements and the branch and settlement tests, and
        /// replaces the required product list with exactly the products checked on the product
        /// page.
        /// </summary>
        private void saveIntegrityCheckSettings()
        {
            FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresGrossAmountRule = true;
            FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresCommissionAmountRule = true;
            FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresOriginalAmountRule = true;
            // Cleared first so that products unchecked in this run are no longer required.
            FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiredProducts.Clear();

            foreach (ProductControlSet productControlSet in productControlSets)
            {
                if (productControlSet.ProductCheckBox.Checked)
                {
                    FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiredProducts.Add(productControlSet.Product);
                }
            }
            FibuSyncConfiguration.Instance.Settings.IntegritySettings.TestBranches = true;
            FibuSyncConfiguration.Instance.Settings.IntegritySettings.TestSettlements = true;
        }

        /// <summary>
        /// Although attached to the organisation page, this builds the product checkboxes for the
        /// next page. It runs again on every visit, so the list and panel are cleared first to
        /// avoid duplicate rows and stale entries in productControlSets.
        /// </summary>
        private void organisationStructureWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            this.productControlSets.Clear();
            // Clearing the panel also removes the designer dummies from it; they stay referenced
            // in fields and are still read for size and position.
            productScrollPanel.Controls.Clear();
            this.dummyProductPictureBox.Visible = false;
            this.dummyProductCheckBox.Visible = false;
            // Rows start at the dummies' Top and move down 35 pixels each: with the dummy checkbox
            // at Top 10, the first three checkboxes land at 10, 45 and 80.
            int picY = this.dummyProductPictureBox.Top;
            int checkY = this.dummyProductCheckBox.Top;

            // Only ActiveProducts are offered. Each gets a stretched icon from getProductImage,
            // empty when the product has no icon resource, and a checkbox labelled with acquirer
            // name, comma and brand.
            foreach (FIBUExport.Configuration.ProductFolder.Product product in FibuSyncConfiguration.Instance.ProductPool.ActiveProducts)
            {
                PictureBox productPictureBox = new PictureBox();
                productPictureBox.Image = getProductImage(product);
                productPictureBox.Size = this.dummyProductPictureBox.Size;
                productPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                productPictureBox.Location = new Point(this.dummyProductPictureBox.Left, picY);

                CheckBox checkBox = new CheckBox();
                checkBox.Text = product.AcquirerName + ", " + product.Brand;
                checkBox.Size = this.dummyProductCheckBox.Size;
                checkBox.Location = new Point(this.dummyProductCheckBox.Left, checkY);
                // The handler is attached before the prefill below, so setting Checked runs
                // validateProductSelectionWizardPage during construction;
                // validateOrganisationStructureWizardPage at the end overrides that result while
                // this page is still showing.
                checkBox.CheckedChanged += new EventHandler(productCheckBox_CheckedChanged);

                // A product starts checked when the stored commission sets hold an entry for it,
                // compared with Equals on object; the daily and compound sets are not consulted.
                foreach (FIBUExport.Configuration.ProductFolder.WizardProductSet wizardProductSet in FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardCommissionSets)
                {
                    if (((object)wizardProductSet.Product).Equals((object)product))
                    {
                        checkBox.Checked = true;
                        break;
                    }
                }

                // The checkbox itself is stored, so later pages read its current Checked state,
                // not the value at construction.
                this.productControlSets.Add(new ProductControlSet(product, checkBox));

                productScrollPanel.Controls.Add(productPictureBox);
                productScrollPanel.Controls.Add(checkBox);
                // BringToFront puts each new control above the others in the panel's z-order.
                productPictureBox.BringToFront();
                checkBox.BringToFront();

                picY += 35;
                checkY += 35;
            }
            // Must stay last: it sets NextEnabled for this page after the checkbox events above
            // may have changed it.
            validateOrganisationStructureWizardPage();
        }

        /// <summary>
        /// Next on the organisation page needs at least one central; branches are not counted.
        /// </summary>
        private void validateOrganisationStructureWizardPage()
        {
            if (FibuSyncConfiguration.Instance.OrganizationStructure.CPCentralCount < 1)
            {
                this.configWizard.NextEnabled = false;
                return;
            }
            this.configWizard.NextEnabled = true;
        }

        /// <summary>
        /// Same empty-account rule as the other account steps, over the daily rows.
        /// </summary>
        private void validateDailySalesAccountStep()
        {
            foreach (ProductAccountControlSet productAccountControlSet in dailyControlSets)
            {
                if (productAccountControlSet.AccountTextBox.Text == "")
                {
                    this.configWizard.NextEnabled = false;
                    return;
                }
            }
            this.configWizard.NextEnabled = true;
        }

        /// <summary>
        /// Opens the EFTTransForm dialog modally; once it closes, the tree is rebuilt and the
        /// at-least-one-central rule applied again, so both match the structure as it is after the
        /// dialog.
        /// </summary>
        private void updateButton_Click(object sender, EventArgs e)
        {
            FIBUGUI.GUI.Export.EFT.EFTTransForm f = new FIBUGUI.GUI.Export.EFT.EFTTransForm(true, false);
            f.ShowDialog();
            this.updateOrganisationTree();

            if (FibuSyncConfiguration.Instance.OrganizationStructure.CPCentralCount < 1)
            {
                this.configWizard.NextEnabled = false;
                return;
            }
            this.configWizard.NextEnabled = true;
        }

        /// <summary>
        /// Keeps Next in step with the selection each time a product checkbox changes.
        /// </summary>
        private void productCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            validateProductSelectionWizardPage();
        }

        /// <summary>
        /// Needed because the last validation before this page was for the organisation page;
        /// without it Next would keep that page's result.
        /// </summary>
        private void productSelectionWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            validateProductSelectionWizardPage();
        }

        /// <summary>
        /// Fills the summary labels with the checked products' brands and the names of every branch
        /// of every central, each list joined with ", " after a resource-string prefix.
        /// </summary>
        private void accountPrepareWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            productListLabel.Text = FIBUExport.Resources.Resource.GetString("S570") + ": ";
            foreach (ProductControlSet productControlSet in productControlSets)
            {
                if (productControlSet.ProductCheckBox.Checked)
                {
                    productListLabel.Text += productControlSet.Product.Brand + ", ";
                }
            }
            // Trim removes commas and spaces at both ends: "P: A, B, " becomes "P: A, B", and with
            // no product checked "P: " becomes "P:".
            productListLabel.Text = productListLabel.Text.Trim(", ".ToCharArray());
            // The same product text is shown in a second label on this page.
            productListLabel2.Text = productListLabel.Text;

            branchListLabel.Text = FIBUExport.Resources.Resource.GetString("S569") + ": ";
            // Every branch is listed, whatever its CPState.
            foreach (CPCentral central in FibuSyncConfiguration.Instance.OrganizationStructure.getCPCentrals())
            {
                foreach (CPBranch branch in central.getCPBranches())
                {
                    branchListLabel.Text += branch.CommonName + ", ";
                }
            }
            branchListLabel.Text = branchListLabel.Text.Trim(", ".ToCharArray());
        }

        /// <summary>
        /// Rebuilds one row per checked product: icon, name label, account number box and
        /// description box, placed from the dummy templates 35 pixels apart and prefilled from the
        /// stored commission sets when the product has an entry there. The list and panel are
        /// cleared first so rows from an earlier visit or product selection do not remain.
        /// </summary>
        private void commissionAccountWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            commissionControlSets.Clear();
            commissionAccountScrollPanel.Controls.Clear();
            this.dummyCommissionProductPictureBox.Visible = false;
            this.dummyCommissionProductNameLabel.Visible = false;
            this.dummyCommissionProductAccountNoTextBox.Visible = false;
            this.dummyCommissionProductDescriptionTextBox.Visible = false;

            int imageY = this.dummyCommissionProductPictureBox.Top;
            int labelY = this.dummyCommissionProductNameLabel.Top;
            int accountTextY = this.dummyCommissionProductAccountNoTextBox.Top;
            int descriptionTextY = this.dummyCommissionProductDescriptionTextBox.Top;

            foreach (ProductControlSet productControlSet in productControlSets)
            {
                if (productControlSet.ProductCheckBox.Checked)
                {
                    PictureBox productPictureBox = new PictureBox();
                    productPictureBox.Image = getProductImage(productControlSet.Product);
                    productPictureBox.Size = this.dummyCommissionProductPictureBox.Size;
                    productPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    productPictureBox.Location = new Point(this.dummyCommissionProductPictureBox.Left, imageY);

                    Label productLabel = new Label();
                    productLabel.TextAlign = ContentAlignment.MiddleLeft;
                    productLabel.Text = productControlSet.Product.AcquirerName + ", " + productControlSet.Product.Brand;
                    productLabel.Size = this.dummyCommissionProductNameLabel.Size;
                    productLabel.Location = new Point(this.dummyCommissionProductNameLabel.Left, labelY);

                    TextBox productAccountNoTextBox = new TextBox();
                    // The name embeds the ProductId, so each generated box has a distinct name
                    // within the panel; Tag keeps the Product with the box.
                    productAccountNoTextBox.Name = productControlSet.Product.ProductId.ToString() + "CommissionProductAccountNoTextBox";
                    productAccountNoTextBox.Tag = productControlSet.Product;
                    productAccountNoTextBox.Size = this.dummyCommissionProductAccountNoTextBox.Size;
                    productAccountNoTextBox.Location = new Point(this.dummyCommissionProductAccountNoTextBox.Left, accountTextY);
                    // Every generated account box revalidates the page on each change, so Next
                    // turns off as soon as any box is emptied.
                    productAccountNoTextBox.TextChanged += new EventHandler(commissionProductAccountNoTextBox_TextChanged);

                    TextBox productDescriptionTextBox = new TextBox();
                    productDescriptionTextBox.Name = productControlSet.Product.ProductId.ToString() + "CommissionProductDescriptionTextBox";
                    productDescriptionTextBox.Tag = productControlSet.Product; 
                    // The default description is a resource string plus the brand; a stored set
                    // for this product replaces both the account and the description.
                    productDescriptionTextBox.Text = FIBUExport.Resources.Resource.GetString("S249") + " " + productControlSet.Product.Brand;
                    productDescriptionTextBox.Size = this.dummyCommissionProductDescriptionTextBox.Size;
                    productDescriptionTextBox.Location = new Point(this.dummyCommissionProductDescriptionTextBox.Left, descriptionTextY);

                    foreach (FIBUExport.Configuration.ProductFolder.WizardProductSet wizardProductSet in FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardCommissionSets)
                    {
                        if (((object)wizardProductSet.Product).Equals((object)productControlSet.Product))
                        {
                            // Setting Text raises TextChanged, which runs
                            // validateCommissionAccountStep before this row is in the list; the
                            // call after the loop gives the page's real result.
                            productAccountNoTextBox.Text = wizardProductSet.AccountNo;
                            productDescriptionTextBox.Text = wizardProductSet.Description;
                            break;
                        }
                    }

                    // The control set keeps the boxes themselves, so saveConfig reads whatever the
                    // user typed last.
                    this.commissionControlSets.Add(new ProductAccountControlSet(productControlSet.Product, productAccountNoTextBox, productDescriptionTextBox));

                    commissionAccountScrollPanel.Controls.Add(productPictureBox);
                    commissionAccountScrollPanel.Controls.Add(productLabel);
                    commissionAccountScrollPanel.Controls.Add(productAccountNoTextBox);
                    commissionAccountScrollPanel.Controls.Add(productDescriptionTextBox);
                    productPictureBox.BringToFront();
                    productLabel.BringToFront();
                    productAccountNoTextBox.BringToFront();
                    productDescriptionTextBox.BringToFront();

                    // Each column moves down by the same 35 pixels, so the four controls of a row
                    // stay aligned as they were in the designer.
                    imageY += 35;
                    labelY += 35;
                    accountTextY += 35;
                    descriptionTextY += 35;
                }
            }
            // Sets Next for this page once every row exists.
            validateCommissionAccountStep();
        }

        /// <summary>
        /// Builds one row per branch of every central, 45 pixels apart: icon, label, and account,
        /// description and cost-center boxes. Unlike the product pages, the starting Y values are
        /// fixed numbers rather than the dummies' Top, and the cost-center box shares the
        /// description box's Y.
        /// </summary>
        private void branchAccountWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            branchControlSets.Clear();
            scrollPanel.Controls.Clear();
            this.dummyBranchPictureBox.Visible = false;
            this.dummyBranchNameLabel.Visible = false;
            this.dummyBranchAccountTextBox.Visible = false;
            this.dummyBranchAccountDescriptionTextBox.Visible = false;
            this.dummyBranchAccountCostCenterTextBox.Visible = false;

            // With these offsets the second branch row has its picture at 47, its label at 51 and
            // its boxes at 53.
            int imageY = 2;
            int labelY = 6;
            int textY = 8;
            int descriptionY = 8;

            // One icon is loaded from an embedded resource and shared by every branch picture box.
            // Unlike getProductImage, a failure to load it is not caught here.
            Image img = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("FIBUGUI.Icons.home_32.png"));


            foreach (CPCentral central in FibuSyncConfiguration.Instance.OrganizationStructure.CPCentrals)
            {
                foreach (CPBranch branch in central.getCPBranches())
                {
                    PictureBox branchPictureBox = new PictureBox();
                    branchPictureBox.Image = img;
                    branchPictureBox.Size = this.dummyBranchPictureBox.Size;
                    branchPictureBox.Location = new Point(this.dummyBranchPictureBox.Left, imageY);

                    Label branchLabel = new Label();
                    branchLabel.TextAlign = ContentAlignment.MiddleLeft;
                    // The label shows the branch's Description, while the default description text
                    // and the tree use CommonName.
                    branchLabel.Text = branch.Description;
                    branchLabel.Size = this.dummyBranchNameLabel.Size;
                    branchLabel.Location = new Point(this.dummyBranchNameLabel.Left, labelY);

                    TextBox branchAccountNoTextBox = new TextBox();
                    branchAccountNoTextBox.Name = branch.BranchId + "BranchAccountTextBox";
                    branchAccountNoTextBox.Tag = branch;
                    branchAccountNoTextBox.Size = this.dummyBranchAccountTextBox.Size;
                    branchAccountNoTextBox.Location = new Point(this.dummyBranchAccountTextBox.Left, textY);
                    branchAccountNoTextBox.TextChanged += new EventHandler(branchAccountTextBox_TextChanged);

                    

                    TextBox productDescriptionTextBox = new TextBox();
                    productDescriptionTextBox.Name = branch.BranchId + "BranchDescriptionTextBox";
                    productDescriptionTextBox.Tag = branch;
                    // The default description is a resource string plus CommonName; the cost
                    // center starts empty.
                    productDescriptionTextBox.Text = FIBUExport.Resources.Resource.GetString("S568") + " " + branch.CommonName;
                    productDescriptionTextBox.Size = this.dummyBranchAccountDescriptionTextBox.Size;
                    productDescriptionTextBox.Location = new Point(this.dummyBranchAccountDescriptionTextBox.Left, descriptionY);

                    TextBox productCostCenterTextBox = new TextBox();
                    productCostCenterTextBox.Name = branch.BranchId + "BranchCostCenterTextBox";
                    productCostCenterTextBox.Tag = branch;
                    productCostCenterTextBox.Text = "";
                    productCostCenterTextBox.Size = this.dummyBranchAccountCostCenterTextBox.Size;
                    productCostCenterTextBox.Location = new Point(this.dummyBranchAccountCostCenterTextBox.Left, descriptionY);

                    foreach (FIBUExport.Configuration.OrganizationFolder.WizardBranchSet wizardBranchSet in FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardBranchSets)
                    {
                        // Stored branch sets are matched with Equals on object, and a match
                        // overwrites all three boxes, including a cost center stored as empty.
                        if (((object)wizardBranchSet.CPBranch).Equals((object)branch))
                        {
                            branchAccountNoTextBox.Text = wizardBranchSet.AccountNo;
                            productDescriptionTextBox.Text = wizardBranchSet.Description;
                            productCostCenterTextBox.Text = wizardBranchSet.CostCenter;
                            break;
                        }
                    }

                    // The three boxes are kept, not their text, so saveConfig reads the final
                    // account, description and cost center.
                    this.branchControlSets.Add(new BranchControlSet(branch, branchAccountNoTextBox, productDescriptionTextBox, productCostCenterTextBox));

                    scrollPanel.Controls.Add(branchPictureBox);
                    scrollPanel.Controls.Add(branchLabel);
                    scrollPanel.Controls.Add(branchAccountNoTextBox);
                    scrollPanel.Controls.Add(productDescriptionTextBox);
                    scrollPanel.Controls.Add(productCostCenterTextBox);
                    branchPictureBox.BringToFront();
                    branchLabel.BringToFront();
                    branchAccountNoTextBox.BringToFront();
                    productDescriptionTextBox.BringToFront();
                    productCostCenterTextBox.BringToFront();

                    imageY += 45;
                    labelY += 45;
                    textY += 45;
                    descriptionY += 45;

                }
            }
            // Runs after the loop, for the same reason as on the product account pages:
            // TextChanged may have fired while the list was incomplete.
            validateBranchAccountStep();
        }

        /// <summary>
        /// Same row construction as the commission page, using the compound dummies, the compound
        /// TextChanged handler and the stored compound sets.
        /// </summary>
        private void compoundAccountWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            compoundControlSets.Clear();
            compoundAccountScrollPanel.Controls.Clear();
            this.dummyCompoundProductPictureBox.Visible = false;
            this.dummyCompoundProductNameLabel.Visible = false;
            this.dummyCompoundProductAccountNoTextBox.Visible = false;
            this.dummyCompoundProductDescriptionTextBox.Visible = false;

            int imageY = this.dummyCompoundProductPictureBox.Top;
            int labelY = this.dummyCompoundProductNameLabel.Top;
            int accountTextY = this.dummyCompoundProductAccountNoTextBox.Top;
            int descriptionTextY = this.dummyCompoundProductDescriptionTextBox.Top;

            foreach (ProductControlSet productControlSet in productControlSets)
            {
                if (productControlSet.ProductCheckBox.Checked)
                {
                    PictureBox productPictureBox = new PictureBox();
                    productPictureBox.Image = getProductImage(productControlSet.Product);
                    productPictureBox.Size = this.dummyCompoundProductPictureBox.Size;
                    productPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    productPictureBox.Location = new Point(this.dummyCompoundProductPictureBox.Left, imageY);

                    Label productLabel = new Label();
                    productLabel.TextAlign = ContentAlignment.MiddleLeft;
                    productLabel.Text = productControlSet.Product.AcquirerName + ", " + productControlSet.Product.Brand;
                    productLabel.Size = this.dummyCompoundProductNameLabel.Size;
                    productLabel.Location = new Point(this.dummyCompoundProductNameLabel.Left, labelY);

                    TextBox productAccountNoTextBox = new TextBox();
                    productAccountNoTextBox.Name = productControlSet.Product.ProductId.ToString() + "CompoundProductAccountNoTextBox";
                    productAccountNoTextBox.Tag = productControlSet.Product;
                    productAccountNoTextBox.Size = this.dummyCompoundProductAccountNoTextBox.Size;
                    productAccountNoTextBox.Location = new Point(this.dummyCompoundProductAccountNoTextBox.Left, accountTextY);
                    productAccountNoTextBox.TextChanged += new EventHandler(compoundProductAccountNoTextBox_TextChanged);

                    TextBox productDescriptionTextBox = new TextBox();
                    productDescriptionTextBox.Name = productControlSet.Product.ProductId.ToString() + "CompoundProductDescriptionTextBox";
                    productDescriptionTextBox.Tag = productControlSet.Product;
                    // The default description uses the same resource key as the branch page's
                    // default, followed by the brand.
                    productDescriptionTextBox.Text = FIBUExport.Resources.Resource.GetString("S568") + " " + productControlSet.Product.Brand;
                    productDescriptionTextBox.Size = this.dummyCompoundProductDescriptionTextBox.Size;
                    productDescriptionTextBox.Location = new Point(this.dummyCompoundProductDescriptionTextBox.Left, descriptionTextY);

                    foreach (FIBUExport.Configuration.ProductFolder.WizardProductSet wizardProductSet in FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardCompoundSets)
                    {
                        if (((object)wizardProductSet.Product).Equals((object)productControlSet.Product))
                        {
                            productAccountNoTextBox.Text = wizardProductSet.AccountNo;
                            productDescriptionTextBox.Text = wizardProductSet.Description;
                            break;
                        }
                    }

                    // saveConfig and getCompoundAccount find the compound account for a product
                    // only through this list.
                    this.compoundControlSets.Add(new ProductAccountControlSet(productControlSet.Product, productAccountNoTextBox, productDescriptionTextBox));

                    compoundAccountScrollPanel.Controls.Add(productPictureBox);
                    compoundAccountScrollPanel.Controls.Add(productLabel);
                    compoundAccountScrollPanel.Controls.Add(productAccountNoTextBox);
                    compoundAccountScrollPanel.Controls.Add(productDescriptionTextBox);
                    productPictureBox.BringToFront();
                    productLabel.BringToFront();
                    productAccountNoTextBox.BringToFront();
                    productDescriptionTextBox.BringToFront();

                    imageY += 35;
                    labelY += 35;
                    accountTextY += 35;
                    descriptionTextY += 35;
                }
            }
            validateCompoundAccountStep();
        }

        /// <summary>
        /// Loads the embedded icon named after the ProductId; product 12, for example, reads
        /// FIBUGUI.Icons.product_12.png. Any exception, such as when no resource with that name
        /// exists, yields null and leaves the picture box empty.
        /// </summary>
        private Image getProductImage(FIBUExport.Configuration.ProductFolder.Product product)
        {
            try
            {
                Image img = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("FIBUGUI.Icons.product_" + product.ProductId + ".png"));
                return img;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void accountNo2TextBox_TextChanged(object sender, EventArgs e)
        {
            validateCompoundAccountStep();
        }

        private void accountNoTextBox_TextChanged(object sender, EventArgs e)
        {
            validateCommissionAccountStep();
        }

        /// <summary>
        /// Attached to each generated branch account box; applies the branch rule again on every
        /// change.
        /// </summary>
        private void branchAccountTextBox_TextChanged(object sender, EventArgs e)
        {
            this.validateBranchAccountStep();
        }


        /// <summary>
        /// saveConfig runs before saveIntegrityCheckSettings. If saveConfig throws, for example
        /// from getCompoundAccount, the integrity settings are not written.
        /// </summary>
        private void finishWizardPage_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
           this.saveConfig();
           this.saveIntegrityCheckSettings();
        }

        /// <summary>
        /// Attached to each generated compound account box; applies the compound rule again on
        /// every change.
        /// </summary>
        private void compoundProductAccountNoTextBox_TextChanged(object sender, EventArgs e)
        {
            validateCompoundAccountStep();
        }

        /// <summary>
        /// Attached to each generated commission account box; applies the commission rule again on
        /// every change.
        /// </summary>
        private void commissionProductAccountNoTextBox_TextChanged(object sender, EventArgs e)
        {
            validateCommissionAccountStep();
        }

        /// <summary>
        /// Same row construction as the commission page, for the daily sales accounts, using the
        /// daily dummies, the daily handler and the stored daily sets.
        /// </summary>
        private void dailySalesAccountWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            dailyControlSets.Clear();
            dailyAccountScrollPanel.Controls.Clear();
            this.dummyDailyProductPictureBox.Visible = false;
            this.dummyDailyProductNameLabel.Visible = false;
            this.dummyDailyProductAccountNoTextBox.Visible = false;
            this.dummyDailyProductDescriptionTextBox.Visible = false;

            int imageY = this.dummyDailyProductPictureBox.Top;
            int labelY = this.dummyDailyProductNameLabel.Top;
            int accountTextY = this.dummyDailyProductAccountNoTextBox.Top;
            int descriptionTextY = this.dummyDailyProductDescriptionTextBox.Top;

            foreach (ProductControlSet productControlSet in productControlSets)
            {
                if (productControlSet.ProductCheckBox.Checked)
                {
                    PictureBox productPictureBox = new PictureBox();
                    productPictureBox.Image = getProductImage(productControlSet.Product);
                    productPictureBox.Size = this.dummyDailyProductPictureBox.Size;
                    productPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    productPictureBox.Location = new Point(this.dummyDailyProductPictureBox.Left, imageY);

                    Label productLabel = new Label();
                    productLabel.TextAlign = ContentAlignment.MiddleLeft;
                    productLabel.Text = productControlSet.Product.AcquirerName + ", " + productControlSet.Product.Brand;
                    productLabel.Size = this.dummyDailyProductNameLabel.Size;
                    productLabel.Location = new Point(this.dummyDailyProductNameLabel.Left, labelY);

                    TextBox productAccountNoTextBox = new TextBox();
                    productAccountNoTextBox.Name = productControlSet.Product.ProductId.ToString() + "DailyProductAccountNoTextBox";
                    productAccountNoTextBox.Tag = productControlSet.Product;
                    productAccountNoTextBox.Size = this.dummyDailyProductAccountNoTextBox.Size;
                    productAccountNoTextBox.Location = new Point(this.dummyDailyProductAccountNoTextBox.Left, accountTextY);
                    productAccountNoTextBox.TextChanged += new EventHandler(dailyProductAccountNoTextBox_TextChanged);

                    TextBox productDescriptionTextBox = new TextBox();
                    productDescriptionTextBox.Name = productControlSet.Product.ProductId.ToString() + "DailyProductDescriptionTextBox";
                    productDescriptionTextBox.Tag = productControlSet.Product;
                    // The daily default description has its own resource key; a stored daily set
                    // replaces it along with the account number.
                    productDescriptionTextBox.Text = FIBUExport.Resources.Resource.GetString("S567") + " " + productControlSet.Product.Brand;
                    productDescriptionTextBox.Size = this.dummyDailyProductDescriptionTextBox.Size;
                    productDescriptionTextBox.Location = new Point(this.dummyDailyProductDescriptionTextBox.Left, descriptionTextY);

                    foreach (FIBUExport.Configuration.ProductFolder.WizardProductSet wizardProductSet in FibuSyncConfiguration.Instance.EFTLightWizardStructure.WizardDailySets)
                    {
                        if (((object)wizardProductSet.Product).Equals((object)productControlSet.Product))
                        {
                            productAccountNoTextBox.Text = wizardProductSet.AccountNo;
                            productDescriptionTextBox.Text = wizardProductSet.Description;
                            break;
                        }
                    }

                    // getDailySalesAccount finds the daily account for a product only through this
                    // list, when saveConfig builds the compound rules.
                    this.dailyControlSets.Add(new ProductAccountControlSet(productControlSet.Product, productAccountNoTextBox, productDescriptionTextBox));

                    dailyAccountScrollPanel.Controls.Add(productPictureBox);
                    dailyAccountScrollPanel.Controls.Add(productLabel);
                    dailyAccountScrollPanel.Controls.Add(productAccountNoTextBox);
                    dailyAccountScrollPanel.Controls.Add(productDescriptionTextBox);
                    productPictureBox.BringToFront();
                    productLabel.BringToFront();
                    productAccountNoTextBox.BringToFront();
                    productDescriptionTextBox.BringToFront();

                    imageY += 35;
                    labelY += 35;
                    accountTextY += 35;
                    descriptionTextY += 35;
                }
            }
            validateDailySalesAccountStep();
        }

        /// <summary>
        /// Attached to each generated daily account box; applies the daily rule again on every
        /// change.
        /// </summary>
        private void dailyProductAccountNoTextBox_TextChanged(object sender, EventArgs e)
        {
            validateDailySalesAccountStep();
        }

        /// <summary>
        /// Offers one radio button per visible export implementation, 30 pixels apart, labelled by
        /// the export's ToString and checked when its Guid equals the configured ExportFormat.
        /// </summary>
        private void exportFormatWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            exportFormatControlSets.Clear();
            exportFormatScrollPanel.Controls.Clear();            
            this.dummyExportFormatRadioButton.Visible = false;            

            int radioButtonY = this.dummyExportFormatRadioButton.Top;            

            foreach (FIBUExport.Transformation.Export.Export export in FIBUExport.Transformation.Export.ExportHelper.Instance.getVisibleExportImplementations())
            {
                RadioButton radioButton = new RadioButton();
                radioButton.Text = export.ToString();
                // Tag keeps the Export object; saveConfig reads the Guid through the control set,
                // not through Tag.
                radioButton.Tag = export;
                radioButton.Size = this.dummyExportFormatRadioButton.Size;
                radioButton.Location = new Point(this.dummyExportFormatRadioButton.Left, radioButtonY);
                // The handler is attached before Checked is set, so validateExportFormatStep may
                // run while the list is still incomplete; the call after the loop decides.
                radioButton.CheckedChanged += new EventHandler(exportFormatRadioButton_CheckedChanged);
                if (FibuSyncConfiguration.Instance.Settings.ExportFormat.Equals(export.Guid))
                {
                    radioButton.Checked = true;
                }
                
                this.exportFormatControlSets.Add(new ExportFormatControlSet(export, radioButton));

                // All buttons share exportFormatScrollPanel, so WinForms unchecks the others when
                // one of them is checked.
                exportFormatScrollPanel.Controls.Add(radioButton);
                radioButton.BringToFront();                

                radioButtonY += 30;
            }
            validateExportFormatStep();
        }

        /// <summary>
        /// Next is allowed only while some export radio button is checked. With no visible exports,
        /// or none matching the configured format and none picked yet, Next stays disabled.
        /// </summary>
        public void validateExportFormatStep()
        {
            foreach (ExportFormatControlSet exportFormatControlSet in exportFormatControlSets)
            {
                if(exportFormatControlSet.RadioButton.Checked)
                {
                    this.configWizard.NextEnabled = true;
                    return;
                }
            }
            this.configWizard.NextEnabled = false;
        }

        /// <summary>
        /// Reruns the export check whenever a button's state changes, including when WinForms
        /// unchecks a button because another was checked.
        /// </summary>
        private void exportFormatRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.validateExportFormatStep();
        }

        private void configWizard_Load(object sender, EventArgs e)
        {

        }
	}
}
