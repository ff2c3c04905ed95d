using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.Export.CSV;
using FIBUExport.Configuration.OperatorFolder;
using FIBUExport.Configuration.VATCodeFolder;

namespace FIBUExport.Transformation.Import.CSVGenericImport
{
	/// <summary>
	/// Reads a CSV file with its layout (CSVConfig) and applies the layout's CSV booking rules to
	/// each data line (from StartRow on). Rules are tried by Priority (1 first); a rule takes a line
	/// when all its filters hold. The first rule that takes a line books it; further rules that take
	/// it book it too as long as every rule taken so far allows multiple bookings. A line that does
	/// not fit the layout (a column missing, a date or amount the layout's pattern and culture cannot
	/// read) is an error; an account number from a column that the account plan lacks is collected
	/// in MissingAccounts. With either, the import is not valid and nothing is to be exported.
	/// </summary>
	public class ImportCSV : ImportStrategy
	{
		public ImportCSV()
		{
			Bookings = new List<CSVBooking>();
			Lines = new List<CSVLine>();
			UnprocessedLines = new List<CSVLine>();
			MissingAccounts = new Dictionary<string, Account>();
		}

		public ImportCSV(string file, CSVConfig config, CSVBookingStructure structure, ref List<MessageObject> messages) : this()
		{
			if (messages == null)
				messages = new List<MessageObject>();
			Config = config;
			FileName = file;
			CultureInfo culture = new CultureInfo(config.CultureInfo);
			int errors = messages.Count;
			using (StreamReader reader = new StreamReader(file, Encoding.GetEncoding(config.EncodingCodePage)))
				ReadLines(reader, config, culture, messages);

			List<CSVBookingRule> rules = structure.BookingRules.Where(r => r.CsvConfigGuid == config.Guid)
				.OrderBy(r => r.Priority).ToList();
			Dictionary<string, CSVBooking> consolidated = new Dictionary<string, CSVBooking>();
			foreach (CSVLine line in Lines)
			{
				bool taken = false;
				foreach (CSVBookingRule rule in rules)
				{
					if (!Takes(rule, line, culture))
						continue;
					taken = true;
					if (!rule.Invisible)
						Book(rule, line, culture, consolidated, messages);
					if (!rule.MultiBookingAllowd)
						break;
				}
				if (!taken)
				{
					UnprocessedLines.Add(line);
					messages.Add(new InfoMessage(Classification.Information, Path.GetFileName(file),
						line.LineNumber + ": " + string.Join(config.FieldSeperator.ToString(), line.Values)));
				}
			}
			if (MissingAccounts.Count > 0)
				messages.Add(new CreateMessage(Classification.Warning, Path.GetFileName(file),
					string.Join(", ", MissingAccounts.Keys), MissingAccounts));
			IsValid = MissingAccounts.Count == 0 && !messages.Skip(errors).Any(m => m.Classification == Classification.Error);
		}

		public CSVConfig Config { get; private set; }

		public string FileName { get; private set; }

		/// <summary>The data lines of the file (from the layout's start row on).</summary>
		public List<CSVLine> Lines { get; private set; }

		public List<CSVBooking> Bookings { get; private set; }

		/// <summary>The lines no rule took.</summary>
		public List<CSVLine> UnprocessedLines { get; private set; }

		/// <summary>Account numbers read from a column that the account plan lacks, by number.</summary>
		public Dictionary<string, Account> MissingAccounts { get; private set; }

		/// <summary>False when the file does not fit its layout or accounts are missing.</summary>
		public bool IsValid { get; private set; }

		public override IEnumerable<Booking> GetExportBookings()
		{
			return Bookings.Cast<Booking>();
		}

		/// <summary>
		/// Splits CSV text into records: fields separated by separator; a field that starts with
		/// quote runs to the next single quote (a doubled quote stands for one, separators and line
		/// breaks inside count as text). quote '\0' = no quoting. Each record comes with the number
		/// of the line it starts on.
		/// </summary>
		public static IEnumerable<KeyValuePair<int, string[]>> ReadRecords(TextReader reader, char separator, char quote)
		{
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			int lineNumber = 1, startLine = 1;
			bool quoted = false, fieldStart = true;
			int c;
			while ((c = reader.Read()) >= 0)
			{
				char ch = (char)c;
				if (quoted)
				{
					if (ch == quote && reader.Peek() == quote)
						field.Append((char)reader.Read());
					else if (ch == quote)
						quoted = false;
					else
					{
						if (ch == '\n')
							lineNumber++;
						field.Append(ch);
					}
					continue;
				}
				if (ch == quote && quote != '\0' && fieldStart)
				{
					quoted = true;
					fieldStart = false;
				}
				else if (ch == separator)
				{
					fields.Add(field.ToString());
					field.Clear();
					fieldStart = true;
				}
				else if (ch == '\r' || ch == '\n')
				{
					if (ch == '\r' && reader.Peek() == '\n')
						reader.Read();
					fields.Add(field.ToString());
					yield return new KeyValuePair<int, string[]>(startLine, fields.ToArray());
					fields.Clear();
					field.Clear();
					fieldStart = true;
					startLine = ++lineNumber;
				}
				else
				{
					field.Append(ch);
					fieldStart = false;
				}
			}
			if (fields.Count > 0 || field.Length > 0)
			{
				fields.Add(field.ToString());
				yield return new KeyValuePair<int, string[]>(startLine, fields.ToArray());
			}
		}

