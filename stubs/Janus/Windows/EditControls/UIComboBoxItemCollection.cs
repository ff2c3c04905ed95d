// Stands in for the Janus.Windows.EditControls library: the items of a UIComboBox, kept in its inner ComboBox.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	public class UIComboBoxItemCollection : IEnumerable<UIComboBoxItem>
	{
		private readonly ComboBox combo;

		internal UIComboBoxItemCollection(ComboBox combo)
		{
			this.combo = combo;
		}

		public int Count
		{
			get { return combo.Items.Count; }
		}

		public UIComboBoxItem this[int index]
		{
			get { return (UIComboBoxItem)combo.Items[index]; }
		}

		/// <summary>Adds an item whose text is the value's text.</summary>
		public UIComboBoxItem Add(object value)
		{
			return Add(new UIComboBoxItem(value == null ? string.Empty : value.ToString(), value));
		}

		public UIComboBoxItem Add(string text, object value)
		{
			return Add(new UIComboBoxItem(text, value));
		}

		public UIComboBoxItem Add(UIComboBoxItem item)
		{
			combo.Items.Add(item);
			return item;
		}

		public void AddRange(UIComboBoxItem[] items)
		{
			foreach (UIComboBoxItem item in items)
			{
				Add(item);
			}
		}

		public void Remove(UIComboBoxItem item)
		{
			combo.Items.Remove(item);
		}

		public void RemoveAt(int index)
		{
			combo.Items.RemoveAt(index);
		}

		public void Clear()
		{
			combo.Items.Clear();
		}

		/// <summary>True if an item has this text.</summary>
		public bool Contains(string text)
		{
			return this.Any(item => item.Text == text);
		}

		public int IndexOf(UIComboBoxItem item)
		{
			return combo.Items.IndexOf(item);
		}

		public IEnumerator<UIComboBoxItem> GetEnumerator()
		{
			return combo.Items.Cast<UIComboBoxItem>().ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
