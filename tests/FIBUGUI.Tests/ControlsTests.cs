using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUGUI.GUI.Export.CSV;
using Gui.Wizard;
using Janus.Windows.GridEX;
using Xunit;

namespace FIBUGUI.Tests
{
	/// <summary>The program's controls and wizard forms on the grid and wizard stand-ins.</summary>
	public class ControlsTests
	{
		private static string rowTitle(GridEXRow row)
		{
			return (string)((DataRowView)row.DataRow)["Title"];
		}

		/// <summary>Calls a control's own grid event handler as the grid would.</summary>
		private static void handler(object owner, string name, object sender, EventArgs e)
		{
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new[] { sender, e });
		}

		[Fact]
		public void MessageControl_lists_newest_first_formats_rows_and_updates_in_place()
		{
			FormDriver.Sta(() =>
			{
				var control = new FIBUGUI.MessageControl.MessageControl();
				var grid = FormDriver.Field<GridEX>(control, "gridEX");
				var process = new ProcessMessage(Classification.Information, "first", "written", "out.txt");
				var info = new InfoMessage(Classification.Warning, "second", "note");
				control.AddMessage(process);
				control.AddMessage(info);

				GridEXRow[] rows = grid.GetRows();
				Assert.Equal(new[] { "second", "first" }, rows.Select(rowTitle));
				// LoadingRow offers the details link only for process (and collection) messages;
				// FormattingRow leaves a zero duration blank.
				Assert.Equal("Details", rows[1].Cells["Details2"].Text);
				Assert.Equal("", rows[0].Cells["Details2"].Text);
				Assert.Equal("", rows[1].Cells["Duration"].Text);

				process.Title = "first, updated";
				control.UpdateMessage(process);
				Assert.Equal(new[] { "second", "first, updated" }, grid.GetRows().Select(rowTitle));

				MessageObject clicked = null;
				control.DetailButtonClicked += (s, e) => clicked = e.Message;
				grid.Row = 1;
				handler(control, "gridEX_LinkClicked", grid, new ColumnActionEventArgs(grid.RootTable.Columns["Details2"]));
				Assert.Same(process, clicked);

				control.DeleteMessage(info.Id);
				Assert.Equal(new[] { "first, updated" }, grid.GetRows().Select(rowTitle));
			});
		}

		[Fact]
		public void CSVConfigLoadForm_walks_from_the_file_page_to_the_fields_and_finishes_with_OK()
		{
			string csv = Path.GetTempFileName();
			File.WriteAllText(csv, "Date;Amount;Text\r\n01.01.2024;10.50;Coffee\r\n");
			FormDriver.Sta(() =>
			{
				using (var form = new CSVConfigLoadForm(1252, 2055, ';'))
				{
					var wizard = FormDriver.Field<Wizard>(form, "csvConfigLoadWizard");
					var grid = FormDriver.Field<GridEX>(form, "fieldGridEX");
					var pages = wizard.Pages.ToArray();
					form.Show();
					Application.DoEvents();
					Assert.Same(pages[0], wizard.Page);

					wizard.Next();
					Assert.Same(pages[1], wizard.Page);
					// The file page stays closed until a file with a heading row is chosen.
					wizard.Next();
					Assert.Same(pages[1], wizard.Page);
					FormDriver.Field<OpenFileDialog>(form, "openFileDialog").FileName = csv;
					FormDriver.Field<TextBox>(form, "rowNumberHeaderTextBox").Text = "1";
					FormDriver.Field<TextBox>(form, "csvConfigFileTextBox").Text = Path.GetFileName(csv);
					wizard.Next();

					// The fields page lists one row per heading; a field without a data type keeps
					// Next closed.
					Assert.Same(pages[2], wizard.Page);
					Assert.Equal(new[] { "Date", "Amount", "Text" }, grid.GetRows().Select(r => r.Cells["Alias"].Text));
					Assert.False(wizard.NextEnabled);

					foreach (GridEXRow row in grid.GetRows().Skip(1))
					{
						row.Cells["Ignore"].Value = true;
					}
					GridEXRow date = grid.GetRows()[0];
					var dataType = FIBUExport.Configuration.DataType.DataTypeHelper.Instance.GetDataTypes().First();
					date.Cells["DataType"].Value = dataType.Guid.ToString();
					// The cell shows the name from the data type drop-down.
					Assert.Equal(dataType.Name, date.Cells["DataType"].Text);
					handler(form, "fieldGridEX_CellEdited", grid, new ColumnActionEventArgs(grid.RootTable.Columns["DataType"]));
					Assert.True(wizard.NextEnabled);

					wizard.Next();
					Assert.Equal(DialogResult.OK, form.DialogResult);
					Assert.Equal(new[] { "Date" }, form.DataFields.Select(f => f.Alias));
				}
			});
			File.Delete(csv);
		}
	}
}
