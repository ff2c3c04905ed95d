/*
 * Runs a four-page wizard that creates or edits one CSV import configuration. The settings page
 * collects the import name, field separator, start row, string character, culture and encoding,
 * and the column page edits a DataTable (csvColumns) shown in a grid. The last page shows an HTML
 * summary and then writes the configuration to the global pool. LoadConfig and LoadColumns copy a
 * CSVConfig into the controls and table, and SaveCSVConfigToObject copies them back.
 * ValidatePage2Setting and ValidatePage3Column mark bad fields in MistyRose and switch the
 * wizard's Next button and the Add button. The fields editField and editFieldDataRow hold the
 * state for editing one column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.DataType;
using FIBUGUI.GUI.Configuration;
using FIBUExport.Configuration.Export.CSV;
using FIBUExport.Resources;
using FIBUGUI.CustomControls;
using FIBUGUI.Properties;
using Gui.Wizard;
using Janus.Windows.GridEX;

namespace FIBUGUI.GUI.Export.CSV
{
	public class CSVConfigForm : Form
	{
		/// <summary>
		/// These three properties are read by reflection in formNewColumn_Enter and
		/// formNewColumn_Leave. The lookup builds the name from a TextBox's Name plus "InfoText"
		/// with the first letter made upper case, so "textBoxAlias" becomes "TextBoxAliasInfoText".
		/// Renaming a text box or one of these properties makes GetProperty return null.
		/// </summary>
		public string TextBoxColumnInfoText
		{
			get
			{
				return textBoxColumnInfoText;
			}
			set
			{
				textBoxColumnInfoText = value;
			}
		}

		public string TextBoxAliasInfoText
		{
			get
			{
				return textBoxAliasInfoText;
			}
			set
			{
				textBoxAliasInfoText = value;
			}
		}

		public string TextBoxPatternInfoText
		{
			get
			{
				return textBoxPatternInfoText;
			}
			set
			{
				textBoxPatternInfoText = value;
			}
		}

		/// <summary>
		/// Creates a new configuration. It starts from an empty CSVConfig with edit false, so all
		/// four wizard pages are shown and the column page description can load columns from a
		/// file.
		/// </summary>
		public CSVConfigForm(CSVConfigPool csvConfigPool)
		{
			InitializeComponent();
			Text = Resource.GetString("S577");
			this.csvConfigPool = csvConfigPool;
			csvConfig = new CSVConfig();
			edit = false;
			LoadFormData();
		}

		/// <summary>
		/// Edit mode works on the caller's CSVConfig object itself, which SaveCSVConfigToObject
		/// later overwrites. Pages were added in the order page1Start, page2Setting, page3Column,
		/// page4End, so RemoveAt(0) drops the start page.
		/// </summary>
		public CSVConfigForm(CSVConfigPool csvConfigPool, CSVConfig csvConfig, bool edit)
		{
			InitializeComponent();
			Text = Resource.GetString("S581");
			this.csvConfigPool = csvConfigPool;
			this.csvConfig = csvConfig;
			wizardCSVConfig.Pages.RemoveAt(0);
			this.edit = edit;
			LoadFormData();
		}

		/// <summary>
		/// Runs LoadColumns last because it ends with ValidatePage3Column, which needs the
		/// placeholders and the data type list to be loaded first. Only a new configuration gets
		/// the clickable description label that loads columns through CSVConfigLoadForm.
		/// </summary>
		private void LoadFormData()
		{
			LoadConfig(csvConfig);
			LoadInfoText();
			LoadDataTypeComboBox();
			LoadColumns();
			if (!edit)
			{
				labelDescriptionPage3.Text = Resource.GetString("S596") + " " + Resource.GetString("S597");
				labelDescriptionPage3.Click += labelDescriptionPage3_Click;
			}
			textBoxImportName.Focus();
		}

		/// <summary>
		/// CultureInfo.GetCultureInfo and Encoding.GetEncoding throw for an LCID or code page they
		/// do not know, so a stored config with such a value fails here.
		/// </summary>
		private void LoadConfig(CSVConfig csvConfig)
		{
			textBoxImportName.Text = csvConfig.ImportName;
			SetFieldSeperator(csvConfig.FieldSeperator);
			textBoxStartRow.Text = csvConfig.StartRow.ToString();
			textBoxStringChar.Text = csvConfig.StringChar.ToString();
			FillCultureComboBox(CultureInfo.GetCultureInfo(csvConfig.CultureInfo));
			FillEncodingComboBox(Encoding.GetEncoding(csvConfig.EncodingCodePage));
		}

		/// <summary>
		/// Row values go in the column order set in InitializeComponent: Id, Alias, type name,
		/// pattern, DataTypeGuid, DataFieldGuid, Letter. The rest of the form reads rows by these
		/// positions (row[0] to row[6]), so the order must not change.
		/// </summary>
		private void LoadColumns()
		{
			csvColumns.Rows.Clear();
			foreach (DataField dataField in csvConfig.DataFieldPool.DataFields)
			{
				csvColumns.Rows.Add(dataField.Id, dataField.Alias, DataTypeHelper.Instance.GetDataTypeInstance(dataField.DataTypeGuid).Name, dataField.Pattern, dataField.DataTypeGuid, dataField.Guid, CSVConfig.ConvertNumberToAlpha(dataField.Id));
			}
			ValidatePage3Column();
		}

		/// <summary>
		/// Checks every field and does not stop at the first bad one, so every bad field gets
		/// marked in one pass. An empty start row is filled with "1". That triggers
		/// textBoxStartRow_TextChanged, which runs this method again with the new value. Culture is
		/// not checked here because FillCultureComboBox always selects something.
		/// </summary>
		private void ValidatePage2Setting()
		{
			bool settingsValid = true;
			if (textBoxImportName.Text.Trim().Length < 1)
			{
				settingsValid = false;
				textBoxImportName.BackColor = Color.MistyRose;
			}
			else if (!IsImportNameUnique(textBoxImportName.Text.Trim()))
			{
				settingsValid = false;
				textBoxImportName.BackColor = Color.MistyRose;
			}
			else
			{
				textBoxImportName.BackColor = SystemColors.Window;
			}
			if (radioOther.Checked)
			{
				if (textBoxOther.Text.Trim().Length < 1)
				{
					settingsValid = false;
					textBoxOther.BackColor = Color.MistyRose;
				}
				else
				{
					textBoxOther.BackColor = SystemColors.Window;
				}
			}
			else
			{
				textBoxOther.BackColor = SystemColors.Window;
			}
			if (textBoxStartRow.Text.Trim() == "")
			{
				textBoxStartRow.Text = "1";
			}
			else if (!IsNumeric(textBoxStartRow.Text))
			{
				settingsValid = false;
				textBoxStartRow.BackColor = Color.MistyRose;
			}
			else if (Convert.ToInt32(textBoxStartRow.Text) < 1)
			{
				settingsValid = false;
				textBoxStartRow.BackColor = Color.MistyRose;
			}
			else
			{
				textBoxStartRow.BackColor = SystemColors.Window;
			}
			if (textBoxStringChar.Text.Trim().Length < 1)
			{
				settingsValid = false;
				textBoxStringChar.BackColor = Color.MistyRose;
			}
			else
			{
				textBoxStringChar.BackColor = SystemColors.Window;
			}
			if (comboBoxEncoding.SelectedIndex < 0)
			{
				settingsValid = false;
				comboBoxEncoding.BackColor = Color.MistyRose;
			}
			else
			{
				comboBoxEncoding.BackColor = SystemColors.Window;
			}
			wizardCSVConfig.NextEnabled = settingsValid;
		}

		/// <summary>
		/// Compares trimmed, upper-cased names. It skips any config whose name matches the name
		/// csvConfig had when the form loaded, so an edited config does not clash with itself. For
		/// example, editing "Bank" and typing "bank" passes. csvConfig.ImportName is not updated
		/// until the wizard finishes.
		/// </summary>
		private bool IsImportNameUnique(string importName)
		{
			foreach (CSVConfig csvConfig in csvConfigPool.CSVConfigs)
			{
				if (csvConfig.ImportName.Trim().ToUpper() != this.csvConfig.ImportName.Trim().ToUpper() && csvConfig.ImportName.Trim().ToUpper() == importName.Trim().ToUpper())
				{
					return false;
				}
			}
			return true;
		}

		private void page2Setting_ShowFromNext(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		private void comboBoxCulture_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		private void comboBoxEncoding_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		private void page2Setting_ShowFromBack(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		/// <summary>
		/// Adds every specific culture and selects the one whose LCID matches. If none matches, it
		/// falls back to the first item in the combo's order, which is sorted.
		/// </summary>
		private void FillCultureComboBox(CultureInfo cultureInfo)
		{
			foreach (CultureInfo cultureInfo2 in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
			{
				comboBoxCulture.Items.Add(cultureInfo2.DisplayName, cultureInfo2);
				if (cultureInfo2.LCID == cultureInfo.LCID)
				{
					comboBoxCulture.Text = cultureInfo2.DisplayName;
				}
			}
			if (comboBoxCulture.SelectedIndex == -1)
			{
				comboBoxCulture.Text = comboBoxCulture.Items[0].Text;
			}
		}

		/// <summary>
		/// There is no fallback here. If no encoding's code page matches, SelectedIndex stays -1
		/// and ValidatePage2Setting marks the combo as invalid.
		/// </summary>
		private void FillEncodingComboBox(Encoding encodingInfo)
		{
			foreach (EncodingInfo encoding in Encoding.GetEncodings())
			{
				comboBoxEncoding.Items.Add(encoding.DisplayName, encoding);
				if (encoding.CodePage == encodingInfo.CodePage)
				{
					comboBoxEncoding.Text = encoding.DisplayName;
				}
			}
		}

		/// <summary>
		/// Any character other than the four preset ones goes into textBoxOther. Setting that text
		/// fires textBoxOther_TextChanged, which also checks radioOther.
		/// </summary>
		private void SetFieldSeperator(char s)
		{
			switch (s)
			{
			case ',':
				radioComma.Checked = true;
				return;
			case ' ':
				radioSpace.Checked = true;
				return;
			case ';':
				radioSemicolon.Checked = true;
				return;
			case '\t':
				radioTabstopp.Checked = true;
				return;
			}
			radioOther.Checked = true;
			textBoxOther.Text = s.ToString();
		}

		/// <summary>
		/// Reverses SetFieldSeperator. For "Other" it takes the first character exactly as typed,
		/// with no trimming, so " |" gives ' '. It throws if the text is empty.
		/// </summary>
		private char GetFieldSeperator()
		{
			if (radioSemicolon.Checked)
			{
				return ';';
			}
			if (radioTabstopp.Checked)
			{
				return '\t';
			}
			if (radioComma.Checked)
			{
				return ',';
			}
			if (radioSpace.Checked)
			{
				return ' ';
			}
			return textBoxOther.Text.ToCharArray(0, 1)[0];
		}

		private void checkBoxEnableAdvancedSettings_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxEnableAdvancedSettings.Checked)
			{
				groupBoxAdvancedSettings.Enabled = true;
				return;
			}
			groupBoxAdvancedSettings.Enabled = false;
		}

		private void textBoxName_TextChanged(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		private void radioOther_CheckedChanged(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		/// <summary>
		/// Typing a non-blank character into the custom separator box selects the "Other" option
		/// automatically.
		/// </summary>
		private void textBoxOther_TextChanged(object sender, EventArgs e)
		{
			if (textBoxOther.Text.Trim().Length > 0)
			{
				radioOther.Checked = true;
			}
			ValidatePage2Setting();
		}

		private void textBoxStartRow_TextChanged(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		private void textBoxRowSeperator_TextChanged(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		private void textBoxStringChar_TextChanged(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		private void comboBoxEncoding_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		private void textBoxErrorReportDataPath_TextChanged(object sender, EventArgs e)
		{
			ValidatePage2Setting();
		}

		private void page3Column_ShowFromNext(object sender, EventArgs e)
		{
			ValidatePage3Column();
		}

		private void page3Column_ShowFromBack(object sender, EventArgs e)
		{
			ValidatePage3Column();
		}

		/// <summary>
		/// Placeholder handling when a field gets focus. In edit mode a value that differs from the
		/// placeholder only gets its normal text colour back. In new mode a box that still shows
		/// its placeholder is cleared so the user can type. LoadFieldDataSet also calls this
		/// directly to recolour loaded values.
		/// </summary>
		private void formNewColumn_Enter(object sender, EventArgs e)
		{
			string name = ((TextBox)sender).Name + "InfoText";
			string name2 = char.ToUpper(name[0]) + name.Substring(1);
			if (editField)
			{
				if (((TextBox)sender).Text.Trim() != GetType().GetProperty(name2).GetValue(this, null).ToString())
				{
					((TextBox)sender).ForeColor = SystemColors.WindowText;
					return;
				}
			}
			else if (((TextBox)sender).Text.Trim() == GetType().GetProperty(name2).GetValue(this, null).ToString())
			{
				((TextBox)sender).Text = "";
				((TextBox)sender).ForeColor = SystemColors.WindowText;
			}
		}

		/// <summary>
		/// Leaves column edit mode first so that editFieldDataRow does not point to a row that
		/// LoadColumns is about to clear. The dialog gets the current encoding, culture and
		/// separator, and its DataFields replace all existing fields.
		/// </summary>
		private void labelDescriptionPage3_Click(object sender, EventArgs e)
		{
			CancelFieldEditMode();
			CSVConfigLoadForm csvconfigLoadForm = new CSVConfigLoadForm(((EncodingInfo)comboBoxEncoding.SelectedValue).CodePage, ((CultureInfo)comboBoxCulture.SelectedValue).LCID, GetFieldSeperator());
			if (csvconfigLoadForm.ShowDialog() == DialogResult.OK)
			{
				csvConfig.DataFieldPool.DataFields = csvconfigLoadForm.DataFields;
				LoadColumns();
			}
		}

		/// <summary>
		/// Puts the grey placeholder back in a field that is left empty, using the same reflected
		/// property as formNewColumn_Enter.
		/// </summary>
		private void formNewColumn_Leave(object sender, EventArgs e)
		{
			string name = ((TextBox)sender).Name + "InfoText";
			string name2 = char.ToUpper(name[0]) + name.Substring(1);
			if (((TextBox)sender).Text.Trim() == "")
			{
				((TextBox)sender).Text = GetType().GetProperty(name2).GetValue(this, null).ToString();
				((TextBox)sender).ForeColor = infoTextColor;
			}
		}

		/// <summary>
		/// Turns spreadsheet-style letters into a column number before the placeholder check, so
		/// "ab" becomes "28". The emptiness test is needed because IsAlpha also matches an empty
		/// string.
		/// </summary>
		private void textBoxColumn_Leave(object sender, EventArgs e)
		{
			if (textBoxColumn.Text.Trim() != "" && IsAlpha(textBoxColumn.Text.Trim()))
			{
				textBoxColumn.Text = ConvertAlphaToNumber(textBoxColumn.Text.Trim().ToUpper()).ToString();
			}
			formNewColumn_Leave(sender, e);
		}

		/// <summary>
		/// Reads the letters as a base-26 number where 'A' is 1 (char code minus 64), working from
		/// the last letter. For "AB": B gives 2×26⁰ = 2 and A gives 1×26¹ = 26, so the result is
		/// 28. "Z" gives 26 and "AA" gives 27. The caller upper-cases the input first.
		/// </summary>
		private int ConvertAlphaToNumber(string value)
		{
			double number = 0.0;
			int position = 0;
			int letterCount = 26;
			for (int i = value.Length - 1; i >= 0; i--)
			{
				number += (Convert.ToInt32(value[i]) - 64) * Math.Pow(letterCount, position);
				position++;
			}
			return Convert.ToInt32(number);
		}

		/// <summary>
		/// Fills only the boxes that are still empty, so text already set is kept.
		/// </summary>
		private void LoadInfoText()
		{
			if (textBoxColumn.Text.Trim().Length < 1)
			{
				textBoxColumn.Text = textBoxColumnInfoText;
				textBoxColumn.ForeColor = infoTextColor;
			}
			if (textBoxAlias.Text.Trim().Length < 1)
			{
				textBoxAlias.Text = textBoxAliasInfoText;
				textBoxAlias.ForeColor = infoTextColor;
			}
			if (textBoxPattern.Text.Trim().Length < 1)
			{
				textBoxPattern.Text = textBoxPatternInfoText;
				textBoxPattern.ForeColor = infoTextColor;
			}
		}

		/// <summary>
		/// Lists all data types and preselects the one whose Guid equals the fixed GUID below.
		/// </summary>
		private void LoadDataTypeComboBox()
		{
			foreach (DataTypeStrategy dataTypeStrategy in DataTypeHelper.Instance.GetDataTypes())
			{
				comboBoxDataType.Items.Add(dataTypeStrategy.Name, dataTypeStrategy);
				if (dataTypeStrategy.Guid.Equals(new Guid("C8D75B93-42C3-4561-97BC-FE93C17320AC")))
				{
					comboBoxDataType.Text = dataTypeStrategy.Name;
				}
			}
		}

		/// <summary>
		/// Add is only enabled while ValidatePage3Column finds the column number valid, so the
		/// Convert.ToInt32 calls here work on a positive integer. In edit mode the row is updated
		/// in place, and column 5 (the field Guid) keeps its value.
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			int columnId = Convert.ToInt32(textBoxColumn.Text);
			if (editField)
			{
				editFieldDataRow.Row[0] = columnId;
				editFieldDataRow.Row[1] = textBoxAlias.Text.Trim();
				editFieldDataRow.Row[2] = ((DataTypeStrategy)comboBoxDataType.SelectedItem.DataRow).Name;
				editFieldDataRow.Row[3] = textBoxPattern.Text.Trim();
				editFieldDataRow.Row[4] = ((DataTypeStrategy)comboBoxDataType.SelectedItem.DataRow).Guid;
				editFieldDataRow.Row[6] = CSVConfig.ConvertNumberToAlpha(Convert.ToInt32(textBoxColumn.Text));
				CancelFieldEditMode();
			}
			else
			{
				// If the number is already taken, the new column is inserted before it: every Id
				// at or above it moves up by one. For example, with Ids 1, 2, 3, adding at 2 turns
				// the old 2 and 3 into 3 and 4. This is what the LightYellow colour in validation
				// warns about.
				if (!IsColumnIdUnique(columnId))
				{
					foreach (DataRow dataRow in csvColumns.Rows)
					{
						int rowId = Convert.ToInt32(dataRow[0]);
						if (rowId >= columnId)
						{
							dataRow[0] = rowId + 1;
						}
					}
				}
				csvColumns.Rows.Add(columnId, textBoxAlias.Text.Trim(), ((DataTypeStrategy)comboBoxDataType.SelectedItem.DataRow).Name, textBoxPattern.Text.Trim(), ((DataTypeStrategy)comboBoxDataType.SelectedItem.DataRow).Guid, Guid.NewGuid(), CSVConfig.ConvertNumberToAlpha(Convert.ToInt32(textBoxColumn.Text)));
			}
			SetDefaultFieldGUI();
			textBoxColumn.Focus();
			ValidatePage3Column();
		}

		/// <summary>
		/// Resets only the column and alias boxes. The data type and pattern stay as they are, so
		/// several columns of the same type can be added one after another.
		/// </summary>
		private void SetDefaultFieldGUI()
		{
			textBoxColumn.Text = textBoxColumnInfoText;
			textBoxColumn.ForeColor = infoTextColor;
			textBoxAlias.Text = textBoxAliasInfoText;
			textBoxAlias.ForeColor = infoTextColor;
		}

		/// <summary>
		/// Refuses to delete a field that a booking rule of this configuration uses. A field counts
		/// as used when it is that rule's amount field, its booking date field, or the field of one
		/// of its filters, matched by the field Guid in column 5. The break only leaves the filter
		/// loop, but fieldInUse stays true.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (gridEXColumn.SelectedItems.Count == 1)
			{
				bool fieldInUse = false;
				DataRow row = ((DataRowView)gridEXColumn.GetRow().DataRow).Row;
				foreach (CSVBookingRule csvbookingRule in FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules)
				{
					if (csvbookingRule.CsvConfigGuid == csvConfig.Guid)
					{
						if (csvbookingRule.AmountField == new Guid(row[5].ToString()) || csvbookingRule.BookingDateField == new Guid(row[5].ToString()))
						{
							fieldInUse = true;
							break;
						}
						foreach (CSVBookingFilter csvbookingFilter in csvbookingRule.BookingFilter)
						{
							if (csvbookingFilter.FieldGuid.Equals((Guid)row[5]))
							{
								fieldInUse = true;
								break;
							}
						}
					}
				}
				if (fieldInUse)
				{
					MessageBox.Show(this, Resource.GetString("S592"), Resource.GetString("S591"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (MessageBox.Show(this, string.Format(Resource.GetString("S071"), row["alias"]), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					csvColumns.Rows.Remove(row);
				}
				ValidatePage3Column();
			}
		}

		/// <summary>
		/// Disables and greys the grid while one row is being edited, so the selection cannot
		/// change under editFieldDataRow.
		/// </summary>
		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (gridEXColumn.SelectedItems.Count == 1)
			{
				gridEXColumn.Enabled = false;
				gridEXColumn.RowFormatStyle.BackColor = Color.FromArgb(238, 238, 238);
				gridEXColumn.BackColor = Color.FromArgb(238, 238, 238);
				LoadFieldDataSet((DataRowView)gridEXColumn.GetRow().DataRow);
			}
		}

		/// <summary>
		/// editField and editFieldDataRow are set before any Text, because each Text change fires
		/// textBoxColumn_TextChanged. ValidatePage3Column then reads editFieldDataRow.Row[0] and
		/// Row[1] to allow the row's own Id and alias.
		/// </summary>
		private void LoadFieldDataSet(DataRowView selectedRow)
		{
			editField = true;
			editFieldDataRow = selectedRow;
			textBoxColumn.Text = selectedRow.Row[0].ToString();
			textBoxAlias.Text = selectedRow.Row[1].ToString();
			comboBoxDataType.Text = selectedRow.Row[2].ToString();
			textBoxPattern.Text = selectedRow.Row[3].ToString();
			formNewColumn_Enter(textBoxColumn, new EventArgs());
			formNewColumn_Enter(textBoxAlias, new EventArgs());
			formNewColumn_Enter(textBoxPattern, new EventArgs());
			buttonCancel.Enabled = true;
			buttonAdd.Image = Resources.check2;
		}

		/// <summary>
		/// Asks for confirmation before it discards the changes and clears the entry fields.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, Resource.GetString("S594"), Resource.GetString("S593"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				CancelFieldEditMode();
				SetDefaultFieldGUI();
			}
		}

		/// <summary>
		/// Only leaves edit mode and restores the grid and buttons. The text boxes keep their
		/// values, so callers that want them reset also call SetDefaultFieldGUI.
		/// </summary>
		private void CancelFieldEditMode()
		{
			editField = false;
			editFieldDataRow = null;
			gridEXColumn.Enabled = true;
			gridEXColumn.RowFormatStyle.BackColor = SystemColors.Window;
			gridEXColumn.BackColor = SystemColors.Window;
			buttonCancel.Enabled = false;
			buttonAdd.Image = Resources.add2;
		}

		/// <summary>
		/// Hides all items and then shows only the ones that apply. The amount and booking date
		/// items need a matching data type, at least one booking rule for this configuration, and
		/// the field in csvConfig.DataFieldPool. Rows added in this session are not in the pool
		/// until SaveCSVConfigToObject runs, so they never show these items.
		/// </summary>
		private void gridEXContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			foreach (ToolStripMenuItem item in gridEXContextMenuStrip.Items)
			{
				item.Visible = false;
			}
			if (csvColumns.Rows.Count > 0 && gridEXColumn.SelectedItems.Count == 1)
			{
				editToolStripMenuItem.Visible = true;
				deleteToolStripMenuItem.Visible = true;
				DataRow row = ((DataRowView)gridEXColumn.GetRow().DataRow).Row;
				DataTypeStrategy dataTypeInstance = DataTypeHelper.Instance.GetDataTypeInstance(new Guid(row["dataTypeGuid"].ToString()));
				if (dataTypeInstance is DataTypeAmount && ConfigHasRules())
				{
					DataField dataField = csvConfig.DataFieldPool.GetDataField((Guid)row["dataFieldGuid"]);
					if (dataField != null)
					{
						defineAmountFieldToolStripMenuItem.Visible = true;
					}
				}
				if (dataTypeInstance is DataTypeDate && ConfigHasRules())
				{
					DataField dataField2 = csvConfig.DataFieldPool.GetDataField((Guid)row["dataFieldGuid"]);
					if (dataField2 != null)
					{
						defineBookingDateFieldToolStripMenuItem.Visible = true;
					}
				}
			}
		}

		private void defineAmountFieldToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LoadCSVConfigRuleSelectForm(CSVConfigRuleSelectForm.Field.AmountField);
		}

		private void defineBookingDateFieldToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LoadCSVConfigRuleSelectForm(CSVConfigRuleSelectForm.Field.BookingDateField);
		}

		/// <summary>
		/// Opens the rule selection dialog for the selected saved field. On OK it reports
		/// UpdatedRules, choosing the singular resource strings when the count is exactly 1 and the
		/// plural ones otherwise.
		/// </summary>
		private void LoadCSVConfigRuleSelectForm(CSVConfigRuleSelectForm.Field field)
		{
			if (gridEXColumn.SelectedItems.Count == 1)
			{
				DataRow row = ((DataRowView)gridEXColumn.GetRow().DataRow).Row;
				DataField dataField = csvConfig.DataFieldPool.GetDataField((Guid)row["dataFieldGuid"]);
				if (dataField != null)
				{
					CSVConfigRuleSelectForm csvconfigRuleSelectForm = new CSVConfigRuleSelectForm(csvConfig.Guid, dataField, field);
					if (csvconfigRuleSelectForm.ShowDialog() == DialogResult.OK)
					{
						MessageBox.Show(this, string.Format(Resource.GetString("S598"), (csvconfigRuleSelectForm.UpdatedRules == 1) ? Resource.GetString("S601") : Resource.GetString("S599"), csvconfigRuleSelectForm.UpdatedRules.ToString(), (csvconfigRuleSelectForm.UpdatedRules == 1) ? Resource.GetString("S102") : Resource.GetString("S106")), Resource.GetString("S107"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
		}

		/// <summary>
		/// Produces two separate results. columnValid decides whether the entry row may be added or
		/// saved. pageValid decides whether the wizard may move on. A field that still shows its
		/// placeholder makes columnValid false but stays white rather than red.
		/// </summary>
		private void ValidatePage3Column()
		{
			bool columnValid = true;
			bool pageValid = true;
			if (textBoxColumn.Text.Trim().Length > 0)
			{
				if (textBoxColumn.Text.Trim() != textBoxColumnInfoText)
				{
					try
					{
						if (editField)
						{
							// While editing, the row may keep its own Id, and IsColumnIdUnique
							// would reject that Id because the row is still in the table. Any
							// other Id must be free. Both cases need a positive number.
							if (Convert.ToInt32(textBoxColumn.Text) == Convert.ToInt32(editFieldDataRow.Row[0]) && Convert.ToInt32(textBoxColumn.Text) > 0)
							{
								textBoxColumn.BackColor = SystemColors.Window;
							}
							else if (IsColumnIdUnique(Convert.ToInt32(textBoxColumn.Text)) && Convert.ToInt32(textBoxColumn.Text) > 0)
							{
								textBoxColumn.BackColor = SystemColors.Window;
							}
							else
							{
								columnValid = false;
								textBoxColumn.BackColor = Color.MistyRose;
							}
						}
						else if (IsColumnIdUnique(Convert.ToInt32(textBoxColumn.Text)) && Convert.ToInt32(textBoxColumn.Text) > 0)
						{
							textBoxColumn.BackColor = SystemColors.Window;
						}
						else if (Convert.ToInt32(textBoxColumn.Text) > 0)
						{
							// In new mode a positive Id that is already used is still valid. It is
							// shown in yellow because buttonAdd_Click will shift the existing
							// columns.
							textBoxColumn.BackColor = Color.LightYellow;
						}
						else
						{
							columnValid = false;
							textBoxColumn.BackColor = Color.MistyRose;
						}
					}
					catch
					{
						// Text that is not numeric or does not fit in an Int32 ends up here
						// through the Convert.ToInt32 exception.
						columnValid = false;
						textBoxColumn.BackColor = Color.MistyRose;
					}
				}
				else
				{
					columnValid = false;
					textBoxColumn.BackColor = SystemColors.Window;
				}
			}
			else
			{
				columnValid = false;
				textBoxColumn.BackColor = Color.MistyRose;
			}
			if (textBoxAlias.Text.Trim().Length > 0)
			{
				if (textBoxAlias.Text.Trim() != textBoxAliasInfoText)
				{
					if (editField)
					{
						// While editing, an unchanged alias is allowed even though
						// IsColumnAliasUnique would find it in the row being edited.
						if (textBoxAlias.Text.Trim() == editFieldDataRow.Row[1].ToString())
						{
							textBoxAlias.BackColor = SystemColors.Window;
						}
						else if (IsColumnAliasUnique(textBoxAlias.Text))
						{
							textBoxAlias.BackColor = SystemColors.Window;
						}
						else
						{
							columnValid = false;
							textBoxAlias.BackColor = Color.MistyRose;
						}
					}
					else if (IsColumnAliasUnique(textBoxAlias.Text))
					{
						textBoxAlias.BackColor = SystemColors.Window;
					}
					else
					{
						columnValid = false;
						textBoxAlias.BackColor = Color.MistyRose;
					}
				}
				else
				{
					columnValid = false;
					textBoxAlias.BackColor = SystemColors.Window;
				}
			}
			else
			{
				columnValid = false;
				textBoxAlias.BackColor = Color.MistyRose;
			}
			if (comboBoxDataType.SelectedIndex >= 0)
			{
				// A pattern is required only when the selected type asks for one. The placeholder
				// counts as no pattern.
				if (((DataTypeStrategy)comboBoxDataType.SelectedItem.DataRow).PatternRequested)
				{
					if (textBoxPattern.Text.Trim().Length > 0)
					{
						if (textBoxPattern.Text.Trim() == textBoxPatternInfoText)
						{
							columnValid = false;
							textBoxPattern.BackColor = SystemColors.Window;
						}
						else
						{
							textBoxPattern.BackColor = SystemColors.Window;
						}
					}
					else
					{
						columnValid = false;
						textBoxPattern.BackColor = Color.MistyRose;
					}
				}
				else
				{
					textBoxPattern.BackColor = SystemColors.Window;
				}
			}
			else
			{
				columnValid = false;
				textBoxAlias.BackColor = Color.MistyRose;
			}
			// Next on the column page needs at least one Date column and one Amount column. This
			// is separate from columnValid, which only drives the Add button.
			if (csvColumns.Rows.Count < 1)
			{
				pageValid = false;
			}
			else
			{
				bool hasDateColumn = false;
				bool hasAmountColumn = false;
				foreach (DataRow dataRow in csvColumns.Rows)
				{
					// Data types are matched by comparing the DataTypeGuid column (position 4)
					// with the Guid of new DataTypeDate and DataTypeAmount instances.
					if (((Guid)dataRow[4]).Equals(new DataTypeDate().Guid))
					{
						hasDateColumn = true;
					}
					if (((Guid)dataRow[4]).Equals(new DataTypeAmount().Guid))
					{
						hasAmountColumn = true;
					}
				}
				if (hasDateColumn && hasAmountColumn)
				{
					pageValid = true;
				}
				else
				{
					pageValid = false;
				}
			}
			buttonAdd.Enabled = columnValid;
			wizardCSVConfig.NextEnabled = pageValid;
		}

		/// <summary>
		/// A linear scan over all rows, including the one being edited.
		/// </summary>
		private bool IsColumnIdUnique(int id)
		{
			foreach (DataRow row in csvColumns.Rows)
			{
				if (Convert.ToInt32(row[0]) == id)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// An exact, case-sensitive comparison of the text with no trimming, against stored aliases
		/// that were trimmed when added.
		/// </summary>
		private bool IsColumnAliasUnique(string alias)
		{
			foreach (DataRow row in csvColumns.Rows)
			{
				if (row[1].ToString() == alias)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// This handler is also wired to the alias and pattern boxes. After validation it refreshes
		/// the date example tooltip when the selected type is DataTypeDate, compared by type name.
		/// </summary>
		private void textBoxColumn_TextChanged(object sender, EventArgs e)
		{
			ValidatePage3Column();
			if (comboBoxDataType.SelectedIndex >= 0 && comboBoxDataType.SelectedValue.GetType().Name == typeof(DataTypeDate).Name)
			{
				GetExample();
			}
		}

		/// <summary>
		/// Replaces any typed pattern with the type's default pattern for the selected culture.
		/// Setting the text fires validation through TextChanged, and the final call runs
		/// validation again for the pattern enable state and help icon.
		/// </summary>
		private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			textBoxPattern.Text = ((DataTypeStrategy)comboBoxDataType.SelectedValue).GetDefaultPattern((CultureInfo)comboBoxCulture.SelectedValue);
			textBoxPattern.Enabled = ((DataTypeStrategy)comboBoxDataType.SelectedItem.DataRow).Enable;
			textBoxPattern.ForeColor = SystemColors.WindowText;
			if (comboBoxDataType.SelectedIndex >= 0)
			{
				pictureBoxPatternHelp.Visible = ((DataTypeStrategy)comboBoxDataType.SelectedValue).HelpRequired;
			}
			ValidatePage3Column();
		}

		private void textBoxPattern_MouseEnter(object sender, EventArgs e)
		{
			if (comboBoxDataType.SelectedValue.GetType().Name == typeof(DataTypeDate).Name)
			{
				GetExample();
			}
		}

		/// <summary>
		/// Uses the pattern as a custom DateTime format on the current time, so "dd.MM.yyyy" shows
		/// today's date in that form. A format that DateTime rejects throws, and the tooltip then
		/// shows a fixed message instead.
		/// </summary>
		private void GetExample()
		{
			try
			{
				toolTip.SetToolTip(textBoxPattern, DateTime.Now.ToString(textBoxPattern.Text));
			}
			catch
			{
				toolTip.SetToolTip(textBoxPattern, Resource.GetString("S595"));
			}
		}

		private void textBoxPattern_MouseLeave(object sender, EventArgs e)
		{
			toolTip.SetToolTip(textBoxPattern, string.Empty);
		}

		/// <summary>
		/// Shows the type's help HTML in a separate window that does not block the wizard. If the
		/// type needs no help, the icon is hidden.
		/// </summary>
		private void pictureBoxPatternHelp_Click(object sender, EventArgs e)
		{
			if (((DataTypeStrategy)comboBoxDataType.SelectedValue).HelpRequired)
			{
				BookingTextHelpForm bookingTextHelpForm = new BookingTextHelpForm(((DataTypeStrategy)comboBoxDataType.SelectedValue).GetHelpHTML());
				bookingTextHelpForm.Show();
				return;
			}
			pictureBoxPatternHelp.Visible = false;
		}

		/// <summary>
		/// Builds the summary from a new, throwaway CSVConfig so that csvConfig is not changed
		/// until the wizard finishes.
		/// </summary>
		private void page4End_ShowFromNext(object sender, EventArgs e)
		{
			GetHTMLOverview(SaveCSVConfigToObject(new CSVConfig()));
		}

		/// <summary>
		/// Builds two HTML tables: general settings, then one row per field in pool order. The
		/// pattern cell is left blank for types that do not request a pattern.
		/// </summary>
		public void GetHTMLOverview(CSVConfig csvConfig)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine("<div class=header>" + Resource.GetString("S546") + "</div>");
			stringBuilder.AppendLine("<table>");
			stringBuilder.AppendLine("<tr><td class=left>" + Resource.GetString("S130") + "</td><td>" + csvConfig.ImportName + "</td></tr>");
			stringBuilder.AppendLine(string.Concat(new string[]
			{
				"<tr><td class=left>",
				Resource.GetString("S199"),
				"</td><td>",
				csvConfig.FieldSeperator.ToString(),
				"</td></tr>"
			}));
			stringBuilder.AppendLine(string.Concat(new string[]
			{
				"<tr><td class=left>",
				Resource.GetString("S201"),
				"</td><td>",
				csvConfig.StringChar.ToString(),
				"</td></tr>"
			}));
			stringBuilder.AppendLine("<tr><td class=left>" + Resource.GetString("S202") + "</td><td>" + CultureInfo.GetCultureInfo(csvConfig.CultureInfo).DisplayName + "</td></tr>");
			stringBuilder.AppendLine("<tr><td class=left>" + Resource.GetString("S547") + "</td><td>" + Encoding.GetEncoding(csvConfig.EncodingCodePage).EncodingName + "</td></tr>");
			stringBuilder.AppendLine("</table>");
			stringBuilder.AppendLine("<div class=header>" + Resource.GetString("S550") + "</div>");
			stringBuilder.AppendLine("<table>");
			stringBuilder.AppendLine("<tr>");
			stringBuilder.AppendLine(string.Concat(new string[]
			{
				"<th>",
				Resource.GetString("S548"),
				"</th><th>",
				Resource.GetString("S549"),
				"</th><th>",
				Resource.GetString("S551"),
				"</th><th>",
				Resource.GetString("S552"),
				"</th>"
			}));
			stringBuilder.AppendLine("</tr>");
			foreach (DataField dataField in csvConfig.DataFieldPool.DataFields)
			{
				stringBuilder.AppendLine("<tr>");
				stringBuilder.AppendLine("<td class=row1>" + dataField.Id.ToString() + "</td>");
				stringBuilder.AppendLine("<td>" + dataField.Alias + "</td>");
				stringBuilder.AppendLine("<td>" + DataTypeHelper.Instance.GetDataTypeInstance(dataField.DataTypeGuid).Name + "</td>");
				stringBuilder.AppendLine("<td>" + (DataTypeHelper.Instance.GetDataTypeInstance(dataField.DataTypeGuid).PatternRequested ? dataField.Pattern : "") + "</td>");
				stringBuilder.AppendLine("</tr>");
			}
			stringBuilder.AppendLine("</table>");
			htmlOverview.showHTML(stringBuilder.ToString(), "", CSSStyle.Presentation);
		}

		/// <summary>
		/// Writes to the pool reached through FibuSyncConfiguration.Instance. The csvConfigPool
		/// given to the constructor is used only for the name check. In edit mode the updated
		/// csvConfig is removed and then added again. Both SaveCSVConfigToObject calls write the
		/// same values into the same object.
		/// </summary>
		private void page4End_CloseFromNext(object sender, PageEventArgs e)
		{
			if (edit)
			{
				FibuSyncConfiguration.Instance.CSVConfigPool.RemoveCSVConfig(SaveCSVConfigToObject(csvConfig));
			}
			FibuSyncConfiguration.Instance.CSVConfigPool.AddCSVConfig(SaveCSVConfigToObject(csvConfig));
		}

		/// <summary>
		/// Overwrites the given config from the controls and rebuilds its DataFieldPool from the
		/// table rows in table order. Each field keeps the Guid from column 5, so booking rules
		/// that point to existing fields still find them.
		/// </summary>
		private CSVConfig SaveCSVConfigToObject(CSVConfig csvConfig)
		{
			csvConfig.ImportName = textBoxImportName.Text.Trim();
			csvConfig.FieldSeperator = GetFieldSeperator();
			csvConfig.StartRow = Convert.ToInt32(textBoxStartRow.Text);
			csvConfig.StringChar = textBoxStringChar.Text.ToCharArray(0, 1)[0];
			csvConfig.CultureInfo = ((CultureInfo)comboBoxCulture.SelectedValue).LCID;
			csvConfig.EncodingCodePage = ((EncodingInfo)comboBoxEncoding.SelectedValue).CodePage;
			csvConfig.DataFieldPool.Clear();
			foreach (DataRow dataRow in csvColumns.Rows)
			{
				DataField dataField = new DataField(DataTypeHelper.Instance.GetDataTypeInstance((Guid)dataRow[4]), (Guid)dataRow[5]);
				dataField.Id = Convert.ToInt32(dataRow[0]);
				dataField.Alias = dataRow[1].ToString();
				dataField.Pattern = dataRow[3].ToString();
				csvConfig.DataFieldPool.AddDataField(dataField);
			}
			return csvConfig;
		}

		/// <summary>
		/// True as soon as any booking rule belongs to this configuration's Guid.
		/// </summary>
		private bool ConfigHasRules()
		{
			foreach (CSVBookingRule csvbookingRule in FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules)
			{
				if (csvbookingRule.CsvConfigGuid.Equals(csvConfig.Guid))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Tests by trying Convert.ToInt32 and treating any exception as false. For example, "12"
		/// is true, while "1.5" and "99999999999" (overflow) are false.
		/// </summary>
		private bool IsNumeric(string value)
		{
			try
			{
				Convert.ToInt32(value);
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Matches only ASCII letters. Because the pattern uses *, an empty string also matches.
		/// </summary>
		private bool IsAlpha(string value)
		{
			return Regex.Match(value, "^[a-zA-Z]*$").Success;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order of the columns in csvColumns set here is the positional layout used by every
		/// row[index] access in this form. The pages are added in the order start, settings,
		/// columns, end, which the edit constructor depends on. textBoxColumn_TextChanged is wired
		/// to the column, alias and pattern boxes.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CSVConfigForm));
			GridEXLayout gridEXLayout = new GridEXLayout();
			dataSet = new DataSet();
			csvColumns = new DataTable();
			id = new DataColumn();
			alias = new DataColumn();
			dataType = new DataColumn();
			template = new DataColumn();
			dataTypeGuid = new DataColumn();
			dataFieldGuid = new DataColumn();
			letter = new DataColumn();
			toolTip = new ToolTip(components);
			buttonCancel = new AppButton();
			buttonAdd = new AppButton();
			gridEXContextMenuStrip = new ContextMenuStrip(components);
			editToolStripMenuItem = new AppMenuItem();
			deleteToolStripMenuItem = new AppMenuItem();
			defineAmountFieldToolStripMenuItem = new AppMenuItem();
			defineBookingDateFieldToolStripMenuItem = new AppMenuItem();
			wizardCSVConfig = new Wizard();
			page3Column = new WizardPage();
			pictureBoxPatternHelp = new PictureBox();
			panelHeaderPage3 = new AppPanel();
			labelDescriptionPage3 = new Label();
			labelTitlePage3 = new Label();
			comboBoxDataType = new Janus.Windows.EditControls.UIComboBox();
			textBoxPattern = new TextBox();
			textBoxAlias = new TextBox();
			textBoxColumn = new TextBox();
			gridEXColumn = new Janus.Windows.GridEX.GridEX();
			page2Setting = new WizardPage();
			checkBoxEnableAdvancedSettings = new CheckBox();
			panelHeaderPage2 = new AppPanel();
			labelDescriptionPage2 = new Label();
			labelTitlePage2 = new Label();
			groupBoxAdvancedSettings = new GroupBox();
			textBoxStartRow = new TextBox();
			labelStartRow = new Label();
			comboBoxEncoding = new Janus.Windows.EditControls.UIComboBox();
			comboBoxCulture = new Janus.Windows.EditControls.UIComboBox();
			labelCulture = new Label();
			radioOther = new RadioButton();
			radioSpace = new RadioButton();
			radioComma = new RadioButton();
			radioSemicolon = new RadioButton();
			radioTabstopp = new RadioButton();
			labelFieldSeperator = new Label();
			textBoxOther = new TextBox();
			labelEncoding = new Label();
			textBoxStringChar = new TextBox();
			labelStringChar = new Label();
			textBoxImportName = new TextBox();
			label2 = new Label();
			page1Start = new WizardPage();
			infoPage1 = new InfoPage();
			lblPageTitle = new Label();
			lblDescription = new Label();
			page4End = new WizardPage();
			panelHeaderPage4 = new AppPanel();
			labelDescriptionPage4 = new Label();
			labelTitlePage4 = new Label();
			htmlOverview = new HTMLBoxControl();
			((ISupportInitialize)dataSet).BeginInit();
			((ISupportInitialize)csvColumns).BeginInit();
			gridEXContextMenuStrip.SuspendLayout();
			wizardCSVConfig.SuspendLayout();
			page3Column.SuspendLayout();
			((ISupportInitialize)pictureBoxPatternHelp).BeginInit();
			panelHeaderPage3.SuspendLayout();
			((ISupportInitialize)gridEXColumn).BeginInit();
			page2Setting.SuspendLayout();
			panelHeaderPage2.SuspendLayout();
			groupBoxAdvancedSettings.SuspendLayout();
			page1Start.SuspendLayout();
			infoPage1.SuspendLayout();
			page4End.SuspendLayout();
			panelHeaderPage4.SuspendLayout();
			SuspendLayout();
			dataSet.DataSetName = "NewDataSet";
			dataSet.Tables.AddRange(new DataTable[]
			{
				csvColumns
			});
			csvColumns.Columns.AddRange(new DataColumn[]
			{
				id,
				alias,
				dataType,
				template,
				dataTypeGuid,
				dataFieldGuid,
				letter
			});
			csvColumns.TableName = "CSVColumns";
			id.Caption = "Id";
			id.ColumnName = "Id";
			id.DataType = typeof(int);
			alias.Caption = "Alias";
			alias.ColumnName = "Alias";
			alias.DefaultValue = "\"\"";
			dataType.Caption = "Datentyp";
			dataType.ColumnName = "Datentyp";
			dataType.DefaultValue = "\"\"";
			template.ColumnName = "Muster";
			template.DefaultValue = "\"\"";
			dataTypeGuid.ColumnName = "DataTypeGuid";
			dataTypeGuid.DataType = typeof(Guid);
			dataFieldGuid.ColumnName = "DataFieldGuid";
			dataFieldGuid.DataType = typeof(Guid);
			letter.AllowDBNull = false;
			letter.ColumnName = "Letter";
			letter.DefaultValue = "";
			componentResourceManager.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.FlatAppearance.BorderColor = Color.FromArgb(244, 155, 0);
			buttonCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(253, 235, 205);
			buttonCancel.Image = Resources.undo_16;
			buttonCancel.Name = "buttonCancel";
			toolTip.SetToolTip(buttonCancel, componentResourceManager.GetString("buttonCancel.ToolTip"));
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += buttonCancel_Click;
			componentResourceManager.ApplyResources(buttonAdd, "buttonAdd");
			buttonAdd.FlatAppearance.BorderColor = Color.FromArgb(244, 155, 0);
			buttonAdd.FlatAppearance.MouseOverBackColor = Color.FromArgb(253, 235, 205);
			buttonAdd.Image = Resources.add2;
			buttonAdd.Name = "buttonAdd";
			toolTip.SetToolTip(buttonAdd, componentResourceManager.GetString("buttonAdd.ToolTip"));
			buttonAdd.UseVisualStyleBackColor = true;
			buttonAdd.Click += buttonAdd_Click;
			componentResourceManager.ApplyResources(gridEXContextMenuStrip, "gridEXContextMenuStrip");
			gridEXContextMenuStrip.Items.AddRange(new ToolStripItem[]
			{
				editToolStripMenuItem,
				deleteToolStripMenuItem,
				defineAmountFieldToolStripMenuItem,
				defineBookingDateFieldToolStripMenuItem
			});
			gridEXContextMenuStrip.Name = "gridEXContextMenuStrip";
			toolTip.SetToolTip(gridEXContextMenuStrip, componentResourceManager.GetString("gridEXContextMenuStrip.ToolTip"));
			gridEXContextMenuStrip.Opening += gridEXContextMenuStrip_Opening;
			componentResourceManager.ApplyResources(editToolStripMenuItem, "editToolStripMenuItem");
			editToolStripMenuItem.Image = Resources.edit_16;
			editToolStripMenuItem.Name = "editToolStripMenuItem";
			editToolStripMenuItem.Click += editToolStripMenuItem_Click;
			componentResourceManager.ApplyResources(deleteToolStripMenuItem, "deleteToolStripMenuItem");
			deleteToolStripMenuItem.Image = Resources.delete2;
			deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;
			componentResourceManager.ApplyResources(defineAmountFieldToolStripMenuItem, "defineAmountFieldToolStripMenuItem");
			defineAmountFieldToolStripMenuItem.Name = "defineAmountFieldToolStripMenuItem";
			defineAmountFieldToolStripMenuItem.Click += defineAmountFieldToolStripMenuItem_Click;
			componentResourceManager.ApplyResources(defineBookingDateFieldToolStripMenuItem, "defineBookingDateFieldToolStripMenuItem");
			defineBookingDateFieldToolStripMenuItem.Name = "defineBookingDateFieldToolStripMenuItem";
			defineBookingDateFieldToolStripMenuItem.Click += defineBookingDateFieldToolStripMenuItem_Click;
			componentResourceManager.ApplyResources(wizardCSVConfig, "wizardCSVConfig");
			wizardCSVConfig.BackColor = Color.White;
			wizardCSVConfig.BackgroundImage = Resources.BackgroundImage3;
			wizardCSVConfig.Controls.Add(page3Column);
			wizardCSVConfig.Controls.Add(page4End);
			wizardCSVConfig.Controls.Add(page2Setting);
			wizardCSVConfig.Controls.Add(page1Start);
			wizardCSVConfig.Name = "wizardCSVConfig";
			wizardCSVConfig.Pages.AddRange(new WizardPage[]
			{
				page1Start,
				page2Setting,
				page3Column,
				page4End
			});
			toolTip.SetToolTip(wizardCSVConfig, componentResourceManager.GetString("wizardCSVConfig.ToolTip"));
			componentResourceManager.ApplyResources(page3Column, "page3Column");
			page3Column.BackColor = Color.Transparent;
			page3Column.Controls.Add(buttonCancel);
			page3Column.Controls.Add(pictureBoxPatternHelp);
			page3Column.Controls.Add(panelHeaderPage3);
			page3Column.Controls.Add(comboBoxDataType);
			page3Column.Controls.Add(textBoxPattern);
			page3Column.Controls.Add(textBoxAlias);
			page3Column.Controls.Add(textBoxColumn);
			page3Column.Controls.Add(gridEXColumn);
			page3Column.Controls.Add(buttonAdd);
			page3Column.IsFinishPage = false;
			page3Column.Name = "page3Column";
			toolTip.SetToolTip(page3Column, componentResourceManager.GetString("page3Column.ToolTip"));
			page3Column.ShowFromBack += page3Column_ShowFromBack;
			page3Column.ShowFromNext += page3Column_ShowFromNext;
			componentResourceManager.ApplyResources(pictureBoxPatternHelp, "pictureBoxPatternHelp");
			pictureBoxPatternHelp.BackColor = Color.White;
			pictureBoxPatternHelp.Image = Resources.help;
			pictureBoxPatternHelp.Name = "pictureBoxPatternHelp";
			pictureBoxPatternHelp.TabStop = false;
			toolTip.SetToolTip(pictureBoxPatternHelp, componentResourceManager.GetString("pictureBoxPatternHelp.ToolTip"));
			pictureBoxPatternHelp.Click += pictureBoxPatternHelp_Click;
			componentResourceManager.ApplyResources(panelHeaderPage3, "panelHeaderPage3");
			panelHeaderPage3.BackColor = Color.FromArgb(244, 155, 0);
			panelHeaderPage3.Controls.Add(labelDescriptionPage3);
			panelHeaderPage3.Controls.Add(labelTitlePage3);
			panelHeaderPage3.ForeColor = Color.White;
			panelHeaderPage3.Name = "panelHeaderPage3";
			toolTip.SetToolTip(panelHeaderPage3, componentResourceManager.GetString("panelHeaderPage3.ToolTip"));
			componentResourceManager.ApplyResources(labelDescriptionPage3, "labelDescriptionPage3");
			labelDescriptionPage3.MaximumSize = new Size(600, 0);
			labelDescriptionPage3.Name = "labelDescriptionPage3";
			toolTip.SetToolTip(labelDescriptionPage3, componentResourceManager.GetString("labelDescriptionPage3.ToolTip"));
			componentResourceManager.ApplyResources(labelTitlePage3, "labelTitlePage3");
			labelTitlePage3.Name = "labelTitlePage3";
			toolTip.SetToolTip(labelTitlePage3, componentResourceManager.GetString("labelTitlePage3.ToolTip"));
			componentResourceManager.ApplyResources(comboBoxDataType, "comboBoxDataType");
			comboBoxDataType.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			comboBoxDataType.Name = "comboBoxDataType";
			toolTip.SetToolTip(comboBoxDataType, componentResourceManager.GetString("comboBoxDataType.ToolTip"));
			comboBoxDataType.SelectedIndexChanged += comboBoxDataType_SelectedIndexChanged;
			componentResourceManager.ApplyResources(textBoxPattern, "textBoxPattern");
			textBoxPattern.Name = "textBoxPattern";
			toolTip.SetToolTip(textBoxPattern, componentResourceManager.GetString("textBoxPattern.ToolTip"));
			textBoxPattern.TextChanged += textBoxColumn_TextChanged;
			textBoxPattern.Enter += formNewColumn_Enter;
			textBoxPattern.Leave += formNewColumn_Leave;
			textBoxPattern.MouseEnter += textBoxPattern_MouseEnter;
			textBoxPattern.MouseLeave += textBoxPattern_MouseLeave;
			componentResourceManager.ApplyResources(textBoxAlias, "textBoxAlias");
			textBoxAlias.Name = "textBoxAlias";
			toolTip.SetToolTip(textBoxAlias, componentResourceManager.GetString("textBoxAlias.ToolTip"));
			textBoxAlias.TextChanged += textBoxColumn_TextChanged;
			textBoxAlias.Enter += formNewColumn_Enter;
			textBoxAlias.Leave += formNewColumn_Leave;
			componentResourceManager.ApplyResources(textBoxColumn, "textBoxColumn");
			textBoxColumn.Name = "textBoxColumn";
			toolTip.SetToolTip(textBoxColumn, componentResourceManager.GetString("textBoxColumn.ToolTip"));
			textBoxColumn.TextChanged += textBoxColumn_TextChanged;
			textBoxColumn.Enter += formNewColumn_Enter;
			textBoxColumn.Leave += textBoxColumn_Leave;
			componentResourceManager.ApplyResources(gridEXColumn, "gridEXColumn");
			gridEXColumn.AllowColumnDrag = false;
			gridEXColumn.AllowEdit = InheritableBoolean.True;
			gridEXColumn.ColumnAutoResize = true;
			gridEXColumn.ContextMenuStrip = gridEXContextMenuStrip;
			gridEXColumn.DataMember = "CSVColumns";
			gridEXColumn.DataSource = dataSet;
			componentResourceManager.ApplyResources(gridEXLayout, "gridEXColumn_DesignTimeLayout");
			gridEXColumn.DesignTimeLayout = gridEXLayout;
			gridEXColumn.GroupByBoxVisible = false;
			gridEXColumn.Name = "gridEXColumn";
			toolTip.SetToolTip(gridEXColumn, componentResourceManager.GetString("gridEXColumn.ToolTip"));
			componentResourceManager.ApplyResources(page2Setting, "page2Setting");
			page2Setting.BackColor = Color.Transparent;
			page2Setting.Controls.Add(checkBoxEnableAdvancedSettings);
			page2Setting.Controls.Add(panelHeaderPage2);
			page2Setting.Controls.Add(groupBoxAdvancedSettings);
			page2Setting.Controls.Add(textBoxImportName);
			page2Setting.Controls.Add(label2);
			page2Setting.IsFinishPage = false;
			page2Setting.Name = "page2Setting";
			toolTip.SetToolTip(page2Setting, componentResourceManager.GetString("page2Setting.ToolTip"));
			page2Setting.ShowFromBack += page2Setting_ShowFromBack;
			page2Setting.ShowFromNext += page2Setting_ShowFromNext;
			componentResourceManager.ApplyResources(checkBoxEnableAdvancedSettings, "checkBoxEnableAdvancedSettings");
			checkBoxEnableAdvancedSettings.Name = "checkBoxEnableAdvancedSettings";
			toolTip.SetToolTip(checkBoxEnableAdvancedSettings, componentResourceManager.GetString("checkBoxEnableAdvancedSettings.ToolTip"));
			checkBoxEnableAdvancedSettings.UseVisualStyleBackColor = true;
			checkBoxEnableAdvancedSettings.CheckedChanged += checkBoxEnableAdvancedSettings_CheckedChanged;
			componentResourceManager.ApplyResources(panelHeaderPage2, "panelHeaderPage2");
			panelHeaderPage2.BackColor = Color.FromArgb(244, 155, 0);
			panelHeaderPage2.Controls.Add(labelDescriptionPage2);
			panelHeaderPage2.Controls.Add(labelTitlePage2);
			panelHeaderPage2.ForeColor = Color.White;
			panelHeaderPage2.Name = "panelHeaderPage2";
			toolTip.SetToolTip(panelHeaderPage2, componentResourceManager.GetString("panelHeaderPage2.ToolTip"));
			componentResourceManager.ApplyResources(labelDescriptionPage2, "labelDescriptionPage2");
			labelDescriptionPage2.Name = "labelDescriptionPage2";
			toolTip.SetToolTip(labelDescriptionPage2, componentResourceManager.GetString("labelDescriptionPage2.ToolTip"));
			componentResourceManager.ApplyResources(labelTitlePage2, "labelTitlePage2");
			labelTitlePage2.Name = "labelTitlePage2";
			toolTip.SetToolTip(labelTitlePage2, componentResourceManager.GetString("labelTitlePage2.ToolTip"));
			componentResourceManager.ApplyResources(groupBoxAdvancedSettings, "groupBoxAdvancedSettings");
			groupBoxAdvancedSettings.Controls.Add(textBoxStartRow);
			groupBoxAdvancedSettings.Controls.Add(labelStartRow);
			groupBoxAdvancedSettings.Controls.Add(comboBoxEncoding);
			groupBoxAdvancedSettings.Controls.Add(comboBoxCulture);
			groupBoxAdvancedSettings.Controls.Add(labelCulture);
			groupBoxAdvancedSettings.Controls.Add(radioOther);
			groupBoxAdvancedSettings.Controls.Add(radioSpace);
			groupBoxAdvancedSettings.Controls.Add(radioComma);
			groupBoxAdvancedSettings.Controls.Add(radioSemicolon);
			groupBoxAdvancedSettings.Controls.Add(radioTabstopp);
			groupBoxAdvancedSettings.Controls.Add(labelFieldSeperator);
			groupBoxAdvancedSettings.Controls.Add(textBoxOther);
			groupBoxAdvancedSettings.Controls.Add(labelEncoding);
			groupBoxAdvancedSettings.Controls.Add(textBoxStringChar);
			groupBoxAdvancedSettings.Controls.Add(labelStringChar);
			groupBoxAdvancedSettings.Name = "groupBoxAdvancedSettings";
			groupBoxAdvancedSettings.TabStop = false;
			toolTip.SetToolTip(groupBoxAdvancedSettings, componentResourceManager.GetString("groupBoxAdvancedSettings.ToolTip"));
			componentResourceManager.ApplyResources(textBoxStartRow, "textBoxStartRow");
			textBoxStartRow.Name = "textBoxStartRow";
			toolTip.SetToolTip(textBoxStartRow, componentResourceManager.GetString("textBoxStartRow.ToolTip"));
			textBoxStartRow.TextChanged += textBoxStartRow_TextChanged;
			componentResourceManager.ApplyResources(labelStartRow, "labelStartRow");
			labelStartRow.Name = "labelStartRow";
			toolTip.SetToolTip(labelStartRow, componentResourceManager.GetString("labelStartRow.ToolTip"));
			componentResourceManager.ApplyResources(comboBoxEncoding, "comboBoxEncoding");
			comboBoxEncoding.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			comboBoxEncoding.Name = "comboBoxEncoding";
			comboBoxEncoding.Sorted = true;
			toolTip.SetToolTip(comboBoxEncoding, componentResourceManager.GetString("comboBoxEncoding.ToolTip"));
			comboBoxEncoding.SelectedIndexChanged += comboBoxEncoding_SelectedIndexChanged_1;
			componentResourceManager.ApplyResources(comboBoxCulture, "comboBoxCulture");
			comboBoxCulture.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			comboBoxCulture.Name = "comboBoxCulture";
			comboBoxCulture.Sorted = true;
			toolTip.SetToolTip(comboBoxCulture, componentResourceManager.GetString("comboBoxCulture.ToolTip"));
			comboBoxCulture.SelectedIndexChanged += comboBoxCulture_SelectedIndexChanged;
			componentResourceManager.ApplyResources(labelCulture, "labelCulture");
			labelCulture.Name = "labelCulture";
			toolTip.SetToolTip(labelCulture, componentResourceManager.GetString("labelCulture.ToolTip"));
			componentResourceManager.ApplyResources(radioOther, "radioOther");
			radioOther.Name = "radioOther";
			radioOther.TabStop = true;
			toolTip.SetToolTip(radioOther, componentResourceManager.GetString("radioOther.ToolTip"));
			radioOther.UseVisualStyleBackColor = true;
			radioOther.CheckedChanged += radioOther_CheckedChanged;
			componentResourceManager.ApplyResources(radioSpace, "radioSpace");
			radioSpace.Name = "radioSpace";
			radioSpace.TabStop = true;
			toolTip.SetToolTip(radioSpace, componentResourceManager.GetString("radioSpace.ToolTip"));
			radioSpace.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(radioComma, "radioComma");
			radioComma.Name = "radioComma";
			radioComma.TabStop = true;
			toolTip.SetToolTip(radioComma, componentResourceManager.GetString("radioComma.ToolTip"));
			radioComma.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(radioSemicolon, "radioSemicolon");
			radioSemicolon.Name = "radioSemicolon";
			toolTip.SetToolTip(radioSemicolon, componentResourceManager.GetString("radioSemicolon.ToolTip"));
			radioSemicolon.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(radioTabstopp, "radioTabstopp");
			radioTabstopp.Name = "radioTabstopp";
			toolTip.SetToolTip(radioTabstopp, componentResourceManager.GetString("radioTabstopp.ToolTip"));
			radioTabstopp.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(labelFieldSeperator, "labelFieldSeperator");
			labelFieldSeperator.Name = "labelFieldSeperator";
			toolTip.SetToolTip(labelFieldSeperator, componentResourceManager.GetString("labelFieldSeperator.ToolTip"));
			componentResourceManager.ApplyResources(textBoxOther, "textBoxOther");
			textBoxOther.Name = "textBoxOther";
			toolTip.SetToolTip(textBoxOther, componentResourceManager.GetString("textBoxOther.ToolTip"));
			textBoxOther.TextChanged += textBoxOther_TextChanged;
			componentResourceManager.ApplyResources(labelEncoding, "labelEncoding");
			labelEncoding.Name = "labelEncoding";
			toolTip.SetToolTip(labelEncoding, componentResourceManager.GetString("labelEncoding.ToolTip"));
			componentResourceManager.ApplyResources(textBoxStringChar, "textBoxStringChar");
			textBoxStringChar.Name = "textBoxStringChar";
			toolTip.SetToolTip(textBoxStringChar, componentResourceManager.GetString("textBoxStringChar.ToolTip"));
			textBoxStringChar.TextChanged += textBoxStringChar_TextChanged;
			componentResourceManager.ApplyResources(labelStringChar, "labelStringChar");
			labelStringChar.Name = "labelStringChar";
			toolTip.SetToolTip(labelStringChar, componentResourceManager.GetString("labelStringChar.ToolTip"));
			componentResourceManager.ApplyResources(textBoxImportName, "textBoxImportName");
			textBoxImportName.Name = "textBoxImportName";
			toolTip.SetToolTip(textBoxImportName, componentResourceManager.GetString("textBoxImportName.ToolTip"));
			textBoxImportName.TextChanged += textBoxName_TextChanged;
			componentResourceManager.ApplyResources(label2, "label2");
			label2.Name = "label2";
			toolTip.SetToolTip(label2, componentResourceManager.GetString("label2.ToolTip"));
			componentResourceManager.ApplyResources(page1Start, "page1Start");
			page1Start.Controls.Add(infoPage1);
			page1Start.IsFinishPage = false;
			page1Start.Name = "page1Start";
			toolTip.SetToolTip(page1Start, componentResourceManager.GetString("page1Start.ToolTip"));
			componentResourceManager.ApplyResources(infoPage1, "infoPage1");
			infoPage1.BackColor = Color.White;
			infoPage1.Controls.Add(lblPageTitle);
			infoPage1.Controls.Add(lblDescription);
			infoPage1.Image = Resources.WizardStartImage2;
			infoPage1.Name = "infoPage1";
			infoPage1.PageText = "";
			infoPage1.PageTitle = "";
			toolTip.SetToolTip(infoPage1, componentResourceManager.GetString("infoPage1.ToolTip"));
			componentResourceManager.ApplyResources(lblPageTitle, "lblPageTitle");
			lblPageTitle.FlatStyle = FlatStyle.System;
			lblPageTitle.Name = "lblPageTitle";
			toolTip.SetToolTip(lblPageTitle, componentResourceManager.GetString("lblPageTitle.ToolTip"));
			componentResourceManager.ApplyResources(lblDescription, "lblDescription");
			lblDescription.FlatStyle = FlatStyle.System;
			lblDescription.Name = "lblDescription";
			toolTip.SetToolTip(lblDescription, componentResourceManager.GetString("lblDescription.ToolTip"));
			componentResourceManager.ApplyResources(page4End, "page4End");
			page4End.BackColor = Color.Transparent;
			page4End.Controls.Add(panelHeaderPage4);
			page4End.Controls.Add(htmlOverview);
			page4End.IsFinishPage = false;
			page4End.Name = "page4End";
			toolTip.SetToolTip(page4End, componentResourceManager.GetString("page4End.ToolTip"));
			page4End.CloseFromNext += page4End_CloseFromNext;
			page4End.ShowFromNext += page4End_ShowFromNext;
			componentResourceManager.ApplyResources(panelHeaderPage4, "panelHeaderPage4");
			panelHeaderPage4.BackColor = Color.FromArgb(244, 155, 0);
			panelHeaderPage4.Controls.Add(labelDescriptionPage4);
			panelHeaderPage4.Controls.Add(labelTitlePage4);
			panelHeaderPage4.ForeColor = Color.White;
			panelHeaderPage4.Name = "panelHeaderPage4";
			toolTip.SetToolTip(panelHeaderPage4, componentResourceManager.GetString("panelHeaderPage4.ToolTip"));
			componentResourceManager.ApplyResources(labelDescriptionPage4, "labelDescriptionPage4");
			labelDescriptionPage4.Name = "labelDescriptionPage4";
			toolTip.SetToolTip(labelDescriptionPage4, componentResourceManager.GetString("labelDescriptionPage4.ToolTip"));
			componentResourceManager.ApplyResources(labelTitlePage4, "labelTitlePage4");
			labelTitlePage4.Name = "labelTitlePage4";
			toolTip.SetToolTip(labelTitlePage4, componentResourceManager.GetString("labelTitlePage4.ToolTip"));
			componentResourceManager.ApplyResources(htmlOverview, "htmlOverview");
			htmlOverview.Name = "htmlOverview";
			toolTip.SetToolTip(htmlOverview, componentResourceManager.GetString("htmlOverview.ToolTip"));
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			BackgroundImage = Resources.BackgroundImage1;
			Controls.Add(wizardCSVConfig);
			MaximizeBox = false;
			Name = "CSVConfigForm";
			ShowInTaskbar = false;
			toolTip.SetToolTip(this, componentResourceManager.GetString("$this.ToolTip"));
			((ISupportInitialize)dataSet).EndInit();
			((ISupportInitialize)csvColumns).EndInit();
			gridEXContextMenuStrip.ResumeLayout(false);
			wizardCSVConfig.ResumeLayout(false);
			page3Column.ResumeLayout(false);
			page3Column.PerformLayout();
			((ISupportInitialize)pictureBoxPatternHelp).EndInit();
			panelHeaderPage3.ResumeLayout(false);
			panelHeaderPage3.PerformLayout();
			((ISupportInitialize)gridEXColumn).EndInit();
			page2Setting.ResumeLayout(false);
			page2Setting.PerformLayout();
			panelHeaderPage2.ResumeLayout(false);
			panelHeaderPage2.PerformLayout();
			groupBoxAdvancedSettings.ResumeLayout(false);
			groupBoxAdvancedSettings.PerformLayout();
			page1Start.ResumeLayout(false);
			infoPage1.ResumeLayout(false);
			page4End.ResumeLayout(false);
			panelHeaderPage4.ResumeLayout(false);
			panelHeaderPage4.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// Used only by IsImportNameUnique. Saving goes through FibuSyncConfiguration.Instance.
		/// </summary>
		private CSVConfigPool csvConfigPool;

		/// <summary>
		/// The configuration being created or edited. It is written only when the wizard finishes,
		/// and LoadColumns and the rule checks read it.
		/// </summary>
		private CSVConfig csvConfig;

		/// <summary>
		/// True when an existing configuration is being changed. It hides the start page, skips the
		/// file-load label and removes the old entry on finish.
		/// </summary>
		private bool edit;

		/// <summary>
		/// True while an existing grid row is loaded into the entry fields. It changes both the
		/// uniqueness rules and what buttonAdd_Click does.
		/// </summary>
		private bool editField;

		/// <summary>
		/// The grid row being edited, or null outside edit mode. buttonAdd_Click writes into it by
		/// column position.
		/// </summary>
		private DataRowView editFieldDataRow;

		private IContainer components;

		private Wizard wizardCSVConfig;

		private WizardPage page1Start;

		private WizardPage page3Column;

		private WizardPage page2Setting;

		private InfoPage infoPage1;

		private WizardPage page4End;

		private TextBox textBoxOther;

		private Label labelFieldSeperator;

		private TextBox textBoxImportName;

		private Label label2;

		private TextBox textBoxStringChar;

		private Label labelStringChar;

		private Label labelEncoding;

		private GroupBox groupBoxAdvancedSettings;

		private CheckBox checkBoxEnableAdvancedSettings;

		private RadioButton radioOther;

		private RadioButton radioSpace;

		private RadioButton radioComma;

		private RadioButton radioSemicolon;

		private RadioButton radioTabstopp;

		private GridEX gridEXColumn;

		private DataSet dataSet;

		/// <summary>
		/// Bound to gridEXColumn through dataSet. It is the working copy of the fields until
		/// SaveCSVConfigToObject copies the rows back.
		/// </summary>
		private DataTable csvColumns;

		private DataColumn id;

		private DataColumn alias;

		private DataColumn dataType;

		private DataColumn template;

		private TextBox textBoxPattern;

		private TextBox textBoxAlias;

		private TextBox textBoxColumn;

		private AppButton buttonAdd;

		private Janus.Windows.EditControls.UIComboBox comboBoxDataType;

		private DataColumn dataTypeGuid;

		private DataColumn dataFieldGuid;

		private HTMLBoxControl htmlOverview;

		private Janus.Windows.EditControls.UIComboBox comboBoxCulture;

		private Label labelCulture;

		private Janus.Windows.EditControls.UIComboBox comboBoxEncoding;

		private PictureBox pictureBoxPatternHelp;

		private AppPanel panelHeaderPage2;

		private Label labelDescriptionPage2;

		private Label labelTitlePage2;

		private AppPanel panelHeaderPage3;

		private Label labelDescriptionPage3;

		private Label labelTitlePage3;

		private AppPanel panelHeaderPage4;

		private Label labelDescriptionPage4;

		private Label labelTitlePage4;

		private ToolTip toolTip;

		private TextBox textBoxStartRow;

		private Label labelStartRow;

		private ContextMenuStrip gridEXContextMenuStrip;

		private AppMenuItem editToolStripMenuItem;

		private AppMenuItem deleteToolStripMenuItem;

		private AppButton buttonCancel;

		private AppMenuItem defineAmountFieldToolStripMenuItem;

		private AppMenuItem defineBookingDateFieldToolStripMenuItem;

		private DataColumn letter;

		private Label lblPageTitle;

		private Label lblDescription;

		/// <summary>
		/// The colour that marks a text box as showing a placeholder instead of user input.
		/// </summary>
		private Color infoTextColor = Color.Gray;

		/// <summary>
		/// Placeholder texts, compared by value in the validation code, so user input equal to a
		/// placeholder is treated as empty.
		/// </summary>
		private string textBoxColumnInfoText = Resource.GetString("S548");

		private string textBoxAliasInfoText = Resource.GetString("S549");

		private string textBoxPatternInfoText = Resource.GetString("S552");
	}
}