		/// <summary>
		/// Keeps the records from the start row on (empty lines skipped); a record without a column
		/// of the layout, or with a date or amount field the layout cannot read, is an error.
		/// </summary>
		private void ReadLines(TextReader reader, CSVConfig config, CultureInfo culture, List<MessageObject> messages)
		{
			int row = 0;
			foreach (KeyValuePair<int, string[]> record in ReadRecords(reader, config.FieldSeperator, config.StringChar))
			{
				row++;
				if (row < config.StartRow || record.Value.All(v => v.Trim().Length == 0))
					continue;
				CSVLine line = new CSVLine { LineNumber = record.Key, Values = record.Value };
				foreach (DataField field in config.DataFieldPool.DataFields.OrderBy(f => f.Id))
				{
					if (field.Id < 1 || field.Id > record.Value.Length)
					{
						messages.Add(new InfoMessage(Classification.Error, Path.GetFileName(FileName),
							line.LineNumber + ": " + field.Alias + " (" + CSVConfig.ConvertNumberToAlpha(field.Id) + ")"));
						line = null;
						break;
					}
					string text = record.Value[field.Id - 1].Trim();
					if (text.Length > 0 && IsTyped(field) && Value(field, text, culture) == null)
					{
						messages.Add(new InfoMessage(Classification.Error, Path.GetFileName(FileName),
							line.LineNumber + ": " + field.Alias + " = " + text));
						line = null;
						break;
					}
					line.Fields.Add(new KeyValuePair<DataField, string>(field, text));
				}
				if (line != null)
					Lines.Add(line);
			}
		}

		private static bool IsTyped(DataField field)
		{
			return field.DataTypeStrategy is DataTypeDate || field.DataTypeStrategy is DataTypeAmount;
		}

		/// <summary>The field's text read by its data type, pattern and the layout's culture (null = unreadable).</summary>
		private static object Value(DataField field, string text, CultureInfo culture)
		{
			DataTypeStrategy type = field.DataTypeStrategy;
			return type == null ? text : type.Convert(text, field.Pattern, culture);
		}

		/// <summary>True when every filter of the rule holds for the line (a rule without filters takes every line).</summary>
		private bool Takes(CSVBookingRule rule, CSVLine line, CultureInfo culture)
		{
			foreach (CSVBookingFilter filter in rule.BookingFilter)
			{
				DataField field = Config.GetDataField(filter.FieldGuid);
				Operator op = OperatorHelper.Instance.getOperatorInstance(filter.OperatorGuid.ToString());
				if (field == null || op == null)
					return false;
				string text = line.GetText(field) ?? string.Empty;
				object value = text.Length > 0 ? Value(field, text, culture) ?? text : text;
				if (!op.Evaluate(value, filter.Value))
					return false;
			}
			return true;
		}

