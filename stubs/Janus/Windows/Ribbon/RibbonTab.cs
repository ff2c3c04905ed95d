// Stands in for the Janus.Windows.Ribbon library: RibbonTab, a tab page of groups.
using System;
using System.ComponentModel;

namespace Janus.Windows.Ribbon
{
	public class RibbonTab : Component
	{
		public RibbonTab()
		{
			Groups.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
		}

		internal event EventHandler Changed;

		public string Key { get; set; }

		public string Name { get; set; }

		public string Text { get; set; }

		public bool Visible { get; set; } = true;

		public RibbonGroupCollection Groups { get; } = new RibbonGroupCollection();
	}
}
