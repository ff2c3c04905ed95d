// Stands in for the Janus.Windows.Ribbon library: a ribbon command, shown as a tool strip item wherever it is placed.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
	public abstract class CommandBase : Component
	{
		private readonly List<ToolStripItem> items = new List<ToolStripItem>();
		private string text;
		private Image image;
		private string toolTipText;
		private bool visible = true;
		private bool enabled = true;

		internal RibbonGroup Group { get; set; }

		public string Key { get; set; }

		public string Name { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value; Update(); }
		}

		public Image Image
		{
			get { return image; }
			set { image = value; Update(); }
		}

		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value; Update(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Update(); }
		}

		/// <summary>False when the command or its group is disabled.</summary>
		public bool Enabled
		{
			get { return enabled && (Group == null || Group.Enabled); }
			set { enabled = value; Update(); }
		}

		/// <summary>Makes a new tool strip item showing this command (one per place it appears).</summary>
		internal ToolStripItem CreateItem(bool large)
		{
			ToolStripItem item = NewItem(large);
			items.Add(item);
			Update();
			return item;
		}

		internal void ForgetItems()
		{
			items.Clear();
		}

		protected abstract ToolStripItem NewItem(bool large);

		internal void Update()
		{
			foreach (ToolStripItem item in items)
			{
				item.Text = text ?? Key;
				item.Image = image;
				item.ToolTipText = toolTipText;
				item.Visible = visible;
				item.Enabled = Enabled;
			}
		}
	}
}
