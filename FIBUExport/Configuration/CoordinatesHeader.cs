namespace FIBUExport.Configuration
{
	/// <summary>Cell range of the header in the MUFEL sheets: columns as letters, rows as numbers.</summary>
	public class CoordinatesHeader
	{
		public CoordinatesHeader()
		{
			StartColumn = "A";
			StartRow = 1;
			EndColumn = "A";
			EndRow = 1;
		}

		public string StartColumn { get; set; }
		public int StartRow { get; set; }
		public string EndColumn { get; set; }
		public int EndRow { get; set; }

		public void setCoordinates(string startColumn, int startRow, string endColumn, int endRow)
		{
			StartColumn = startColumn;
			StartRow = startRow;
			EndColumn = endColumn;
			EndRow = endRow;
		}
	}
}
