using System;
using System.Text.RegularExpressions;

namespace FIBUExport.Configuration.VoucherNumberFolder
{
	/// <summary>
	/// A voucher number sequence. Values are texts with one run of digits ("B-0041"); the sequence counts
	/// that run up, keeping its width.
	/// </summary>
	public class VoucherNumber : IComparable
	{
		public VoucherNumber()
		{
			Id = Guid.NewGuid().ToString();
			Name = "";
			StartValue = "1";
			CurrentValue = "1";
		}

		/// <summary>A GUID in text form.</summary>
		public string Id { get; set; }

		public string Name { get; set; }

		public string StartValue { get; set; }

		/// <summary>The value the next voucher gets.</summary>
		public string CurrentValue { get; set; }

		/// <summary>Starts the sequence again at StartValue.</summary>
		public void reset()
		{
			CurrentValue = StartValue;
		}

		/// <summary>Returns the current value and advances the sequence by one.</summary>
		public string getNextVoucherNumber()
		{
			string value = CurrentValue;
			Match digits = Regex.Match(value ?? "", @"\d+");
			if (digits.Success)
			{
				string next = (decimal.Parse(digits.Value) + 1).ToString().PadLeft(digits.Length, '0');
				CurrentValue = value.Substring(0, digits.Index) + next + value.Substring(digits.Index + digits.Length);
			}
			return value;
		}

		public int CompareTo(object obj)
		{
			VoucherNumber other = obj as VoucherNumber;
			return other == null ? 1 : string.Compare(Name, other.Name, StringComparison.CurrentCultureIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			VoucherNumber other = obj as VoucherNumber;
			return other != null && Id == other.Id;
		}

		public override int GetHashCode()
		{
			return Id == null ? 0 : Id.GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
