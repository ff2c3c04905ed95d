using FIBUExport.Transformation.Import.CSVGenericImport;

namespace FIBUGUI.GUI.Export.EPA
{
	/// <summary>Converts an EPA file (fixed columns, see README) into a CSV file.</summary>
	public class EPACSVTransForm : ConvertToCSVForm
	{
		public EPACSVTransForm() : base("EPACSVTransForm", "*.epa;*.txt|*.epa;*.txt")
		{
		}

		protected override int convert(string inputFile, string outputFile)
		{
			return CSVConverter.ConvertEPA(inputFile, outputFile);
		}
	}
}
