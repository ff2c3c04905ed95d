// Stands in for the Janus.Windows.EditControls library: UIComboBox, a combo box of text/value items (hosts a ComboBox).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	public class UIComboBox : Control
	{
		private readonly ComboBox combo = new ComboBox();
		private ComboStyle comboStyle = ComboStyle.Combo;
		private bool readOnly;

		public UIComboBox()
		{
			Items = new UIComboBoxItemCollection(combo);
			combo.Dock = DockStyle.Fill;
			combo.DropDownStyle = ComboBoxStyle.DropDown;
			combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
			combo.TextChanged += (s, e) => OnTextChanged(e);
			Controls.Add(combo);
			Size = new Size(121, combo.PreferredHeight);
		}

		public event EventHandler SelectedIndexChanged;

		public event EventHandler SelectedItemChanged;

		public event EventHandler SelectedValueChanged;

		public UIComboBoxItemCollection Items { get; }

		public ComboStyle ComboStyle
		{
			get { return comboStyle; }
			set
			{
				comboStyle = value;
				combo.DropDownStyle = value == ComboStyle.DropDownList || readOnly ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		/// <summary>Read-only: the list can not be opened and the text not typed.</summary>
		public bool ReadOnly
		{
			get { return readOnly; }
			set
			{
				readOnly = value;
				ComboStyle = comboStyle;
				combo.Enabled = !value;
			}
		}

		public bool Sorted
		{
			get { return combo.Sorted; }
			set { combo.Sorted = value; }
		}

		public ImageList ImageList { get; set; }

		/// <summary>Setting it selects that item and raises SelectedIndexChanged.</summary>
		public int SelectedIndex
		{
			get { return combo.SelectedIndex; }
			set { combo.SelectedIndex = value; }
		}

		public UIComboBoxItem SelectedItem
		{
			get { return combo.SelectedItem as UIComboBoxItem; }
			set { combo.SelectedIndex = value == null ? -1 : combo.Items.IndexOf(value); }
		}

		/// <summary>The value of the selected item (null when none); setting it selects the item with that value.</summary>
		public object SelectedValue
		{
			get { return SelectedItem == null ? null : SelectedItem.Value; }
			set
			{
				for (int i = 0; i < Items.Count; i++)
				{
					if (Equals(Items[i].Value, value))
					{
						combo.SelectedIndex = i;
						return;
					}
				}
				combo.SelectedIndex = -1;
			}
		}

		/// <summary>With DropDownList, setting the text selects the item with that text.</summary>
		public override string Text
		{
			get { return combo.Text; }
			set
			{
				if (combo.DropDownStyle == ComboBoxStyle.DropDownList)
				{
					int index = -1;
					for (int i = 0; i < Items.Count; i++)
					{
						if (Items[i].Text == value)
						{
							index = i;
							break;
						}
					}
					combo.SelectedIndex = index;
				}
				else
				{
					combo.Text = value;
				}
			}
		}

		public override Color BackColor
		{
			get { return combo.BackColor; }
			set { base.BackColor = value; combo.BackColor = value; }
		}

		public override Color ForeColor
		{
			get { return combo.ForeColor; }
			set { base.ForeColor = value; combo.ForeColor = value; }
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			combo.Focus();
		}

		private void Combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			SelectedIndexChanged?.Invoke(this, e);
			SelectedItemChanged?.Invoke(this, e);
			SelectedValueChanged?.Invoke(this, e);
		}
	}
}
