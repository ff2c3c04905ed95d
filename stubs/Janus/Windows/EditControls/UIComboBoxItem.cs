// Stands in for the Janus.Windows.EditControls library: UIComboBoxItem, a combo entry with text and value.
namespace Janus.Windows.EditControls
{
	public class UIComboBoxItem
	{
		public UIComboBoxItem()
		{
		}

		public UIComboBoxItem(string text, object value)
		{
			Text = text;
			Value = value;
		}

		public string Text { get; set; }

		public object Value { get; set; }

		/// <summary>The object behind the item: its value.</summary>
		public object DataRow
		{
			get { return Value; }
		}

		public bool IsSeparator { get; set; }

		public UIComboBoxItemFormatStyle FormatStyle { get; } = new UIComboBoxItemFormatStyle();

		public override string ToString()
		{
			return Text ?? string.Empty;
		}
	}
}
