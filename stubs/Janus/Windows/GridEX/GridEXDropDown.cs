// Stands in for the Janus.Windows.GridEX library: a drop-down grid listing the choices of a column.
namespace Janus.Windows.GridEX
{
	public class GridEXDropDown : GridEX
	{
		public string Key { get; set; }

		/// <summary>Field of the list stored in the cell.</summary>
		public string ValueMember { get; set; }

		/// <summary>Field of the list shown in the cell.</summary>
		public string DisplayMember { get; set; }
	}
}
