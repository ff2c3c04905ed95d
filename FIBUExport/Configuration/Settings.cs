/*
 * Holds the client's settings as plain read-write properties that XmlSerializer writes to and
 * reads from XML, with derived members marked XmlIgnore. The constructor gives every string it
 * sets an empty value and every list or nested settings object an instance. Because XmlSerializer
 * runs that constructor before filling in stored elements, a settings.xml that lacks an element
 * keeps the constructor's value for it. The ranges noted on numeric properties are not checked
 * here, and the setters accept any value. GetImportPath and GetExportPath pick the per-type folder
 * and fall back to the shared ImportPath or ExportPath.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using FIBUExport.Configuration.ConnectivityFolder;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// The client's settings (settings.xml), edited in the settings dialog. Paths left empty fall back to
	/// ImportPath/ExportPath (see GetImportPath/GetExportPath).
	/// </summary>
	public class Settings
	{
		/// <summary>
		/// Each assignment here is the default that holds for a new Settings and for any element
		/// missing from the stored XML.
		/// </summary>
		public Settings()
		{
			// Strings start as "" rather than null, so callers can use string methods on them
			// without a null check; GetImportPath and GetExportPath still treat a null set later
			// the same as "".
			ClientId = "";
			AbacusViHostname = "";
			AbacusViUsername = "";
			LeadCurrency = "";
			ExportPath = "";
			ImportPath = "";
			ReceiptPath = "";
			Proxy = "";
			BookingTextDefaultEFT = "";
			BookingTextDefaultESR = "";
			BookingTextDefaultSwift = "";
			BookingTextDefaultCSV = "";
			EFTImportPath = "";
			ESRImportPath = "";
			SwiftImportPath = "";
			CSVImportPath = "";
			EFTExportPath = "";
			ESRExportPath = "";
			SwiftExportPath = "";
			CSVExportPath = "";
			EFTDefaultFileExt = "";
			ESRDefaultFileExt = "";
			SwiftDefaultFileExt = "";
			CSVDefaultFileExt = "";
			AccountingProgram = "";
			// the date ImportSwift books by when no other is named; the settings window needs one selected to save
			SwiftBookingDatePropertyName = "ValueDate";
			ConnectorWorkPath = "";
			AAMt940 = "";
			AACamt053 = "";
			AACamt054 = "";
			AADta = "";
			AAPain001 = "";
			AAPain002 = "";
			AAV11 = "";
			AAUbsMt940 = "";
			AAUbsCamt053 = "";
			AAUbsCamt054 = "";
			AAUbsDta = "";
			AAUbsPain001 = "";
			AAUbsPain002 = "";
			AAUbsV11 = "";
			Mt940EbicsServiceName = "";
			Mt940EbicsServiceScope = "";
			Mt940EbicsServiceOption = "";
			Mt940EbicsMsgName = "";
			Mt940EbicsMsgVersion = "";
			Mt940EbicsContainer = "";
			Camt53EbicsServiceName = "";
			Camt53EbicsServiceScope = "";
			Camt53EbicsServiceOption = "";
			Camt53EbicsMsgName = "";
			Camt53EbicsMsgVersion = "";
			Camt53EbicsContainer = "";
			Camt54EbicsServiceName = "";
			Camt54EbicsServiceScope = "";
			Camt54EbicsServiceOption = "";
			Camt54EbicsMsgName = "";
			Camt54EbicsMsgVersion = "";
			Camt54EbicsContainer = "";
			Pain001EbicsServiceName = "";
			Pain001EbicsServiceScope = "";
			Pain001EbicsServiceOption = "";
			Pain001EbicsMsgName = "";
			Pain001EbicsMsgVersion = "";
			Pain001EbicsContainer = "";
			Pain002EbicsServiceName = "";
			Pain002EbicsServiceScope = "";
			Pain002EbicsServiceOption = "";
			Pain002EbicsMsgName = "";
			Pain002EbicsMsgVersion = "";
			Pain002EbicsContainer = "";
			V11BesrEbicsServiceName = "";
			V11BesrEbicsServiceScope = "";
			V11BesrEbicsServiceOption = "";
			V11BesrEbicsMsgName = "";
			V11BesrEbicsMsgVersion = "";
			V11BesrEbicsContainer = "";
			ArchivePath = "";
			NKTUAccountingPeriod = "";
			IbanBlz = "";
			TwintPrivateKey = "";
			// The lead currency defaults to CHF; this assignment comes after the empty one above,
			// so CHF is the value after construction.
			LeadCurrency = "CHF";
			// Constructed on a given day, the window runs from that day at midnight to the same
			// date 50 years on; AddYears keeps month and day, and 29 February becomes 28 February
			// when the target year is not a leap year.
			ActivationDate = DateTime.Today;
			DeactivationDate = DateTime.Today.AddYears(50);
			ArchivingMethod = ArchivingMethod.Disabled;
			// Five minutes, so IsAutosaveEnabled is true for new settings.
			AutosaveInterval = 5;
			// The lowest value of the documented 1..100 range.
			EFTMaxReimbursements = 1;
			MaxHeightESRImageMM = 100;
			// The record types are combined as flags and stored as one int, so the XML holds a
			// single number; test a type with (EFT2CSVRecordFlags &
			// (int)EFT2CSVRecordType.Details) != 0.
			EFT2CSVRecordFlags = (int)(EFT2CSVRecordType.Start | EFT2CSVRecordType.Details | EFT2CSVRecordType.BookingReferences
				| EFT2CSVRecordType.DetailsEMV | EFT2CSVRecordType.Chargebacks | EFT2CSVRecordType.End);
			// Nested settings objects and lists start non-null, so callers can read or add to them
			// right after construction.
			ESRSettings = new ESRSettings();
			IntegritySettings = new IntegritySettings();
			MufelExportSettings = new MufelExportSettings();
			// BankConnection falls back to this protector when a connector has no password of its
			// own.
			ConnectorSettings = new PasswordProtector();
			ServerSettings = new List<ServerSettings>();
			// The default export format is the generic XML export's Guid, not the empty "none
			// chosen" value.
			ExportFormat = FIBUExport.Transformation.Export.GenericXMLExport.GenericXMLExport.GUID;
			EftSequenceNumbers = new List<FIBUExport.Common.EftSequenceNumber>();
		}

		public string ClientId { get; set; }
		public string AbacusViHostname { get; set; }
		public string AbacusViUsername { get; set; }
		public string LeadCurrency { get; set; }
		public string ExportPath { get; set; }
		public string ImportPath { get; set; }
		public string ReceiptPath { get; set; }
		public string Proxy { get; set; }
		public string BookingTextDefaultEFT { get; set; }
		public string BookingTextDefaultESR { get; set; }
		public string BookingTextDefaultSwift { get; set; }
		public string BookingTextDefaultCSV { get; set; }
		public string EFTImportPath { get; set; }
		public string ESRImportPath { get; set; }
		public string SwiftImportPath { get; set; }
		public string CSVImportPath { get; set; }
		public string EFTExportPath { get; set; }
		public string ESRExportPath { get; set; }
		public string SwiftExportPath { get; set; }
		public string CSVExportPath { get; set; }
		public string EFTDefaultFileExt { get; set; }
		public string ESRDefaultFileExt { get; set; }
		public string SwiftDefaultFileExt { get; set; }
		public string CSVDefaultFileExt { get; set; }
		public string AccountingProgram { get; set; }
		public string SwiftBookingDatePropertyName { get; set; }
		public string ConnectorWorkPath { get; set; }
		public string AAMt940 { get; set; }
		public string AACamt053 { get; set; }
		public string AACamt054 { get; set; }
		public string AADta { get; set; }
		public string AAPain001 { get; set; }
		public string AAPain002 { get; set; }
		public string AAV11 { get; set; }
		public string AAUbsMt940 { get; set; }
		public string AAUbsCamt053 { get; set; }
		public string AAUbsCamt054 { get; set; }
		public string AAUbsDta { get; set; }
		public string AAUbsPain001 { get; set; }
		public string AAUbsPain002 { get; set; }
		public string AAUbsV11 { get; set; }
		/// <summary>
		/// Each message type has six EBICS fields (service name, scope, option, message name,
		/// message version and container), repeated for Mt940, Camt53, Camt54, Pain001, Pain002 and
		/// V11Besr; all of them start empty.
		/// </summary>
		public string Mt940EbicsServiceName { get; set; }
		public string Mt940EbicsServiceScope { get; set; }
		public string Mt940EbicsServiceOption { get; set; }
		public string Mt940EbicsMsgName { get; set; }
		public string Mt940EbicsMsgVersion { get; set; }
		public string Mt940EbicsContainer { get; set; }
		public string Camt53EbicsServiceName { get; set; }
		public string Camt53EbicsServiceScope { get; set; }
		public string Camt53EbicsServiceOption { get; set; }
		public string Camt53EbicsMsgName { get; set; }
		public string Camt53EbicsMsgVersion { get; set; }
		public string Camt53EbicsContainer { get; set; }
		public string Camt54EbicsServiceName { get; set; }
		public string Camt54EbicsServiceScope { get; set; }
		public string Camt54EbicsServiceOption { get; set; }
		public string Camt54EbicsMsgName { get; set; }
		public string Camt54EbicsMsgVersion { get; set; }
		public string Camt54EbicsContainer { get; set; }
		public string Pain001EbicsServiceName { get; set; }
		public string Pain001EbicsServiceScope { get; set; }
		public string Pain001EbicsServiceOption { get; set; }
		public string Pain001EbicsMsgName { get; set; }
		public string Pain001EbicsMsgVersion { get; set; }
		public string Pain001EbicsContainer { get; set; }
		public string Pain002EbicsServiceName { get; set; }
		public string Pain002EbicsServiceScope { get; set; }
		public string Pain002EbicsServiceOption { get; set; }
		public string Pain002EbicsMsgName { get; set; }
		public string Pain002EbicsMsgVersion { get; set; }
		public string Pain002EbicsContainer { get; set; }
		public string V11BesrEbicsServiceName { get; set; }
		public string V11BesrEbicsServiceScope { get; set; }
		public string V11BesrEbicsServiceOption { get; set; }
		public string V11BesrEbicsMsgName { get; set; }
		public string V11BesrEbicsMsgVersion { get; set; }
		public string V11BesrEbicsContainer { get; set; }
		public string ArchivePath { get; set; }
		public string NKTUAccountingPeriod { get; set; }
		public string IbanBlz { get; set; }
		public string TwintPrivateKey { get; set; }

		/// <summary>
		/// The constructor sets none of the bool properties, so a new Settings has each of them
		/// false, including UseProxy, the PDF voucher options and every Evr flag.
		/// </summary>
		public bool UseProxy { get; set; }
		public bool CreatePDFvoucher { get; set; }
		public bool OpenPDFvoucher { get; set; }
		public bool BriefIgnoredSwiftMessages { get; set; }
		public bool ShowESRIgnoredSwiftMessages { get; set; }
		public bool ShowESRDetailedSwiftMessage { get; set; }
		public bool SimplifyBookingTextEditMode { get; set; }
		public bool AdvancedLogging { get; set; }
		public bool Evr03 { get; set; }
		public bool Evr04 { get; set; }
		public bool Evr06 { get; set; }
		public bool Evr07 { get; set; }
		public bool Evr08 { get; set; }
		public bool Evr30 { get; set; }
		public bool Evr31 { get; set; }
		public bool Evr99 { get; set; }
		public bool EFT2CSVEnabled { get; set; }
		public bool EFT2CSVStartCSVTransformation { get; set; }
		public bool IsNKTU { get; set; }
		public bool IsRAF { get; set; }
		public bool SwiftCreateSinglePDFs { get; set; }
		public bool IBANRechner { get; set; }
		public bool Camt053 { get; set; }
		public bool Camt053Aggregation { get; set; }
		public bool CSVAllowMultiVoucher { get; set; }

		public DateTime ActivationDate { get; set; }
		public DateTime DeactivationDate { get; set; }

		/// <summary>Guid of the export format (FIBUExport.Transformation.Export.Export.Guid), "" = none chosen.</summary>
		public string ExportFormat { get; set; }

		/// <summary>
		/// This is not set in the constructor, so the port is 0 until a stored value is read.
		/// </summary>
		public long AbacusViPortNo { get; set; }

		/// <summary>Maximal length of a booking text, 0 = no limit.</summary>
		public int BookingTextLimit { get; set; }

		/// <summary>Minutes between autosaves (0..100), 0 = off.</summary>
		public int AutosaveInterval { get; set; }

		/// <summary>
		/// XmlIgnore keeps this derived flag out of the XML; it is recomputed from AutosaveInterval
		/// on every read.
		/// </summary>
		[XmlIgnore]
		public bool IsAutosaveEnabled
		{
			// Negative intervals also count as off, since only values above 0 enable autosave.
			get { return AutosaveInterval > 0; }
		}

		/// <summary>Hours (-24..24) by which the business day is shifted against the calendar day.</summary>
		public int BusinessDayTimeShift { get; set; }

		/// <summary>Days (-10..100) added to the value date of NKTU bookings.</summary>
		public int NKTUValutaOffset { get; set; }

		/// <summary>Maximal number of reimbursements of an EFT transformation (1..100).</summary>
		public int EFTMaxReimbursements { get; set; }

		/// <summary>Maximal height of the ESR slip image in millimetres (50..200).</summary>
		public int MaxHeightESRImageMM { get; set; }

		/// <summary>Bit set of the active EFT endpoints: bit n for endpoint (int)n.</summary>
		public int ActivePMSFlags { get; set; }

		/// <summary>Last EFT sequence number received per endpoint and client (see EftPMS).</summary>
		public List<FIBUExport.Common.EftSequenceNumber> EftSequenceNumbers { get; set; }

		/// <summary>EFT2CSVRecordType flags of the records the EFT to CSV conversion writes.</summary>
		public int EFT2CSVRecordFlags { get; set; }

		/// <summary>
		/// The constructor sets this to ArchivingMethod.Disabled, and ArchivePath starts empty as
		/// well.
		/// </summary>
		public ArchivingMethod ArchivingMethod { get; set; }

		public ESRSettings ESRSettings { get; set; }

		public IntegritySettings IntegritySettings { get; set; }

		public MufelExportSettings MufelExportSettings { get; set; }

		/// <summary>The common password the connectors' credentials are protected with.</summary>
		public PasswordProtector ConnectorSettings { get; set; }

		public List<ServerSettings> ServerSettings { get; set; }

		/// <summary>The import folder of the transformation type, or ImportPath when it has none.</summary>
		public string GetImportPath(TransformationType type)
		{
			// The path starts as null, so a type without a case leaves it null and falls through
			// to ImportPath.
			string path = null;
			// Only EFT, ESR, Swift, SwiftToCSV and CSV have their own folders; DTAEXPORT,
			// BackupFile and EXPORT_SWIFT always get ImportPath.
			switch (type)
			{
				case TransformationType.EFT: path = EFTImportPath; break;
				case TransformationType.ESR: path = ESRImportPath; break;
				// SwiftToCSV has no folder of its own and reads SwiftImportPath.
				case TransformationType.Swift:
				case TransformationType.SwiftToCSV: path = SwiftImportPath; break;
				case TransformationType.CSV: path = CSVImportPath; break;
			}
			// Null and "" both mean unset. For example, type ESR with ESRImportPath "" and
			// ImportPath "in" returns "in", while ESRImportPath "esr" returns "esr"; if ImportPath
			// is also "", the result is "".
			return string.IsNullOrEmpty(path) ? ImportPath : path;
		}

		/// <summary>The export folder of the transformation type, or ExportPath when it has none.</summary>
		public string GetExportPath(TransformationType type)
		{
			string path = null;
			// The mapping is the same as in GetImportPath but over the export folders, and types
			// without a case fall back to ExportPath.
			switch (type)
			{
				case TransformationType.EFT: path = EFTExportPath; break;
				case TransformationType.ESR: path = ESRExportPath; break;
				case TransformationType.Swift:
				case TransformationType.SwiftToCSV: path = SwiftExportPath; break;
				case TransformationType.CSV: path = CSVExportPath; break;
			}
			// The result can be "" when both the type's folder and ExportPath are empty.
			return string.IsNullOrEmpty(path) ? ExportPath : path;
		}
	}
}
