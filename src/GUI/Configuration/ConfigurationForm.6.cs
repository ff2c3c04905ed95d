namespace FIBUGUI.GUI.Configuration
{
    using FIBUExport.Configuration;
    using FIBUExport.Configuration.Connectivity;
    using FIBUExport.Configuration.Csv;
    using FIBUExport.Configuration.ElectronicPaymentTransactions;
    using FIBUExport.Configuration.OrganizationFolder;
    using FIBUExport.Configuration.ReferenceNumber;
    using FIBUExport.Configuration.Rules;
    using FIBUExport.Configuration.Swift;
    using FIBUExport.Configuration.VAT;
    using FIBUExport.Configuration.Voucher;
    using FIBUExport.Export.Csv;
    using FIBUExport.Export.Csv.Mapping;
    using FIBUExport.Export.Esr;
    using FIBUGUI.AppUtils.Csv;
    using FIBUGUI.AppUtils.Esr;
    using FIBUGUI.AppUtils.Template;
    using FIBUGUI.CustomControls;
    using FIBUGUI.Helper;
    using FIBUGUI.Helper.Common;
    using FIBUGUI.Model.Configuration;
    using FIBUGUI.Model.Configuration.CurrencyConversionRules;
    using FIBUGUI.Model.Configuration.LabelSets;
    using FIBUGUI.Model.Navigation;
    using FIBUGUI.Properties;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using log4net;
    using System.Windows.Forms;
    using SearchCondition = FIBUGUI.UIElements.SearchCondition;

    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Values follow declaration order from 0. CPBRANCH reuses ORGANISATION's value 3 and CSV
        /// continues at 4, so inserting or reordering a member shifts every later value.
        /// </summary>
        private enum IconList
        {
            EFT,
            ESR,
            SWIFT,
            ORGANISATION,
            CPBRANCH = ORGANISATION,
            CSV,
            ACCOUNT,
            RULE,
            DEBIT_ACCOUNT,
            CREDIT_ACCOUNT,
            CPBRANCH_INEXISTING,
            CPBRANCH_NEW,
            CPCENTRAL,
            VAT,
            LABEL,
            CONNECTIVITY,
            TEMPLATE,
            DATE,
            AMOUNT,
            PATTERN,
            SWIFT_CHILD,
            RULE_CHILD,
            RULE_CHILD_MULTI,
            MONEY,
            TERMINAL,
            TERMINAL_INEXISTING,
            DATABASE
        };

        /// <summary>
        /// Values follow declaration order, EFT 0 through TEMPLATE 10. These values are independent
        /// of IconList: VAT is 7 here but 12 there.
        /// </summary>
        private enum TabPages
        {
            EFT,
            ESR,
            SWIFT,
            ORGANISATION,
            CSV,
            ACCOUNT,
            CURRENCY,
            VAT,
            LABEL,
            CONNECTIVITY,
            TEMPLATE
        }
    }
}
