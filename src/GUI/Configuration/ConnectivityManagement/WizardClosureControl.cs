/*
 * Renders the connector's HTML overview from Connector.GetHTMLOverview, with the RaldatecForm CSS
 * style, in an HTML box under a header panel; calling ShowConnectorHTML again replaces the shown
 * text.
 */
using System.Windows.Forms;
using FIBUExport.Connectivity;
using FIBUExport.Configuration;

namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    public partial class WizardClosureControl : UserControl
    {
        public WizardClosureControl()
        {
            this.InitializeComponent();
        }

        public void ShowConnectorHTML(FIBUExport.Configuration.ConnectivityFolder.Connector connector)
        {
            this.htmlOverview.showHTML(
                connector.GetHTMLOverview(),
                "",
                CSSStyle.RaldatecForm);
        }
    }
}
