// Stands in for Abrantix.BESRFormatter, the payment-slip renderer: applies the given XSLT and writes its result out.
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace Abrantix.BESRFormatter
{
	/// <summary>
	/// GenerateBESR transforms the slip data with the given stylesheet (which gets the parameter
	/// ShowPositionMarks); CreatePDF writes that result to the named file as it is.
	/// </summary>
	public class BESRFormatter
	{
		public bool ShowPositionMarks { get; set; }

		public Stream GenerateBESR(XmlElement root, string xslPath)
		{
			XmlDocument data = new XmlDocument();
			data.AppendChild(data.ImportNode(root, true));
			XslCompiledTransform transform = new XslCompiledTransform();
			transform.Load(xslPath);
			XsltArgumentList arguments = new XsltArgumentList();
			arguments.AddParam("ShowPositionMarks", string.Empty, ShowPositionMarks);
			MemoryStream rendered = new MemoryStream();
			transform.Transform(data, arguments, rendered);
			rendered.Position = 0;
			return rendered;
		}

		public void CreatePDF(Stream rendered, string pdfPath)
		{
			using (FileStream file = new FileStream(pdfPath, FileMode.Create, FileAccess.Write))
			{
				rendered.CopyTo(file);
			}
		}
	}
}
