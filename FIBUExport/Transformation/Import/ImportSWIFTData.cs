/*
 * Reads bank statement files into SwiftMessage objects, each holding its SwiftUmsatz lines. The
 * constructor reads each file's text, UTF-8 when valid and Latin-1 otherwise. It then parses the
 * text as camt.053 XML when that setting is on and the text starts with '<', or else as MT940
 * tagged fields. Parsing is stateful: the fields message, line and fileName carry the open
 * statement, its last :61: line and the current file between calls to Field, so an :86: attaches
 * to the preceding :61:. Parse calls EndMessage at each statement end and at the end of the text,
 * so state never runs from one file into the next.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using FIBUExport.Configuration;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// Reads MT940 statement files into SwiftMessages. A file may hold several statements, each ended
	/// by a line "-" (or "-}") or begun by a new :20:; SWIFT header blocks ({1:...}{2:...}{4:) are
	/// skipped. A field runs from its tag (":61:") to the next tag; :61: lines may be followed by an
	/// :86: text of several lines. With Settings.Camt053, an XML file is read as camt.053 (see README).
	/// </summary>
	public class ImportSWIFTData
	{
		// :61: first line: value date, entry date, D/C mark, funds code, amount, type, customer ref, bank ref
		private static readonly Regex StatementLine = new Regex(
			@"^(\d{6})(\d{4})?(R?[CD])([A-Z])?(\d+,\d*)([A-Z][A-Z0-9]{3})(.*?)(?://(.*))?$");
		// :60F:, :62F: etc.: D/C mark, date, currency, amount
		private static readonly Regex Balance = new Regex(@"^([CD])(\d{6})([A-Z]{3})(\d+,\d*)");
		/// <summary>
		/// Splits a field's first line into tag and value, e.g. ":28C:00012/001" gives "28C" and
		/// "00012/001"; lines that don't match are continuation lines of the current field.
		/// </summary>
		private static readonly Regex Tag = new Regex(@"^:(\d{2}[A-Z]?):(.*)$");

		/// <summary>
		/// The statement Field is filling; null means the next field opens a new SwiftMessage.
		/// </summary>
		private SwiftMessage message;
		/// <summary>
		/// The last :61: line of the open statement, the only place an :86: text can go.
		/// </summary>
		private SwiftUmsatz line;
		/// <summary>
		/// The file being read, stored on each message and put into parse errors.
		/// </summary>
		private string fileName;

		public ImportSWIFTData(string[] files)
		{
			SwiftMessages = new List<SwiftMessage>();
			// A null array becomes empty, so Files is never null and nothing is read.
			Files = files ?? new string[0];
			foreach (string file in Files)
			{
				fileName = file;
				string text = ReadText(file);
				if (FibuSyncConfiguration.Instance.Settings.Camt053 && text.TrimStart().StartsWith("<", StringComparison.Ordinal))
				{
					ParseCamt(XDocument.Parse(text));
				}
				else
				{
					Parse(text);
				}
			}
		}

		public string[] Files { get; private set; }

		public List<SwiftMessage> SwiftMessages { get; private set; }

		/// <summary>All statement lines of all statements, in file order.</summary>
		public IEnumerable<SwiftUmsatz> SwiftUmsaetze
		{
			get
			{
				foreach (SwiftMessage swiftMessage in SwiftMessages)
				{
					foreach (SwiftUmsatz umsatz in swiftMessage.SwiftUmsaetze)
					{
						yield return umsatz;
					}
				}
			}
		}

		/// <summary>The text of the files, one after the other, as one UTF-8 stream.</summary>
		public static MT940Stream getMT940StreamFromFiles(string[] files)
		{
			StringBuilder text = new StringBuilder();
			foreach (string file in files)
			{
				text.Append(ReadText(file));
				// Keeps the last line of one file from running into the first line of the next;
				// nothing is added while the text is still empty.
				if (text.Length > 0 && text[text.Length - 1] != '\n')
				{
					text.Append(Environment.NewLine);
				}
			}
			return new MT940Stream(new MemoryStream(Encoding.UTF8.GetBytes(text.ToString())));
		}

		/// <summary>The file's text: UTF-8 when it is valid UTF-8, else Latin-1 (the usual bank encoding).</summary>
		public static string ReadText(string file)
		{
			byte[] bytes = File.ReadAllBytes(file);
			try
			{
				// The throwing UTF-8 decoder makes invalid bytes raise DecoderFallbackException,
				// which selects the fallback; a leading byte order mark is stripped.
				return new UTF8Encoding(false, true).GetString(bytes).TrimStart('\uFEFF');
			}
			catch (DecoderFallbackException)
			{
				// This single-byte decoding maps every byte to a character, so it cannot fail.
				return Encoding.GetEncoding(28591).GetString(bytes);
			}
		}

		private void Parse(string text)
		{
			string tag = null;
			StringBuilder value = new StringBuilder();
			// Normalises CRLF and lone CR to LF so the split works for any line ending.
			foreach (string rawLine in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
			{
				string textLine = rawLine.TrimEnd();
				// Drops a SWIFT header prefix, so "{1:...}{2:...}{4::20:REF" continues as
				// ":20:REF"; a "{4:" alone leaves an empty line.
				int block = textLine.IndexOf("{4:", StringComparison.Ordinal);
				if (block >= 0)
				{
					textLine = textLine.Substring(block + 3);
				}
				// Flushes the pending field before clearing state, otherwise the last field of the
				// statement would be lost.
				if (textLine == "-" || textLine.StartsWith("-}", StringComparison.Ordinal))
				{
					Field(tag, value.ToString());
					tag = null;
					EndMessage();
					continue;
				}
				Match match = Tag.Match(textLine);
				if (match.Success)
				{
					// A new tag completes the previous field; on the first tag, tag is null and
					// Field ignores the call.
					Field(tag, value.ToString());
					tag = match.Groups[1].Value;
					value.Length = 0;
					value.Append(match.Groups[2].Value);
				}
				else if (tag != null && textLine.Length > 0)
				{
					// The '\n' separator lets Field and ParseLine tell the first line from the
					// rest; blank lines and text before the first tag are dropped.
					value.Append('\n').Append(textLine);
				}
			}
			// Flushes the last field when the text has no closing "-" line.
			Field(tag, value.ToString());
			EndMessage();
		}

		private void EndMessage()
		{
			message = null;
			line = null;
		}

		private void Field(string tag, string value)
		{
			if (tag == null)
			{
				return;
			}
			// A field arriving with no open statement also opens one, so a statement lacking :20:
			// still gets a message.
			if (tag == "20" || message == null)
			{
				message = new SwiftMessage { FileName = fileName };
				line = null;
				SwiftMessages.Add(message);
			}
			string first = value.Split('\n')[0].Trim();
			switch (tag)
			{
				case "20":
					message.Reference = first;
					break;
				case "25":
					message.AccountId = first;
					break;
				case "28":
				case "28C":
					// "00012/001" gives statement "00012" and sheet "001"; without a slash the
					// sheet number is empty.
					string[] numbers = first.Split('/');
					message.AuszugsNr = numbers[0].Trim();
					message.BlattNr = numbers.Length > 1 ? numbers[1].Trim() : string.Empty;
					break;
				case "60F":
				case "60M":
					DateTime openingDate;
					string currency;
					message.OpeningBalance = ParseBalance(first, out openingDate, out currency);
					message.OpeningBalanceDate = openingDate;
					message.Currency = currency;
					break;
				case "62F":
				case "62M":
					DateTime closingDate;
					string closingCurrency;
					message.ClosingBalance = ParseBalance(first, out closingDate, out closingCurrency);
					message.ClosingBalanceDate = closingDate;
					message.HasClosingBalance = true;
					// The closing balance supplies the currency only when no opening balance set
					// it.
					if (message.Currency.Length == 0)
					{
						message.Currency = closingCurrency;
					}
					break;
				case "61":
					line = ParseLine(value);
					message.SwiftUmsaetze.Add(line);
					break;
				case "86":
					if (line != null)
					{
						// Multi-line :86: text becomes one line, "ABC \nDEF" giving "ABC DEF"; it
						// is dropped when no :61: precedes it in this statement.
						line.UnstructuredInfoMessage = string.Join(" ", Array.ConvertAll(value.Split('\n'), s => s.Trim())).Trim();
					}
					break;
			}
		}

		private SwiftUmsatz ParseLine(string value)
		{
			string[] lines = value.Split('\n');
			// For "2301050105C1000,00NTRFNONREF//B123": value date 2023-01-05, entry 0105, mark C,
			// amount "1000,00", type NTRF, customer reference NONREF, bank reference B123.
			Match match = StatementLine.Match(lines[0].Trim());
			if (!match.Success)
			{
				throw new FormatException(string.Format("{0}: :61:{1}", Path.GetFileName(fileName), lines[0]));
			}
			SwiftUmsatz umsatz = new SwiftUmsatz();
			// Copies the statement fields as they stand now; tags that come after this :61: don't
			// reach the line.
			umsatz.MessageReference = message.Reference;
			umsatz.AccountId = message.AccountId;
			umsatz.AuszugsNr = message.AuszugsNr;
			umsatz.Currency = message.Currency;
			umsatz.ValueDate = ParseDate(match.Groups[1].Value);
			umsatz.EntryDate = umsatz.ValueDate;
			if (match.Groups[2].Success)
			{
				int month = int.Parse(match.Groups[2].Value.Substring(0, 2));
				int day = int.Parse(match.Groups[2].Value.Substring(2, 2));
				int year = umsatz.ValueDate.Year;
				// an entry in December for a value date in January belongs to the year before, and vice versa
				if (month == 12 && umsatz.ValueDate.Month == 1)
				{
					year--;
				}
				else if (month == 1 && umsatz.ValueDate.Month == 12)
				{
					year++;
				}
				umsatz.EntryDate = new DateTime(year, month, day);
			}
			umsatz.DebitCredit = match.Groups[3].Value;
			decimal amount = ParseAmount(match.Groups[5].Value);
			// Debit and reversal of credit are negative; credit and reversal of debit (RD) stay
			// positive.
			umsatz.Amount = umsatz.DebitCredit == "D" || umsatz.DebitCredit == "RC" ? -amount : amount;
			umsatz.TransactionType = match.Groups[6].Value;
			umsatz.CustomerReference = match.Groups[7].Value.Trim();
			umsatz.BankReference = match.Groups[8].Success ? match.Groups[8].Value.Trim() : string.Empty;
			// Lines after the first line of :61: joined with spaces; empty when the field has one
			// line.
			umsatz.SupplementaryDetails = string.Join(" ", lines, 1, lines.Length - 1).Trim();
			return umsatz;
		}

		/// <summary>
		/// camt.053: each Stmt is a statement (Id, ElctrncSeqNb, Acct/Id, balances OPBD and CLBD), each
		/// Ntry a line (one per TxDtls unless Settings.Camt053Aggregation), its texts RmtInf/Ustrd and
		/// AddtlNtryInf.
		/// </summary>
		private void ParseCamt(XDocument document)
		{
			// Elements are matched by local name, so the XML namespace is ignored.
			foreach (XElement statement in document.Descendants().Where(e => e.Name.LocalName == "Stmt"))
			{
				message = new SwiftMessage { FileName = fileName, Reference = Value(statement, "Id"), AuszugsNr = Value(statement, "ElctrncSeqNb") };
				XElement account = Child(statement, "Acct", "Id");
				// Takes the first child of Acct/Id; Value joins the text of all its descendants.
				message.AccountId = account != null ? account.Elements().First().Value.Trim() : string.Empty;
				foreach (XElement balance in Children(statement, "Bal"))
				{
					string code = Value(balance, "Tp", "CdOrPrtry", "Cd");
					XElement amount = Child(balance, "Amt");
					// Only opening (OPBD) and closing (CLBD) booked balances are used; a later
					// balance of the same code overwrites an earlier one.
					if (amount == null || (code != "OPBD" && code != "CLBD"))
					{
						continue;
					}
					decimal value = Signed(balance, amount);
					DateTime date = Date(balance, "Dt");
					message.Currency = (string)amount.Attribute("Ccy") ?? message.Currency;
					if (code == "OPBD")
					{
						message.OpeningBalance = value;
						message.OpeningBalanceDate = date;
					}
					else
					{
						message.ClosingBalance = value;
						message.ClosingBalanceDate = date;
						message.HasClosingBalance = true;
					}
				}
				// Added before its entries, so a statement with no Ntry is still returned.
				SwiftMessages.Add(message);
				foreach (XElement entry in Children(statement, "Ntry"))
				{
					List<XElement> details = Children(Child(entry, "NtryDtls") ?? entry, "TxDtls").ToList();
					// With aggregation on or fewer than two TxDtls, one pass with detail null
					// gives one line per Ntry; otherwise an Ntry with three TxDtls gives three
					// lines.
					foreach (XElement detail in FibuSyncConfiguration.Instance.Settings.Camt053Aggregation || details.Count < 2 ? new XElement[] { null } : details.ToArray())
					{
						XElement source = detail ?? entry;
						// Amount is looked up in the detail or entry, then its AmtDtls/TxAmt, then
						// the entry's own Amt.
						XElement amount = Child(source, "Amt") ?? Child(source, "AmtDtls", "TxAmt", "Amt") ?? Child(entry, "Amt");
						bool reversal = Value(entry, "RvslInd") == "true";
						// A reversed debit gives "RD", which stays positive below.
						string mark = (reversal ? "R" : "") + (Value(entry, "CdtDbtInd") == "DBIT" ? "D" : "C");
						// Only a decimal point is allowed: a sign or thousands separator throws
						// FormatException.
						decimal value = decimal.Parse(amount.Value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
						// An aggregated line gathers the Ustrd texts of all details, then
						// AddtlNtryInf; empty texts are removed when joined.
						IEnumerable<string> texts = (detail != null ? new[] { detail } : details.ToArray())
							.SelectMany(d => Children(Child(d, "RmtInf") ?? d, "Ustrd")).Select(u => u.Value.Trim())
							.Concat(new[] { Value(entry, "AddtlNtryInf") });
						SwiftUmsatz umsatz = new SwiftUmsatz
						{
							MessageReference = message.Reference, AccountId = message.AccountId, AuszugsNr = message.AuszugsNr,
							Currency = (string)amount.Attribute("Ccy") ?? message.Currency,
							EntryDate = Date(entry, "BookgDt"), ValueDate = Date(entry, "ValDt"), DebitCredit = mark,
							Amount = mark == "D" || mark == "RC" ? -value : value,
							TransactionType = Value(entry, "BkTxCd", "Domn", "Fmly", "SubFmlyCd"),
							CustomerReference = detail != null ? Value(detail, "Refs", "EndToEndId") : string.Empty,
							BankReference = Value(entry, "AcctSvcrRef"),
							UnstructuredInfoMessage = string.Join(" ", texts.Where(t => t.Length > 0))
						};
						// Date returns MinValue for a missing ValDt, so the booking date stands
						// in.
						if (umsatz.ValueDate == DateTime.MinValue)
						{
							umsatz.ValueDate = umsatz.EntryDate;
						}
						message.SwiftUmsaetze.Add(umsatz);
					}
				}
			}
		}

		private static IEnumerable<XElement> Children(XElement element, string name)
		{
			return element.Elements().Where(e => e.Name.LocalName == name);
		}

		private static XElement Child(XElement element, params string[] path)
		{
			foreach (string name in path)
			{
				// Once a step finds nothing the result stays null; an empty path returns the
				// element itself.
				element = element == null ? null : Children(element, name).FirstOrDefault();
			}
			return element;
		}

		private static string Value(XElement element, params string[] path)
		{
			XElement found = Child(element, path);
			return found != null ? found.Value.Trim() : string.Empty;
		}

		private static decimal Signed(XElement parent, XElement amount)
		{
			decimal value = decimal.Parse(amount.Value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
			// The sign comes from the CdtDbtInd next to the Amt in the same balance.
			return Value(parent, "CdtDbtInd") == "DBIT" ? -value : value;
		}

		/// <summary>The date of a Dt or DtTm child (DateTime.MinValue when none).</summary>
		private static DateTime Date(XElement element, string name)
		{
			XElement date = Child(element, name);
			// Prefers Dt over DtTm; "2024-01-31T10:00:00" is cut to "2024-01-31". Shorter text
			// yields MinValue.
			string text = date == null ? string.Empty : Value(date, "Dt").Length > 0 ? Value(date, "Dt") : Value(date, "DtTm");
			return text.Length >= 10 ? DateTime.ParseExact(text.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture) : DateTime.MinValue;
		}

		/// <summary>A balance (:60F:, :62F:): signed amount (debit negative), its date and currency.</summary>
		private static decimal ParseBalance(string value, out DateTime date, out string currency)
		{
			Match match = Balance.Match(value);
			if (!match.Success)
			{
				throw new FormatException(value);
			}
			date = ParseDate(match.Groups[2].Value);
			currency = match.Groups[3].Value;
			decimal amount = ParseAmount(match.Groups[4].Value);
			return match.Groups[1].Value == "D" ? -amount : amount;
		}

		/// <summary>YYMMDD; years 00-69 are 20xx.</summary>
		private static DateTime ParseDate(string yymmdd)
		{
			// "991231" gives 1999-12-31, "240105" gives 2024-01-05.
			int year = int.Parse(yymmdd.Substring(0, 2));
			return new DateTime(year < 70 ? 2000 + year : 1900 + year, int.Parse(yymmdd.Substring(2, 2)), int.Parse(yymmdd.Substring(4, 2)));
		}

		/// <summary>SWIFT amount: digits with a comma as decimal separator ("1234,5").</summary>
		private static decimal ParseAmount(string text)
		{
			// "1234,5" becomes 1234.5; "100," becomes "100." and then "100" after the trailing
			// point is trimmed.
			return decimal.Parse(text.Replace(',', '.').TrimEnd('.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
		}
	}
}
