using System.Windows.Forms;

namespace FIBUGUI.GUI.Export.Swift
{
	/// <summary>One label/value line of a rule overview.</summary>
	public class RuleOverviewTextItem : UserControl
	{
		public RuleOverviewTextItem(string label, string value)
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FlowLayoutPanel line = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
			line.Controls.Add(new Label { Text = label, AutoSize = true, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) });
			line.Controls.Add(new Label { Text = value ?? string.Empty, AutoSize = true });
			Controls.Add(line);
		}
	}
}
