namespace FIBUExport.Configuration
{
	/// <summary>Export into the MUFEL VAT sheets: the three sheet files and where their header sits.</summary>
	public class MufelExportSettings
	{
		public MufelExportSettings()
		{
			PathMufelFileTaxGenerated = "";
			PathMufelFileTaxManuel = "";
			PathMufelFileNoTax = "";
			NumberOfRows = 1;
			CoordinatesHeader = new CoordinatesHeader();
		}

		public bool MufelActive { get; set; }

		public string PathMufelFileTaxGenerated { get; set; }

		public string PathMufelFileTaxManuel { get; set; }

		public string PathMufelFileNoTax { get; set; }

		public int NumberOfRows { get; set; }

		public CoordinatesHeader CoordinatesHeader { get; set; }
	}
}
