/*
 * Runs a three-step wizard that reads one row of a CSV file as column headers and turns each
 * column the user keeps into a DataField. On the file page, every change to the file name or the
 * row number calls ValidatePage2. That reads the chosen row into fields, shows a preview, and
 * enables Next only when that row gave at least one field. On entering the field page, fields
 * fills csvFieldsDataTable, which is bound to fieldGridEX, and the data-type drop-down is filled
 * from DataTypeHelper. Each cell edit re-runs ValidatePage3. Leaving that page with Next builds a
 * DataField for each row not ignored, and DataFields returns them to the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Gui.Wizard;
using System.Data;
using Janus.Windows.GridEX;
using System.Collections.Generic;
using System.Globalization;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.Export.CSV;

namespace FIBUGUI.GUI.Export.CSV
{
    public partial class CSVConfigLoadForm : Form
    {
        /// <summary>
        /// These starting values are always overwritten by the constructor.
        /// </summary>
        System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(1252);
        CultureInfo cultureInfo = CultureInfo.GetCultureInfo(2055);
        char fieldSeperator = ';';
        /// <summary>
        /// Holds the split cells of the most recently read header row. It is cleared at the start
        /// of every read, so it stays empty after a failed one.
        /// </summary>
        List<string> fields = new List<string>();
        List<DataField> dataFields = new List<DataField>();

        /// <summary>
        /// The code page and culture identifier go straight to Encoding.GetEncoding and
        /// CultureInfo.GetCultureInfo, which throw for unknown values.
        /// </summary>
        public CSVConfigLoadForm(int encodingCodePage, int cultureInfo, char fieldSeperator)
        {
            InitializeComponent();
            this.encoding = System.Text.Encoding.GetEncoding(encodingCodePage);
            this.cultureInfo = CultureInfo.GetCultureInfo(cultureInfo);
            this.fieldSeperator = fieldSeperator;
        }

        /// <summary>
        /// Re-checks the inputs on entry, so Next is disabled while the file or row box still holds
        /// invalid input.
        /// </summary>
        private void loadFileWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            ValidatePage2(sender, e);
        }

        /// <summary>
        /// Only the bare file name is shown, while LoadHeaderList reads the full path from
        /// openFileDialog.FileName. Setting the text fires TextChanged and so ValidatePage2, unless
        /// the same name is chosen again.
        /// </summary>
        private void chooseInputDataFileButton_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = FIBUExport.Configuration.Constants.CSV_FILTER;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                csvConfigFileTextBox.Text = System.IO.Path.GetFileName(openFileDialog.FileName);
            }
        }

        private void ValidatePage2(object sender, EventArgs e)
        {
            csvConfigLoadWizard.NextEnabled = ValidatePage2();
        }

        /// <summary>
        /// Each box is tinted MistyRose when invalid and reset to Window when valid. The header row
        /// is read only when both boxes pass. For example, a row of "0" or "abc" fails without
        /// reading the file, and a row of "3" reads the third line.
        /// </summary>
        private bool ValidatePage2()
        {
            bool valid = true;

            if (csvConfigFileTextBox.Text.Trim() == String.Empty)
            {
                valid = false;
                csvConfigFileTextBox.BackColor = System.Drawing.Color.MistyRose;
            }
            else
            {
                csvConfigFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            }

            // IsNumeric rejects empty text, since Convert.ToInt32 throws a FormatException for it.
            if (!IsNumeric(rowNumberHeaderTextBox.Text))
            {
                valid = false;
                rowNumberHeaderTextBox.BackColor = System.Drawing.Color.MistyRose;
            }
            else if (Convert.ToInt32(rowNumberHeaderTextBox.Text) < 1)
            {
                valid = false;
                rowNumberHeaderTextBox.BackColor = System.Drawing.Color.MistyRose;
            }
            else
            {
                rowNumberHeaderTextBox.BackColor = System.Drawing.SystemColors.Window;
            }

            if (csvConfigFileTextBox.Text.Trim() != String.Empty
                && IsNumeric(rowNumberHeaderTextBox.Text)
                && Convert.ToInt32(rowNumberHeaderTextBox.Text) > 0)
            {
                if (LoadHeaderList(openFileDialog.FileName, Convert.ToInt32(rowNumberHeaderTextBox.Text)))
                {
                    LoadPreview();
                }
                else
                {
                    valid = false;
                    csvHeadersLabel.Text = String.Empty;
                }
            }
            else
            {
                valid = false;
                csvHeadersLabel.Text = String.Empty;
            }

            return valid;
        }

        /// <summary>
        /// Lines are counted from 1, and reading stops at the requested row. A blank row, or a file
        /// with fewer lines than row, leaves fields empty and returns false. Split keeps empty
        /// entries, so "a;;b" gives three fields with the middle one empty. Only IOException is
        /// caught; it is shown in a message box.
        /// </summary>
        private bool LoadHeaderList(string csvFile, int row)
        {
            int i = 1;
            string line = String.Empty;
            fields.Clear();

            try
            {
                StreamReader sr = new StreamReader(csvFile, encoding);

                while ((line = sr.ReadLine()) != null)
                {
                    if (i == row)
                    {
                        if (line.Trim() != String.Empty) 
                        {
                            string[] csvFields = line.Split(fieldSeperator);
                            foreach (string csvField in csvFields)
                            {
                                fields.Add(csvField);
                            }
                        }
                        break;
                    }
                    i++;
                }

                sr.Close();

                if (fields.Count > 0)
                {
                    return true;
                }

                return false;

            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, FIBUExport.Resources.Resource.GetString("S364"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Puts the separator only between fields; for example, ["Date", "Amount"] becomes "Date  |
        /// Amount".
        /// </summary>
        private void LoadPreview()
        {
            int index = 1;
            System.Text.StringBuilder headerLine = new System.Text.StringBuilder();

            foreach (string headerField in fields)
            {
                headerLine.Append(headerField);

                if (index < fields.Count)
                {
                    headerLine.Append("  |  ");
                }

                index++;
            }

            csvHeadersLabel.Text = headerLine.ToString();
        }

        /// <summary>
        /// Called on each entry from the file page.
        /// </summary>
        private void editFieldsWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            LoadFieldGridEX();
            LoadDataTypeComboBox();
        }

        /// <summary>
        /// Each header becomes a row whose ColumnId is its 1-based position, so the unique ColumnId
        /// constraint holds. Rows.Clear drops earlier edits. An empty header starts as ignored, so
        /// it does not block validation.
        /// </summary>
        private void LoadFieldGridEX()
        {
            int i = 1;

            csvFieldsDataTable.Rows.Clear();
            foreach (string field in fields)
            {
                csvFieldsDataTable.Rows.Add(new object[]{
                    field == String.Empty? true : false,
                    i,
                    field == String.Empty? "": field,
                    ""
                });
                i++;
            }

            ValidatePage3();
        }

        /// <summary>
        /// Each strategy's Guid is stored beside its Name, and the drop-down is rebound to the
        /// refilled DataTypes table.
        /// </summary>
        private void LoadDataTypeComboBox()
        {
            dataTypeDataTable.Rows.Clear();
            foreach (FIBUExport.Configuration.DataType.DataTypeStrategy dataTypeStrategy in FIBUExport.Configuration.DataType.DataTypeHelper.Instance.GetDataTypes())
            {
                dataTypeDataTable.Rows.Add(new object[]{
                    dataTypeStrategy.Guid,
                    dataTypeStrategy.Name
                });
            }
            ((GridEXDropDown)fieldGridEX.DropDowns["dataTypeDropDown"]).SetDataBinding(dataSet, "DataTypes");
        }

        /// <summary>
        /// Stops at the first kept row with no alias or no data type and writes the message with
        /// the row's position and ColumnId. Ignored rows still advance i.
        /// </summary>
        private void ValidatePage3()
        {
            bool valid = true;
            int i = 1;

            foreach (GridEXRow gridEXRow in fieldGridEX.GetRows())
            {
                if (!Convert.ToBoolean(gridEXRow.Cells["Ignore"].Value))
                {
                    if (gridEXRow.Cells["Alias"].Text.Trim() == "")
                    {
                        valid = false;
                        // i counts every grid row, ignored ones included, so it matches the row's
                        // position in the grid.
                        errorLabel.Text = String.Format(FIBUExport.Resources.Resource.GetString("S626"), i.ToString(), gridEXRow.Cells["ColumnId"].Text.ToString());
                        break;
                    }

                    if (gridEXRow.Cells["DataType"].Text.Trim() == "")
                    {
                        valid = false;
                        errorLabel.Text = String.Format(FIBUExport.Resources.Resource.GetString("S627"), i.ToString(), gridEXRow.Cells["ColumnId"].Text.ToString());
                        break;
                    }

                }
                i++;
            }

            if (valid)
            {
                errorLabel.Text = "";
            }

            csvConfigLoadWizard.NextEnabled = valid;
        }

        private void fieldGridEX_CellEdited(object sender, ColumnActionEventArgs e)
        {
            ValidatePage3();
        }

        /// <summary>
        /// The DataType cell holds a Guid string from the drop-down, which ValidatePage3 ensured is
        /// non-empty for every kept row.
        /// </summary>
        private void editFieldsWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {

            foreach (DataRow row in csvFieldsDataTable.Rows)
            {
                if (!Convert.ToBoolean(row["Ignore"].ToString()))
                {
                    FIBUExport.Configuration.DataType.DataTypeStrategy dataType = FIBUExport.Configuration.DataType.DataTypeHelper.Instance.GetDataTypeInstance(new Guid(row["DataType"].ToString()));
                    DataField dataField = new DataField(dataType, Guid.NewGuid());
                    dataField.Id = Convert.ToInt32(row["ColumnId"]);
                    dataField.Alias = row["Alias"].ToString();
                    // The pattern is the data type's default for the culture passed to the
                    // constructor.
                    dataField.Pattern = dataType.GetDefaultPattern(cultureInfo);

                    dataFields.Add(dataField);
                }
            }

            this.DialogResult = DialogResult.OK;
        }

        public List<DataField> DataFields
        {
            get
            { 
                return this.dataFields;
            }
        }

        /// <summary>
        /// Accepts exactly the strings Convert.ToInt32 can parse. Overflowing values also return
        /// false because the exception is swallowed.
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
                return false;
            }
        }

    }
}
