// Stands in for the Janus.Windows.GridEX library: arguments of InitCustomEdit; a handler may host its own EditControl.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class InitCustomEditEventArgs : EventArgs
	{
		public InitCustomEditEventArgs(GridEXRow row, GridEXColumn column, object value, char editChar)
		{
			Row = row;
			Column = column;
			Value = value;
			EditChar = editChar;
		}

		public GridEXRow Row { get; }

		public GridEXColumn Column { get; }

		public object Value { get; }

		/// <summary>The key that started the edit, or 0 when it began with a click.</summary>
		public char EditChar { get; }

		public Control EditControl { get; set; }
	}
}
