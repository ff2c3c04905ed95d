// Stands in for Abrantix.BESRFormatter, the payment-slip renderer: applies the given XSLT and writes its result as a PDF.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace Abrantix.BESRFormatter
{
	/// <summary>
	/// GenerateBESR transforms the slip data with the given stylesheet (which gets the parameter
	/// ShowPositionMarks); CreatePDF lays the lines of that result out on A4 pages of a plain PDF.
	/// </summary>
	public class BESRFormatter
	{
		private const int LinesPerPage = 64;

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
			List<List<string>> pages = new List<List<string>> { new List<string>() };
			using (StreamReader reader = new StreamReader(rendered, Encoding.UTF8, true, 4096, true))
			{
				for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
				{
					if (pages[pages.Count - 1].Count == LinesPerPage)
						pages.Add(new List<string>());
					pages[pages.Count - 1].Add(line);
				}
			}
			// Objects: 1 catalog, 2 page tree, 3 font, then per page its page object and its content.
			List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>" };
			StringBuilder kids = new StringBuilder();
			foreach (List<string> page in pages)
			{
				StringBuilder content = new StringBuilder("BT /F1 10 Tf 12 TL 40 800 Td\n");
				foreach (string line in page)
					content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\t", "    ")).Append(") Tj T*\n");
				content.Append("ET");
				kids.Append(objects.Count + 1).Append(" 0 R ");
				objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
				objects.Add("<< /Length " + latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
			}
			objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>";
			using (FileStream file = new FileStream(pdfPath, FileMode.Create, FileAccess.Write))
			{
				List<long> offsets = new List<long>();
				write(file, "%PDF-1.4\n");
				for (int i = 0; i < objects.Count; i++)
				{
					offsets.Add(file.Position);
					write(file, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
				}
				long xref = file.Position;
				StringBuilder table = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
				foreach (long offset in offsets)
					table.Append(offset.ToString("D10")).Append(" 00000 n \n");
				table.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
				write(file, table.ToString());
			}
		}

		private static readonly Encoding latin1 = Encoding.GetEncoding(1252);

		private static void write(Stream stream, string text)
		{
			byte[] bytes = latin1.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
