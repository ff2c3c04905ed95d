using System.Linq;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export.Swift;

namespace FIBUGUI.GUI.Export.Swift
{
	/// <summary>The Swift rules with a detail rule, one overview each, in order of priority.</summary>
	public class BookingRuleOverviewTest : Form
	{
		public BookingRuleOverviewTest()
		{
			Text = "Swift";
			ClientSize = new System.Drawing.Size(840, 520);
			FlowLayoutPanel rules = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
			foreach (SwiftBookingRule rule in FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules.Where(r => r.DetailRules.Count > 0).OrderBy(r => r.Priority))
			{
				rules.Controls.Add(new SwiftRuleOverview(rule));
			}
			Controls.Add(rules);
		}
	}
}
