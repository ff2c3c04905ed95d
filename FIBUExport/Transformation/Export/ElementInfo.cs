namespace FIBUExport.Transformation.Export
{
	/// <summary>
	/// Describes one booking element (1 = account, 2..5 = cost center and further elements) of an
	/// export format: its position, whether the accounting program requires it, and its caption.
	/// </summary>
	public class ElementInfo
	{
		public ElementInfo(int index, bool isMandatory)
		{
			Index = index;
			IsMandatory = isMandatory;
			Name = "E" + index;
		}

		public ElementInfo(int index, bool isMandatory, string name) : this(index, isMandatory)
		{
			Name = name;
		}

		public int Index { get; set; }

		public bool IsMandatory { get; set; }

		public string Name { get; set; }
	}
}
