// Stands in for the Janus.Windows.GridEX library: arguments of EndCustomEdit (Value is written unless CancelUpdate).
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class EndCustomEditEventArgs : EventArgs
	{
		public EndCustomEditEventArgs(GridEXRow row, GridEXColumn column, Control editControl, object value)
		{
			Row = row;
			Column = column;
			EditControl = editControl;
			Value = value;
		}

		public GridEXRow Row { get; }

		public GridEXColumn Column { get; }

		public Control EditControl { get; }

		public object Value { get; set; }

		public bool CancelUpdate { get; set; }
	}
}
