// Stands in for the Janus.Windows.Ribbon library: ButtonCommand, a ribbon button raising Click.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
	public class ButtonCommand : CommandBase
	{
		public event CommandEventHandler Click;

		public CommandSizeStyle SizeStyle { get; set; } = CommandSizeStyle.Large;

		protected override ToolStripItem NewItem(bool large)
		{
			ToolStripItem item = large ? new ToolStripButton() : (ToolStripItem)new ToolStripMenuItem();
			if (large && SizeStyle == CommandSizeStyle.Large)
			{
				item.TextImageRelation = TextImageRelation.ImageAboveText;
			}
			item.Click += (s, e) => OnClick();
			return item;
		}

		protected virtual void OnClick()
		{
			if (Enabled)
			{
				Click?.Invoke(this, new CommandEventArgs(this));
			}
		}
	}
}
