using FIBUExport.Transformation.Import.CSVGenericImport;

namespace FIBUGUI.GUI.Export.MRX
{
	/// <summary>Converts an MRX file (XML, see README) into a CSV file.</summary>
	public class MRXCSVTransForm : ConvertToCSVForm
	{
		public MRXCSVTransForm() : base("MRXCSVTransForm", "*.xml;*.mrx|*.xml;*.mrx")
		{
		}

		protected override int convert(string inputFile, string outputFile)
		{
			return CSVConverter.ConvertMRX(inputFile, outputFile);
		}
	}
}
