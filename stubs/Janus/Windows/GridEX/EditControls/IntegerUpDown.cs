// Stands in for the Janus.Windows.GridEX.EditControls library: IntegerUpDown, a whole-number spin box.
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	public class IntegerUpDown : NumericUpDown
	{
		/// <summary>Throws ArgumentOutOfRangeException outside Minimum..Maximum.</summary>
		public new int Value
		{
			get { return (int)base.Value; }
			set { base.Value = value; }
		}

		public new int Maximum
		{
			get { return (int)base.Maximum; }
			set { base.Maximum = value; }
		}

		public new int Minimum
		{
			get { return (int)base.Minimum; }
			set { base.Minimum = value; }
		}

		public TextAlignment TextAlignment
		{
			get { return TextAlign == HorizontalAlignment.Right ? TextAlignment.Far : TextAlign == HorizontalAlignment.Center ? TextAlignment.Center : TextAlignment.Near; }
			set { TextAlign = value == TextAlignment.Far ? HorizontalAlignment.Right : value == TextAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
		}
	}
}
