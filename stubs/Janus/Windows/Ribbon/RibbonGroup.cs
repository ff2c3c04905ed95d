// Stands in for the Janus.Windows.Ribbon library: RibbonGroup, a captioned group of commands on a tab.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
	public class RibbonGroup : Component
	{
		private bool enabled = true;
		private bool visible = true;
		private string text;

		public RibbonGroup()
		{
			Commands.Changed += (s, e) =>
			{
				foreach (CommandBase command in Commands)
				{
					command.Group = this;
				}
				Changed?.Invoke(this, EventArgs.Empty);
			};
		}

		internal event EventHandler Changed;

		/// <summary>The box showing the group while the ribbon is built.</summary>
		internal GroupBox Box { get; set; }

		public string Key { get; set; }

		public string Name { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value; if (Box != null) { Box.Text = value; } }
		}

		public CommandCollection Commands { get; } = new CommandCollection();

		public DialogButtonSuperTipSettings DialogButtonSuperTipSettings { get; } = new DialogButtonSuperTipSettings();

		/// <summary>Disabling the group disables all its commands.</summary>
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				enabled = value;
				foreach (CommandBase command in Commands)
				{
					command.Update();
				}
			}
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (Box != null) { Box.Visible = value; } }
		}
	}
}