		private void Book(CSVBookingRule rule, CSVLine line, CultureInfo culture, Dictionary<string, CSVBooking> consolidated, List<MessageObject> messages)
		{
			DataField amountField = Config.GetDataField(rule.AmountField);
			DataField dateField = Config.GetDataField(rule.BookingDateField);
			object amount = amountField != null ? Value(amountField, line.GetText(amountField) ?? "", culture) : null;
			object date = dateField != null ? Value(dateField, line.GetText(dateField) ?? "", culture) : null;
			if (!(amount is decimal) || !(date is DateTime))
			{
				messages.Add(new InfoMessage(Classification.Error, rule.Description,
					line.LineNumber + ": " + (amountField != null ? amountField.Alias : "") + " / " + (dateField != null ? dateField.Alias : "")));
				return;
			}
			decimal sign = rule.InverseAmount ? -1 : 1;
			if ((decimal)amount == 0)
				return;
			CSVDetailRule detail = (CSVDetailRule)rule.DetailRules[0];
			string currency = Config.GetCurrencyRowIndex() >= 0 && Config.GetCurrencyRowIndex() < line.Values.Length
				? line.Values[Config.GetCurrencyRowIndex()].Trim() : null;
			Account debit = GetAccount(rule.Element1, rule.Element1FieldId, line, currency, !rule.Ignore);
			Account credit = GetAccount(detail.Element1, detail.Element1FieldId, line, currency, !rule.Ignore);
			VATCode debitVat = GetVATCode(rule.VATCode, rule.VATCodeFieldId, line, rule, messages);
			VATCode creditVat = GetVATCode(detail.VATCode, detail.VATCodeFieldId, line, rule, messages);
			if (debit == null || credit == null)
				return;
			if (string.IsNullOrEmpty(currency))
				currency = (rule.CurrencyFromSourceAccount ? debit.Currency : credit.Currency);
			if (string.IsNullOrEmpty(currency))
				currency = FibuSyncConfiguration.Instance.Settings.LeadCurrency;
			string voucher = rule.VoucherNumberFieldId.Length > 0 ? GetText(line, rule.VoucherNumberFieldId) : null;
			DataField keyField = Config.GetDataField(rule.AmountKeyCurrenyField);
			object keyAmount = keyField != null ? Value(keyField, line.GetText(keyField) ?? "", culture) : null;

			string key = string.Join("|", rule.Id, ((DateTime)date).ToString("yyyyMMdd"), debit.AccountNo, credit.AccountNo,
				debitVat != null ? debitVat.Code : "", creditVat != null ? creditVat.Code : "", currency,
				FibuSyncConfiguration.Instance.Settings.CSVAllowMultiVoucher ? "" : voucher);
			CSVBooking booking;
			if (!rule.ConsolidateBooking || !consolidated.TryGetValue(key, out booking))
			{
				booking = new CSVBooking { Rule = rule, Rulename = rule.Description, Ignore = rule.Ignore, BookingDate = (DateTime)date, Currency = currency };
				booking.SetFrom(rule, debit, debitVat);
				DetailBooking side = booking.DetailBooking;
				side.SetFrom(detail, credit, creditVat);
				side.Currency = currency;
				side.BookingText = ResolveText(detail.BookingText, line);
				side.VoucherNumberString = voucher ?? (rule.VoucherNumber != null ? rule.VoucherNumber.getNextVoucherNumber() : string.Empty);
				Bookings.Add(booking);
				if (rule.ConsolidateBooking)
					consolidated[key] = booking;
			}
			booking.Lines.Add(line);
			booking.DecimalAmount += sign * (decimal)amount;
			if (keyAmount is decimal)
				booking.KeyCurrencyAmount = (booking.KeyCurrencyAmount ?? 0) + sign * (decimal)keyAmount;
		}

		private string GetText(CSVLine line, string fieldId)
		{
			Guid guid;
			DataField field = Guid.TryParse(fieldId, out guid) ? Config.GetDataField(guid) : null;
			return field != null ? line.GetText(field) ?? string.Empty : string.Empty;
		}

		/// <summary>
		/// The rule's fixed account, or the account whose number the field holds. An unknown number
		/// is collected in MissingAccounts when report is set (the line makes no booking then).
		/// </summary>
		private Account GetAccount(Account fixedAccount, string fieldId, CSVLine line, string currency, bool report)
		{
			if (string.IsNullOrEmpty(fieldId))
				return fixedAccount;
			string accountNo = GetText(line, fieldId);
			Account account = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(accountNo);
			if (account != null)
				return account;
			if (!report)
				return new Account { AccountNo = accountNo };
			if (!MissingAccounts.ContainsKey(accountNo))
				MissingAccounts[accountNo] = new Account { AccountNo = accountNo, Description = string.Empty,
					Currency = string.IsNullOrEmpty(currency) ? FibuSyncConfiguration.Instance.Settings.LeadCurrency : currency };
			return null;
		}

		/// <summary>The rule's fixed VAT code, or the code the field holds (empty = none; unknown = error).</summary>
		private VATCode GetVATCode(VATCode fixedCode, string fieldId, CSVLine line, CSVBookingRule rule, List<MessageObject> messages)
		{
			if (string.IsNullOrEmpty(fieldId))
				return fixedCode;
			string code = GetText(line, fieldId);
			if (code.Length == 0)
				return null;
			VATCode vatCode = FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(code);
			if (vatCode == null)
				messages.Add(new InfoMessage(Classification.Error, rule.Description, line.LineNumber + ": " + code));
			return vatCode;
		}

		/// <summary>
		/// Booking text placeholders: %n = the value of column n, %% = a percent sign, # = the line
		/// number in the file.
		/// </summary>
		private static string ResolveText(string text, CSVLine line)
		{
			StringBuilder result = new StringBuilder();
			text = text ?? string.Empty;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '#')
				{
					result.Append(line.LineNumber);
					continue;
				}
				if (text[i] == '%' && i + 1 < text.Length && text[i + 1] == '%')
				{
					result.Append('%');
					i++;
					continue;
				}
				int end = i + 1;
				while (text[i] == '%' && end < text.Length && char.IsDigit(text[end]))
					end++;
				int column;
				if (end > i + 1 && int.TryParse(text.Substring(i + 1, end - i - 1), out column) && column >= 1 && column <= line.Values.Length)
				{
					result.Append(line.Values[column - 1].Trim());
					i = end - 1;
					continue;
				}
				result.Append(text[i]);
			}
			return result.ToString();
		}
	}
}
