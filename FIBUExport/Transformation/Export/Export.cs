using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Transformation.Import;

namespace FIBUExport.Transformation.Export
{
	/// <summary>
	/// Base of every export format: turns the bookings of an import (ImportStrategy) into the file
	/// the client's accounting program reads. A format names its extension, its booking elements
	/// (GetElementInfo) and writes one entry per booking in write().
	/// </summary>
	public abstract class Export
	{
		private readonly Dictionary<int, ElementInfo> elements = new Dictionary<int, ElementInfo>();

		/// <summary>
		/// The import whose bookings run() writes.
		/// </summary>
		public ImportStrategy ImportStrategy { get; set; }

		/// <summary>
		/// Fixed identifier of the format, stored in Settings.ExportFormat.
		/// </summary>
		public abstract string Guid { get; }

		/// <summary>
		/// Extension of the written file, with the dot (".xml").
		/// </summary>
		public abstract string FileNameExtension { get; }

		/// <summary>
		/// Default file name of an export, without folder and extension.
		/// </summary>
		public virtual string FileNameWithoutExtension
		{
			get { return "FIBU_" + DateTime.Today.ToString("yyyyMMdd"); }
		}

		public virtual ExportGroup ExportGroup
		{
			get { return ExportGroup.Standard; }
		}

		public virtual bool Visible
		{
			get { return true; }
		}

		public virtual VATSupportType VATSupportType
		{
			get { return VATSupportType.Code; }
		}

		public virtual bool IsErpLoaderRequired
		{
			get { return false; }
		}

		public virtual bool IsVatAccountRequired
		{
			get { return false; }
		}

		public virtual bool IsFCRateRequired
		{
			get { return false; }
		}

		public virtual bool IsSingelCurrRequired
		{
			get { return false; }
		}

		public virtual bool IsClientIdSupport
		{
			get { return false; }
		}

		public virtual bool IsKeyCurrenyAmountRequired
		{
			get { return false; }
		}

		/// <summary>
		/// The format's elements by index; a format fills them in its constructor.
		/// </summary>
		protected Dictionary<int, ElementInfo> Elements
		{
			get { return elements; }
		}

		/// <summary>
		/// The element 1..5 of this format, or null when the format has no such element.
		/// </summary>
		public ElementInfo GetElementInfo(int index)
		{
			ElementInfo info;
			return elements.TryGetValue(index, out info) ? info : null;
		}

		public Dictionary<int, ElementInfo> GetElements()
		{
			return new Dictionary<int, ElementInfo>(elements);
		}

		/// <summary>
		/// A file name is valid when it has a name and no character the file system refuses (the
		/// extension is free: the EFT dialog also writes CSV files). errorMsg lists the refused
		/// characters the name holds.
		/// </summary>
		public virtual bool validateFilename(string filename, out string errorMsg)
		{
			errorMsg = string.Empty;
			if (string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(filename ?? string.Empty))
				|| filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				errorMsg = new string((filename ?? string.Empty).Where(c => Path.GetInvalidFileNameChars().Contains(c)).ToArray());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the import's bookings (those not ignored) to file. save is the licence's
		/// EnableSaveExportedFiles: without it the transformation runs but no file is written.
		/// </summary>
		public void run(string file, bool save, List<MessageObject> messages)
		{
			if (ImportStrategy == null)
			{
				throw new InvalidOperationException("ImportStrategy");
			}
			List<Booking> bookings = ImportStrategy.GetExportBookings().Where(b => !b.Ignore).ToList();
			if (!save)
			{
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			write(file, bookings, messages);
		}

		/// <summary>
		/// Writes the bookings in this format.
		/// </summary>
		protected abstract void write(string file, IList<Booking> bookings, List<MessageObject> messages);

		/// <summary>
		/// The booking text cut to Settings.BookingTextLimit (0 = no limit).
		/// </summary>
		protected static string GetBookingText(Booking booking)
		{
			string text = booking.BookingText ?? string.Empty;
			int limit = FibuSyncConfiguration.Instance.Settings.BookingTextLimit;
			return limit > 0 && text.Length > limit ? text.Substring(0, limit) : text;
		}

		/// <summary>
		/// The VAT code of the booking: the debit side's, else the credit side's (empty when none).
		/// </summary>
		protected static string GetVATCode(Booking booking)
		{
			if (booking.VATCode != null)
			{
				return booking.VATCode.Code;
			}
			return booking.DetailBooking.VATCode != null ? booking.DetailBooking.VATCode.Code : string.Empty;
		}

		protected static string FormatAmount(decimal amount)
		{
			return amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
		}

		public override bool Equals(object obj)
		{
			Export other = obj as Export;
			return other != null && string.Equals(other.Guid, Guid, StringComparison.OrdinalIgnoreCase);
		}

		public override int GetHashCode()
		{
			return Guid.ToUpperInvariant().GetHashCode();
		}
	}
}
