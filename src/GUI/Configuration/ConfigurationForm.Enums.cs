/*
 * Two private enums nested in ConfigurationForm name integer positions, IconList for icons and
 * TabPages for tab pages, each numbered from zero in declaration order.
 */
namespace FIBUGUI.GUI.Configuration
{
    using System.Windows.Forms;

    public partial class ConfigurationForm : Form
    {
        private enum IconList
        {
            EFT,
            ESR,
            SWIFT,
            ORGANISATION,
            /// <summary>
            /// Aliases ORGANISATION, so both are 3 and CSV continues at 4; inserting or moving a
            /// member shifts it and every later value.
            /// </summary>
            CPBRANCH = ORGANISATION,
            CSV,
            ACCOUNT,
            RULE,
            ACCOUNT_DEBIT,
            ACCOUNT_CREDIT,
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
            CPTERMINAL,
            CPTERMINAL_INEXISTING,
            DATABASE
        };

        /// <summary>
        /// Numbered on its own, so VAT is 7 here but 12 in IconList.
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
