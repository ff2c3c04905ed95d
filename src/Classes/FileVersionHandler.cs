/*
 * Finds the first unused file name by adding or raising a bracketed counter before the extension.
 * For example, report.xml becomes report[1].xml, then report[2].xml, until no file exists. Both
 * public methods run that search and return the name or full path held in the shared fileInfo
 * field.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;

namespace FIBUGUI.Classes
{
	public class FileVersionHandler
	{
		private FileInfo fileInfo;

		public FileVersionHandler()
		{
		}

		public string GetVersionedFilename(string fullFilename)
		{
			GetVersionedName(fullFilename);
			return fileInfo.Name;
		}

		public string GetVersionedFullFilename(string fullFilename)
		{
			GetVersionedName(fullFilename);
			return fileInfo.FullName;
		}

		/// <summary>
		/// Recurses once for each existing candidate. A name ending in [n] becomes [n+1], any other
		/// name gets [1], and the path is rebuilt with a backslash separator.
		/// </summary>
		private void GetVersionedName(string fullFilename)
		{
			fileInfo = null;

			fileInfo = new FileInfo(fullFilename);
			if (fileInfo.Exists)
			{
				string filenameWithoutVersion = Path.GetFileNameWithoutExtension(fileInfo.Name);

				if (Regex.IsMatch(filenameWithoutVersion, @"\[[0-9]+\]$"))
				{
					// get version from filename and raise
					string pattern = @"\[[0-9]+\]$";
					System.Text.RegularExpressions.MatchEvaluator me = new System.Text.RegularExpressions.MatchEvaluator(RegExReplaceEvalutor);
					Regex r = new Regex(pattern);
					filenameWithoutVersion = r.Replace(filenameWithoutVersion, me);
					
					GetVersionedName(fileInfo.Directory.FullName + @"\" + filenameWithoutVersion + fileInfo.Extension);
				}
				else
				{
					GetVersionedName(fileInfo.Directory.FullName + @"\" + filenameWithoutVersion + @"[1]" + fileInfo.Extension);
				}
			}
		}

		private string RegExReplaceEvalutor (System.Text.RegularExpressions.Match m)
		{
			long i = 0;
			// If the digits overflow a long, TryParse leaves i at 0 and the counter restarts at
			// [1].
			Int64.TryParse(m.Value.Replace("[", "").Replace("]", ""), out i);
			return "[" + (i + 1).ToString() + "]";
		}
	}
}
