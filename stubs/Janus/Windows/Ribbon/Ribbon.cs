// Stands in for the Janus.Windows.Ribbon library: the Ribbon, shown as a menu/quick-access tool strip over a TabControl of tool strips.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
	public class Ribbon : Control, ISupportInitialize
	{
		private readonly ToolStrip topStrip = new ToolStrip();
		private readonly TabControl tabControl = new TabControl();
		private bool initializing;

		public Ribbon()
		{
			topStrip.Dock = DockStyle.Top;
			topStrip.GripStyle = ToolStripGripStyle.Hidden;
			tabControl.Dock = DockStyle.Fill;
			Controls.Add(tabControl);
			Controls.Add(topStrip);
			Size = new Size(600, 140);
			Tabs.Changed += (s, e) => Rebuild();
			QuickAccessCommands.Changed += (s, e) => Rebuild();
			ControlBoxMenu.LeftCommands.Changed += (s, e) => Rebuild();
			ControlBoxMenu.BottomCommands.Changed += (s, e) => Rebuild();
		}

		public RibbonTabCollection Tabs { get; } = new RibbonTabCollection();

		public CommandCollection QuickAccessCommands { get; } = new CommandCollection();

		public ControlBoxMenu ControlBoxMenu { get; } = new ControlBoxMenu();

		public RibbonHelpButton HelpButton { get; } = new RibbonHelpButton();

		public SuperTipComponent SuperTipComponent { get; } = new SuperTipComponent();

		/// <summary>
		/// This stub stores the colour scheme, colours and customize-button settings but never
		/// reads them, whereas Janus paints the ribbon by them.
		/// </summary>
		public OfficeColorScheme OfficeColorScheme { get; set; }

		public Color OfficeCustomColor { get; set; }

		public Color ForeColorDark { get; set; }

		public Color ForeColorLight { get; set; }

		public bool ShowCustomizeButton { get; set; }

		/// <summary>The selected tab.</summary>
		public RibbonTab SelectedTab
		{
			get { return tabControl.SelectedIndex < 0 ? null : Tabs[tabControl.SelectedIndex]; }
			set { tabControl.SelectedIndex = Tabs.IndexOf(value); }
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			Rebuild();
		}

		/// <summary>Recreates the tool strips from the tabs, groups and commands.</summary>
		private void Rebuild()
		{
			if (initializing)
			{
				return;
			}
			foreach (CommandBase command in AllCommands())
			{
				command.ForgetItems();
			}
			topStrip.Items.Clear();
			var menu = new ToolStripDropDownButton(ControlBoxMenu.Text ?? "\u2630");
			foreach (CommandBase command in ControlBoxMenu.LeftCommands)
			{
				menu.DropDownItems.Add(command.CreateItem(false));
			}
			if (ControlBoxMenu.BottomCommands.Count > 0)
			{
				menu.DropDownItems.Add(new ToolStripSeparator());
			}
			foreach (CommandBase command in ControlBoxMenu.BottomCommands)
			{
				menu.DropDownItems.Add(command.CreateItem(false));
			}
			topStrip.Items.Add(menu);
			foreach (CommandBase command in QuickAccessCommands)
			{
				ToolStripItem item = command.CreateItem(true);
				item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
				topStrip.Items.Add(item);
			}
			tabControl.TabPages.Clear();
			foreach (RibbonTab tab in Tabs)
			{
				// Tab Visible is never checked here, so a hidden tab still gets a page, whereas
				// Janus leaves hidden tabs out.
				tab.Changed -= Part_Changed;
				tab.Changed += Part_Changed;
				var page = new TabPage(tab.Text ?? tab.Key);
				var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
				foreach (RibbonGroup group in tab.Groups)
				{
					group.Changed -= Part_Changed;
					group.Changed += Part_Changed;
					var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false };
					foreach (CommandBase command in group.Commands)
					{
						strip.Items.Add(command.CreateItem(true));
					}
					var box = new GroupBox { Text = group.Text ?? group.Key, Visible = group.Visible, Height = 84 };
					box.Width = Math.Max(80, strip.PreferredSize.Width + 16);
					box.Controls.Add(strip);
					group.Box = box;
					flow.Controls.Add(box);
				}
				page.Controls.Add(flow);
				tabControl.TabPages.Add(page);
			}
		}

		private void Part_Changed(object sender, EventArgs e)
		{
			Rebuild();
		}

		private CommandBase[] AllCommands()
		{
			return Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Commands)
				.Concat(QuickAccessCommands).Concat(ControlBoxMenu.LeftCommands).Concat(ControlBoxMenu.BottomCommands)
				.Distinct().ToArray();
		}
	}
}
