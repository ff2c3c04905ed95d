using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Transformation.Import;
using FIBUGUI.GUI.Export.Swift;
using Xunit;

namespace FIBUGUI.Tests
{
	[Collection("Config")]
	public class SwiftTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly FibuSyncConfiguration config;

		public SwiftTests()
		{
			Directory.CreateDirectory(dir);
			FibuSyncConfiguration.Instance.pushInstance();
			config = FibuSyncConfiguration.Instance;
		}

		public void Dispose()
		{
			FibuSyncConfiguration.Instance.popInstance();
			Directory.Delete(dir, true);
		}

		internal static string[] Statements
		{
			get
			{
				DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
				while (!Directory.Exists(Path.Combine(folder.FullName, "tests", "FIBUGUI.Tests", "Data", "swift")))
					folder = folder.Parent;
				return Directory.GetFiles(Path.Combine(folder.FullName, "tests", "FIBUGUI.Tests", "Data", "swift"), "*.sta").OrderBy(f => f).ToArray();
			}
		}

		/// <summary>Shows the form, runs its handler and pumps messages until its worker has ended.</summary>
		private static void RunWorker(Form form, string handler)
		{
			form.Show();
			FormDriver.Call(form, handler);
			Thread worker = FormDriver.Field<Thread>(form, "transformThread");
			while (worker.IsAlive)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Application.DoEvents();
		}

		[Fact]
		public void ParsesStatementsWithHeadersSeveralPerFileAndMultiLineDetails()
		{
			ImportSWIFTData data = new ImportSWIFTData(Statements);

			Assert.Equal(new[] { "12", "13", "7" }, data.SwiftMessages.Select(m => m.AuszugsNr));
			Assert.Equal(new[] { "1", "1", "" }, data.SwiftMessages.Select(m => m.BlattNr));
			SwiftUmsatz first = data.SwiftMessages[0].SwiftUmsaetze[0];
			Assert.Equal("Zahlung Muster AG Rechnung 1001 Referenz 210000000003139471430009017", first.UnstructuredInfoMessage);
			Assert.Equal("INV-1001", first.CustomerReference);
			Assert.Equal("BR240304001", first.BankReference);
			Assert.Equal("Customer payment", first.SupplementaryDetails);
			Assert.Equal(new DateTime(2024, 3, 4), first.EntryDate);
			Assert.Equal(new[] { 1500m, -250.50m, -12.40m }, data.SwiftMessages[0].SwiftUmsaetze.Select(u => u.Amount));
			SwiftMessage euro = data.SwiftMessages[2];
			Assert.Equal(-575m, euro.ClosingBalance);
			Assert.Equal("EUR", euro.SwiftUmsaetze.Single().Currency);
			Assert.Equal(euro.SwiftUmsaetze[0].ValueDate, euro.SwiftUmsaetze[0].EntryDate);
		}

		[Fact]
		public void PreviewShowsEveryStatementLine()
		{
			FormDriver.Sta(() =>
			{
				using (SwiftPreviewForm form = new SwiftPreviewForm())
				{
					FormDriver.Field<OpenFileDialog>(form, "openFileDialog").FileName = Statements[1];
					RunWorker(form, "controlButton_Click");
					DataTable table = FormDriver.Field<DataTable>(form, "swiftUmsatzDataTable");
					Assert.Equal(new object[] { 320m, -75m }, table.Rows.Cast<DataRow>().Select(r => r["Amount"]));
					Assert.Equal("Total: 2", FormDriver.Field<Label>(form, "parsedItemCountLabel").Text);
				}
			});
		}

		[Fact]
		public void SwiftToCsvWritesOneRowPerStatementLine()
		{
			string csv = Path.Combine(dir, "statements.csv");
			FormDriver.Sta(() =>
			{
				using (SwiftToCSVForm form = new SwiftToCSVForm())
				{
					OpenFileDialog open = FormDriver.Field<OpenFileDialog>(form, "openSwiftFileDialog");
					open.FileName = Statements[0];
					FormDriver.Field<TextBox>(form, "outputFileTextBox").Text = csv;
					RunWorker(form, "controlButton_Click");
				}
			});
			string[] lines = File.ReadAllLines(csv);
			Assert.Equal(4, lines.Length);
			Assert.StartsWith("\"MessageReference\";\"AccountId\"", lines[0]);
			Assert.Contains("\"-250.50\"", lines[2]);
		}
	}
}
