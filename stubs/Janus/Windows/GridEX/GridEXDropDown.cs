// Stands in for the Janus.Windows.GridEX library: a drop-down grid listing the choices of a column.
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
	public class GridEXDropDown : GridEX
	{
		public string Key { get; set; }

		/// <summary>Field of the list stored in the cell.</summary>
		public string ValueMember { get; set; }

		/// <summary>Field of the list shown in the cell.</summary>
		public string DisplayMember { get; set; }

		/// <summary>The grid whose column lists these choices.</summary>
		internal GridEX Owner { get; set; }

		/// <summary>ValueMember's field, else the list's first field.</summary>
		internal PropertyDescriptor ValueField
		{
			get { return (ValueMember == null ? null : Fields.Find(ValueMember, true)) ?? Fields[0]; }
		}

		/// <summary>DisplayMember's field, else the list's second field (its first if it has one).</summary>
		internal PropertyDescriptor DisplayField
		{
			get { return (DisplayMember == null ? null : Fields.Find(DisplayMember, true)) ?? Fields[Fields.Count > 1 ? 1 : 0]; }
		}
	}
}
