using FIBUExport.Configuration;
using FIBUExport.Transformation.Import.CSVGenericImport;

namespace FIBUGUI.GUI.Export.EVG
{
	/// <summary>Converts an EVG file into a CSV file with the record types switched on in the settings (Evr03 … Evr99).</summary>
	public class EVGCSVTransForm : ConvertToCSVForm
	{
		public EVGCSVTransForm() : base("EVGCSVTransForm", "*.evg;*.txt|*.evg;*.txt")
		{
		}

		protected override int convert(string inputFile, string outputFile)
		{
			return CSVConverter.ConvertEVG(inputFile, outputFile, FibuSyncConfiguration.Instance.Settings);
		}
	}
}
