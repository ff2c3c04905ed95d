/*
 * Builds a PDF by hand. The title and a blank line go before the lines, and the result is cut into
 * pages. Three fixed objects come first (catalog, page tree, font), then a page and a content
 * stream for each page. Objects are written in order while their byte offsets are recorded, so the
 * xref table and trailer can point at them.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FIBUExport.Transformation.Export.GenericXMLExport
{
	/// <summary>
	/// Writes lines of text as a plain PDF 1.4 document (Courier 9 pt, A4, 70 lines a page; the
	/// title heads the first page). Characters outside Latin-1 are written as '?'.
	/// </summary>
	public static class PdfJournal
	{
		private const int LinesPerPage = 70;

		public static void Write(string file, string title, IList<string> lines)
		{
			// The title and blank line count toward the first page's 70 lines: 140 journal lines
			// give 142 in all, so pages of 70, 70 and 2.
			List<string> all = new List<string> { title ?? string.Empty, string.Empty };
			all.AddRange(lines);
			List<List<string>> pages = new List<List<string>>();
			for (int i = 0; i < all.Count; i += LinesPerPage)
			{
				pages.Add(all.GetRange(i, System.Math.Min(LinesPerPage, all.Count - i)));
			}

			// objects: 1 catalog, 2 pages, 3 font, then per page: page object and content stream
			List<string> objects = new List<string>();
			StringBuilder kids = new StringBuilder();
			for (int p = 0; p < pages.Count; p++)
			{
				// Page p becomes object 4+2p and its content 5+2p, because each page adds its page
				// and stream after the three fixed objects. For example, p = 1 gives 6 and 7.
				kids.Append((4 + 2 * p) + " 0 R ");
			}
			objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
			objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
			objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
			for (int p = 0; p < pages.Count; p++)
			{
				// Text starts at 40,800 and T* moves down by the 11 pt leading, so 70 lines take
				// 770 pt.
				StringBuilder content = new StringBuilder("BT /F1 9 Tf 11 TL 40 800 Td\n");
				foreach (string line in pages[p])
				{
					content.Append("(" + Escape(line) + ") Tj T*\n");
				}
				content.Append("ET");
				objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents "
					+ (5 + 2 * p) + " 0 R >>");
				// Length must be the byte count in the Latin-1 encoding that Append writes with.
				objects.Add("<< /Length " + Latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
			}

			using (MemoryStream pdf = new MemoryStream())
			{
				List<long> offsets = new List<long>();
				Append(pdf, "%PDF-1.4\n");
				for (int i = 0; i < objects.Count; i++)
				{
					// The offset is taken before the "n 0 obj" header, and offsets stay in object
					// order, matching the xref entries.
					offsets.Add(pdf.Length);
					Append(pdf, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
				}
				long xref = pdf.Length;
				// Entry 0 is the free-list head, hence objects.Count + 1 entries.
				StringBuilder trailer = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
				foreach (long offset in offsets)
				{
					trailer.Append(offset.ToString("0000000000") + " 00000 n \n");
				}
				trailer.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
				Append(pdf, trailer.ToString());
				File.WriteAllBytes(file, pdf.ToArray());
			}
		}

		private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

		private static void Append(Stream stream, string text)
		{
			byte[] bytes = Latin1.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}

		private static string Escape(string line)
		{
			StringBuilder result = new StringBuilder();
			foreach (char c in line ?? string.Empty)
			{
				// Parentheses and backslash would end or break a PDF string literal, so each gets
				// a backslash.
				if (c == '(' || c == ')' || c == '\\')
				{
					result.Append('\\');
				}
				result.Append(c > 255 || c < 32 ? '?' : c);
			}
			return result.ToString();
		}
	}
}
