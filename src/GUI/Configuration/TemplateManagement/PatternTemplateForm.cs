/*
 * Runs a wizard that creates or edits a pattern template, which is a named list of data fields.
 * Each field has an alias, a data type, a format pattern, a target property, a regular expression,
 * a culture and an optional placeholder. While the user edits, the fields live as rows of the
 * aliasColumns DataTable. Leaving the columns page copies them into ruleTemplatePreview, which the
 * test and overview pages read; leaving the overview page copies them into ruleTemplate and puts
 * it into the template pool. ValidateMainPage runs after nearly every edit and decides whether the
 * add button and the wizard's Next button are enabled. The test page runs the chosen fields'
 * regular expressions on a background thread and sends its grid, label and highlight updates back
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.TemplateFolder;
using FIBUExport.Resources;
using FIBUExport.Transformation.Import;

using FIBUGUI.CustomControls;
using FIBUGUI.GUI.Export;

namespace FIBUGUI.GUI.Configuration.TemplateManagement
{
    /// <summary>
    /// Wizard with start, columns, test and overview pages. In edit mode the start page is removed,
    /// so the wizard opens directly on the columns page.
    /// </summary>
    public class PatternTemplateForm : Form
    {
        /// <summary>
        /// Each delegate lets the method of the same shape re-invoke itself on the UI thread when
        /// the test thread calls it.
        /// </summary>
        private delegate void AddGridRow(object grid, object[] row);
        private delegate void AnalyseText(MatchCollection matches, Color color);
        private delegate void ControlStartStopCallBack(bool isStart);
        private delegate void UpdateTestResult(int[] regexValues, int[] capturedData);

        /// <summary>
        /// Template written on finish; in edit mode it also supplies the name, description and
        /// fields shown at start.
        /// </summary>
        private FIBUExport.Configuration.TemplateFolder.PatternTemplate ruleTemplate;
        /// <summary>
        /// Scratch copy filled from the grid when the columns page is left. The test and overview
        /// pages read only this copy, so ruleTemplate is not changed until finish.
        /// </summary>
        private FIBUExport.Configuration.TemplateFolder.PatternTemplate ruleTemplatePreview = new FIBUExport.Configuration.TemplateFolder.PatternTemplate();
        /// <summary>
        /// Pool from the configuration singleton, used for the name and placeholder uniqueness
        /// checks and for saving on finish.
        /// </summary>
        private TemplatePool templatePool;
        /// <summary>
        /// A single help window shared by the pattern help and the regex help. It is shown only
        /// when not already visible and is then brought to front.
        /// </summary>
        private BookingTextHelpForm bookingTextHelpForm = new BookingTextHelpForm(string.Empty);
        /// <summary>
        /// True when an existing template is edited. It skips the name-unused check, and on finish
        /// it makes the old pool entry be removed before the template is added again.
        /// </summary>
        private bool edit;
        /// <summary>
        /// True while a grid row is loaded into the field editor. editFieldDataRow holds that row,
        /// and buttonAdd then overwrites it instead of appending a new one.
        /// </summary>
        private bool editField;
        private DataRowView editFieldDataRow;
        /// <summary>
        /// The grey fore colour marks a box as showing its hint rather than user input; validation
        /// and the Enter handlers test for it with Equals.
        /// </summary>
        private Color infoTextColor = Color.Gray;
        private string textBoxAliasInfoText = Resource.GetString("S549");
        /// <summary>
        /// The placeholder hint is wrapped in square brackets, the same shape GetPlaceHolderFormat
        /// gives real placeholders, so it is compared against explicitly wherever placeholders are
        /// read.
        /// </summary>
        private string placeholderTextBoxInfoText = string.Format("[{0}]", Resource.GetString("S985"));
        private string comboBoxPatternInfoText = Resource.GetString("S552");
        private string textBoxRegExInfoText = Resource.GetString("S870");
        /// <summary>
        /// Fixed formats offered for the amount data type. Each is listed with defaultCulture as
        /// its item value, so GetCurrentCulture returns that culture for them.
        /// </summary>
        private readonly List<string> amountPatternList = new List<string>
        {
            "# ###.##",
            "#'###.##",
            "#,###.##",
            "# ###,##",
            "#'###,##",
            "#.###,##",
            "# ###;##",
            "# ###-##",
            "#,###/##",
            "# ###,",
            "#.###,",
            "#,###.",
            "#,###.###"
        };
        /// <summary>
        /// Holds the one file picked on the test page, in the array form the SWIFT import helper
        /// takes.
        /// </summary>
        private string[] dataFiles;
        /// <summary>
        /// Snapshot of the test input with newlines removed. It is taken on the UI thread before
        /// the test thread starts, and startTests matches against it instead of the rich text box.
        /// </summary>
        private string testInputText = String.Empty;
        /// <summary>
        /// The current test thread. The control button starts a new one only when none is alive;
        /// otherwise the button aborts it.
        /// </summary>
        private System.Threading.Thread testRunThread;
        /// <summary>
        /// Culture name used when no pattern item is selected, and used as the item value of fixed
        /// or added patterns.
        /// </summary>
        private const string defaultCulture = "de-CH";
        /// <summary>
        /// Index of the text data type in the data type combo, or -1 when there is none;
        /// SetDefaultFieldGUI resets the combo to it.
        /// </summary>
        private int dataTypedefaultIndex;

        /// <summary>
        /// In edit mode the columns page becomes the first page, so it is filled here directly
        /// instead of through its ShowFromNext handler.
        /// </summary>
        public PatternTemplateForm(FIBUExport.Configuration.TemplateFolder.PatternTemplate ruleTemplate, bool isEdit)
        {
            this.InitializeComponent();

            this.ruleTemplate = ruleTemplate;
            this.templatePool = FibuSyncConfiguration.Instance.TemplatePool;
            this.edit = isEdit;

            if (isEdit)
            {
                this.Text = Resource.GetString("S875");

                this.wizardPatternTemplate.Pages.Remove(this.pageStart);

                this.LoadMainPage();
            }
        }

        /// <summary>
        /// Hint texts are set before LoadColumns validates, so empty boxes already show grey hints
        /// and not a red error. The combos are filled before that same validation reads their
        /// selections.
        /// </summary>
        private void LoadMainPage()
        {
            this.LoadInfoText();
            this.LoadPropertyComboBox();
            this.LoadDataTypeComboBox();
            this.LoadColumns();
            this.LoadTextDetails();
            this.nameTextBox.Focus();
        }

        /// <summary>
        /// Rebuilds the page on every forward entry. The grid is reloaded from ruleTemplate, so
        /// rows added on an earlier visit and not yet finished are replaced by the template's saved
        /// fields.
        /// </summary>
        private void pageColumns_ShowFromNext(object sender, EventArgs e)
        {
            this.LoadMainPage();
        }

        /// <summary>
        /// Copies the name, description and grid rows into the preview template before the test
        /// page reads it.
        /// </summary>
        private void pageColumns_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            this.UpdateRuleTemplate(this.ruleTemplatePreview);
        }

        /// <summary>
        /// Only in edit mode; a new template starts with an empty name and description.
        /// </summary>
        private void LoadTextDetails()
        {
            if (this.edit)
            {
                this.nameTextBox.Text = this.ruleTemplate.Name;
                this.descTextBox.Text = this.ruleTemplate.Description;
            }
        }

        /// <summary>
        /// The values in each Add call must follow the DataTable column order: Id, Alias, data type
        /// name, Pattern, property display name, RegExValue, DataTypeGuid, property name, Culture,
        /// PlaceHolder. The rest of the form reads rows by these indexes 0 to 9.
        /// </summary>
        private void LoadColumns()
        {
            this.aliasColumns.Rows.Clear();
            foreach (PatternDataField field in this.ruleTemplate.DataFieldPool.DataFields)
            {
                this.aliasColumns.Rows.Add(field.Id, field.Alias, field.DataTypeStrategy.Name, field.Pattern,
                     field.PropertyInfo.DisplayName, field.RegExValue, field.DataTypeGuid, field.Property, field.Culture, field.PlaceHolder);
            }

            // Validates right away so the Next button reflects whether the loaded template already
            // has rows and a name.
            this.ValidateMainPage();
        }

        /// <summary>
        /// Puts the grey hint into every empty box. The regex box is tested without Trim, so
        /// whitespace-only input counts as content there.
        /// </summary>
        private void LoadInfoText()
        {
            if (this.textBoxAlias.Text.Trim().Length < 1)
            {
                this.textBoxAlias.ForeColor = this.infoTextColor;
                this.textBoxAlias.Text = this.textBoxAliasInfoText;
            }
            if (this.placeholderTextBox.Text.Trim().Length < 1)
            {
                this.placeholderTextBox.ForeColor = this.infoTextColor;
                this.placeholderTextBox.Text = this.placeholderTextBoxInfoText;
            }
            if (this.comboBoxPattern.Text.Trim().Length < 1)
            {
                this.comboBoxPattern.ForeColor = this.infoTextColor;
                this.comboBoxPattern.Text = this.comboBoxPatternInfoText;
            }
            if (this.textBoxRegExValue.Text.Length < 1)
            {
                this.textBoxRegExValue.ForeColor = this.infoTextColor;
                this.textBoxRegExValue.Text = this.textBoxRegExInfoText;
            }
        }

        /// <summary>
        /// Each item carries its strategy object as its value, and GetCurrentDataType reads that
        /// object back. If several text types exist, the last one becomes the default.
        /// </summary>
        private void LoadDataTypeComboBox()
        {
            this.comboBoxDataType.Items.Clear();
            this.dataTypedefaultIndex = -1;

            foreach (DataTypeStrategy dataType in DataTypeHelper.Instance.GetDataTypes())
            {
                this.comboBoxDataType.Items.Add(dataType.Name, dataType);
                if (dataType is DataTypeText)
                {
                    this.dataTypedefaultIndex = (this.comboBoxDataType.Items.Count - 1);
                }
            }

            this.comboBoxDataType.SelectedIndex = this.dataTypedefaultIndex;
        }

        /// <summary>
        /// Lists every SwiftUmsatz display property, with its property name as the item value. It
        /// preselects the entry named UnstructuredInfoMessage, or leaves the index at -1 when no
        /// entry matches.
        /// </summary>
        private void LoadPropertyComboBox()
        {
            int linepatternIndex = -1;

            this.comboBoxProperty.Items.Clear();

            foreach (DisplayPropertyInfo dPI in SwiftUmsatz.DisplayPropertyInfoArray)
            {
                this.comboBoxProperty.Items.Add(dPI.DisplayName, dPI.PropertyName);
                if (dPI.PropertyName.Equals("UnstructuredInfoMessage"))
                {
                    linepatternIndex = (this.comboBoxProperty.Items.Count - 1);
                }
            }

            this.comboBoxProperty.SelectedIndex = linepatternIndex;
        }

        /// <summary>
        /// Exact, case-sensitive comparison against the Alias column of every row. While a row is
        /// being edited, ValidateMainPage first lets that row's own alias through before calling
        /// this.
        /// </summary>
        private bool IsColumnAliasUnique(string alias)
        {
            foreach (DataRow row in this.aliasColumns.Rows)
            {
                if (row[1].ToString() == alias)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Casts the selected item's stored value back to the strategy added by
        /// LoadDataTypeComboBox, so a data type must be selected.
        /// </summary>
        private DataTypeStrategy GetCurrentDataType()
        {
            return (DataTypeStrategy)this.comboBoxDataType.SelectedItem.DataRow;
        }

        /// <summary>
        /// Computes two flags. dataValidated governs the add button for the field in the editor,
        /// and rulesValidated governs the wizard's Next button for the template as a whole. Invalid
        /// input turns its control MistyRose; hint text blocks adding without colouring anything.
        /// </summary>
        private void ValidateMainPage()
        {
            bool dataValidated = true;
            bool rulesValidated = true;

            // An empty alias is red. An alias still showing the hint blocks adding but stays
            // white. A typed alias must be unique, except that while editing a row it may equal
            // that row's own alias.
            if (this.textBoxAlias.Text.Trim().Length > 0)
            {
                if (!this.textBoxAlias.ForeColor.Equals(this.infoTextColor))
                {
                    if (this.editField)
                    {
                        if (this.textBoxAlias.Text.Trim() == this.editFieldDataRow.Row[1].ToString())
                        {
                            this.textBoxAlias.BackColor = SystemColors.Window;
                        }
                        else if (this.IsColumnAliasUnique(this.textBoxAlias.Text))
                        {
                            this.textBoxAlias.BackColor = SystemColors.Window;
                        }
                        else
                        {
                            dataValidated = false;
                            this.textBoxAlias.BackColor = Color.MistyRose;
                        }
                    }
                    else if (this.IsColumnAliasUnique(this.textBoxAlias.Text))
                    {
                        this.textBoxAlias.BackColor = SystemColors.Window;
                    }
                    else
                    {
                        dataValidated = false;
                        this.textBoxAlias.BackColor = Color.MistyRose;
                    }
                }
                else
                {
                    dataValidated = false;
                    this.textBoxAlias.BackColor = SystemColors.Window;
                }
            }
            else
            {
                dataValidated = false;
                this.textBoxAlias.BackColor = Color.MistyRose;
            }

            // Colours are reset first so that an earlier error colour clears when the input
            // becomes valid.
            this.comboBoxDataType.BackColor = SystemColors.Window;
            this.comboBoxPattern.BackColor = SystemColors.Window;

            if (this.comboBoxDataType.SelectedIndex >= 0)
            {
                DataTypeStrategy dataType = this.GetCurrentDataType();

                // Only types that request a pattern are checked. A date pattern must contain M, d
                // and y, must not have a run of exactly three y, and must not use MMM or ddd. For
                // example, dd.MM.yyyy passes, while dd.MM.yyy and dd.MMM.yyyy fail.
                if (dataType.PatternRequested)
                {
                    if (this.comboBoxPattern.Text.Trim().Length > 0)
                    {
                        string selectedPattern = this.comboBoxPattern.Text.Trim();
                        // The pattern hint counts as no pattern but is not coloured.
                        if (selectedPattern == this.comboBoxPatternInfoText)
                        {
                            dataValidated = false;
                        }
                        else if (dataType is DataTypeDate)
                        {
                            bool correct = true;

                            if (!selectedPattern.Contains("M") || !selectedPattern.Contains("d") || !(selectedPattern.Contains("y")))
                            {
                                correct = false;
                            }
                            else if (!selectedPattern.Contains("yyyy") && selectedPattern.Contains("yyy"))
                            {
                                correct = false;
                            }
                            else if (selectedPattern.Contains("MMM") || selectedPattern.Contains("ddd"))
                            {
                                correct = false;
                            }

                            if (!correct)
                            {
                                dataValidated = false;
                                this.comboBoxPattern.BackColor = Color.MistyRose;
                            }
                        }
                    }
                    else
                    {
                        dataValidated = false;
                        this.comboBoxPattern.BackColor = Color.MistyRose;
                    }
                }
            }
            else
            {
                dataValidated = false;
                this.comboBoxDataType.BackColor = Color.MistyRose;
            }

            this.comboBoxProperty.BackColor = SystemColors.Window;

            // Index 0 is treated the same as -1, meaning no property is chosen.
            if (this.comboBoxProperty.SelectedIndex < 1)
            {
                dataValidated = false;
                this.comboBoxProperty.BackColor = Color.MistyRose;
            }

            this.textBoxRegExValue.BackColor = SystemColors.Window;

            // A regex box still showing its hint blocks adding. Typed text must be non-empty and
            // accepted by RegExHelper.IsValid.
            if (!this.textBoxRegExValue.ForeColor.Equals(this.infoTextColor))
            {
                if (this.textBoxRegExValue.Text.Length < 1)
                {
                    dataValidated = false;
                    this.textBoxRegExValue.BackColor = Color.MistyRose;
                }
                else if (!RegExHelper.IsValid(this.textBoxRegExValue.Text))
                {
                    dataValidated = false;
                    this.textBoxRegExValue.BackColor = Color.MistyRose;
                }
            }
            else
            {
                dataValidated = false;
            }

            // A template needs at least one field row before Next is enabled.
            if (this.aliasColumns.Rows.Count < 1)
            {
                rulesValidated = false;
            }

            this.nameTextBox.BackColor = SystemColors.Window;

            // A name is required. A new template's name must also be unused in the pool; in edit
            // mode this check is skipped, because finish removes the old entry before adding the
            // template again.
            if (this.nameTextBox.Text.Trim().Length < 1 || (!this.edit && !(this.templatePool.IsNameUnused(this.nameTextBox.Text.Trim()))))
            {
                rulesValidated = false;
                this.nameTextBox.BackColor = Color.MistyRose;
            }

            // An empty or hint placeholder is optional and not checked. A typed one must be unused
            // both in the grid and in the pool, and a clash blocks Next rather than the add
            // button.
            if (this.placeholderTextBox.Text.Trim().Length > 0 && this.placeholderTextBox.Text.Trim() != this.placeholderTextBoxInfoText)
            {
                if (this.IsPlaceHolderUnused(this.placeholderTextBox.Text.Trim()))
                {
                    this.placeholderTextBox.BackColor = SystemColors.Window;
                }
                else
                {
                    rulesValidated = false;
                    this.placeholderTextBox.BackColor = Color.MistyRose;
                }
            }

            // The two flags take effect only here, after all checks have run.
            this.buttonAdd.Enabled = dataValidated;
            this.wizardPatternTemplate.NextEnabled = rulesValidated;
        }

        /// <summary>
        /// Normalises the input the same way GetPlaceHolderFormat stores it, by stripping every
        /// non-word character and wrapping the rest in brackets; "my-tag 1" becomes [mytag1]. The
        /// pool check receives the edited field's Id, or Guid.Empty for a new field.
        /// </summary>
        private bool IsPlaceHolderUnused(string placeHolder)
        {
            Regex regex = new Regex(@"\W");
            placeHolder = String.Format("[{0}]",regex.Replace(placeHolder, ""));
            Guid editFielId = Guid.Empty;
            if (this.editField)
            {
                // LoadFieldDataSet puts the edited row's Id into this Tag.
                editFielId = (Guid)this.textBoxAlias.Tag;
            }

            if (this.IsPlaceHolderUnusedInGridEx(placeHolder) && FibuSyncConfiguration.Instance.TemplatePool.IsPlaceHolderUnused(placeHolder,editFielId))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Case-insensitive comparison with the PlaceHolder column of every row. While a row is
        /// being edited, the row with the same Id is skipped, so a field may keep its own
        /// placeholder.
        /// </summary>
        private bool IsPlaceHolderUnusedInGridEx(string placeHolder)
        {
            foreach (DataRow row in this.aliasColumns.Rows)
            {
                if (this.editField)
                {
                    if ((placeHolder.ToUpper() == row[9].ToString().ToUpper()) && ((Guid)this.editFieldDataRow.Row[0] != (Guid)row[0]))
                    {
                        return false;
                    }
                }
                else
                {
                    if (placeHolder.ToUpper() == row[9].ToString().ToUpper())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the field editor to hint texts and the default data type after an add or a
        /// cancel. The pattern list and text are emptied here.
        /// </summary>
        private void SetDefaultFieldGUI()
        {
            this.textBoxAlias.Text = this.textBoxAliasInfoText;
            this.textBoxAlias.ForeColor = this.infoTextColor;
            this.placeholderTextBox.ForeColor = this.infoTextColor;
            this.placeholderTextBox.Text = this.placeholderTextBoxInfoText;
            this.textBoxRegExValue.Text = this.textBoxRegExInfoText;
            this.textBoxRegExValue.ForeColor = this.infoTextColor;
            this.comboBoxDataType.SelectedIndex = this.dataTypedefaultIndex;
            this.comboBoxPattern.Items.Clear();
            this.comboBoxPattern.Text = string.Empty;
        }

        /// <summary>
        /// Replaces the template's field pool with one PatternDataField per grid row, reusing each
        /// row's Id. The display-text columns 2 and 4 are not copied; the field takes the data type
        /// guid from column 6 and the property name from column 7.
        /// </summary>
        private void UpdateRuleTemplate(PatternTemplate ruleTemplate)
        {
            ruleTemplate.Name = this.nameTextBox.Text.Trim();
            ruleTemplate.Description = this.descTextBox.Text;
            ruleTemplate.DataFieldPool.Clear();

            foreach (PatternDataField field in from DataRow row in this.aliasColumns.Rows select new PatternDataField((Guid)row[0], ruleTemplate) { DataTypeGuid = (Guid)row[6], Alias = row[1].ToString(), Pattern = row[3].ToString(), Property = row[7].ToString(), RegExValue = row[5].ToString(), Culture = row[8].ToString(), PlaceHolder = row[9].ToString() })
            {
                ruleTemplate.DataFieldPool.AddDataField(field);
            }
        }

        //--------------------------------------------------------------
        // buttonAdd_Click
        //--------------------------------------------------------------
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // In field edit mode the loaded row is overwritten in place and keeps its Id, then
            // edit mode ends. Otherwise a new row is appended with a fresh Guid.
            if (this.editField)
            {
                this.editFieldDataRow.Row[1] = this.textBoxAlias.Text.Trim();
                this.editFieldDataRow.Row[2] = this.comboBoxDataType.SelectedItem.Text;
                this.editFieldDataRow.Row[3] = this.comboBoxPattern.Text.Trim();
                this.editFieldDataRow.Row[4] = this.comboBoxProperty.SelectedItem.Text;
                this.editFieldDataRow.Row[5] = this.textBoxRegExValue.Text;
                this.editFieldDataRow.Row[6] = this.GetCurrentDataType().Guid;
                this.editFieldDataRow.Row[7] = this.comboBoxProperty.SelectedValue.ToString();
                this.editFieldDataRow.Row[8] = this.GetCurrentCulture().Name;
                this.editFieldDataRow.Row[9] = this.GetPlaceHolderFormat(this.placeholderTextBox.Text);
                this.CancelFieldEditMode();
            }
            else
            {
                this.aliasColumns.Rows.Add(Guid.NewGuid(), this.textBoxAlias.Text.Trim(), this.comboBoxDataType.SelectedItem.Text,
                    this.comboBoxPattern.Text.Trim(), this.comboBoxProperty.SelectedItem.Text, this.textBoxRegExValue.Text,
                    this.GetCurrentDataType().Guid, this.comboBoxProperty.SelectedItem.Value.ToString(), this.GetCurrentCulture().Name,
                    this.GetPlaceHolderFormat(this.placeholderTextBox.Text));
            }

            // After the reset the alias shows its hint again, so the revalidation disables the add
            // button until new input arrives.
            this.SetDefaultFieldGUI();
            this.textBoxAlias.Focus();
            this.ValidateMainPage();
        }

        /// <summary>
        /// Returns an empty string when only non-word characters were entered or the hint is still
        /// shown. Otherwise it returns the word characters in brackets; for example, "#ref 1" gives
        /// [ref1].
        /// </summary>
        private string GetPlaceHolderFormat(string placeHolder)
        {
            Regex regex = new Regex(@"\W");
            
            // Without the explicit hint comparison, the bracketed hint would survive the stripping
            // whenever it contains word characters.
            if (regex.Replace(placeHolder,"")==String.Empty || placeHolder==this.placeholderTextBoxInfoText)
            {
                return ""; 
            }

            return String.Format("[{0}]",regex.Replace(placeHolder, ""));
        }

        /// <summary>
        /// The culture comes from the selected pattern item's value: either the culture the pattern
        /// was listed for, or de-CH for fixed patterns. de-CH is also used when no item is
        /// selected.
        /// </summary>
        private CultureInfo GetCurrentCulture()
        {
            string defaultPattern = defaultCulture;

            if (this.comboBoxPattern.SelectedItem != null)
            {
                defaultPattern = this.comboBoxPattern.SelectedItem.Value.ToString();
            }

            return new CultureInfo(defaultPattern);
        }

        /// <summary>
        /// Asks RegExHelper for a regex that fits the current type, pattern and culture and shows
        /// it under the regex box. The copy icon later copies this label's text into the regex box.
        /// </summary>
        private string GetRegExExample()
        {
            string dataFormat = this.comboBoxPattern.Text.Trim();
            this.labelRegexExample.Text = RegExHelper.GetRegExPattern(this.GetCurrentDataType(), dataFormat, this.GetCurrentCulture());

            return this.labelRegexExample.Text;
        }

        /// <summary>
        /// Formats the current time with the typed pattern as a live preview for date types. A
        /// pattern that DateTime.ToString rejects shows a resource message instead.
        /// </summary>
        private string GetPatternExample()
        {
            try
            {
                this.labelExample.Text = DateTime.Now.ToString(this.comboBoxPattern.Text, this.GetCurrentCulture());
            }
            catch
            {
                this.labelExample.Text = Resource.GetString("S595");
            }

            return this.labelExample.Text;
        }

        //--------------------------------------------------------------
        // pictureBoxPatternHelp_Click
        //--------------------------------------------------------------
        private void pictureBoxPatternHelp_Click(object sender, EventArgs e)
        {
            // Shows the data type's HTML help in the shared window; for a type without help, the
            // icon hides itself.
            DataTypeStrategy dataType = this.GetCurrentDataType();

            if (dataType.HelpRequired)
            {
                this.bookingTextHelpForm.SetHTML(dataType.GetHelpHTML());

                if (!this.bookingTextHelpForm.Visible)
                {
                    this.bookingTextHelpForm.Show(this);
                }

                this.bookingTextHelpForm.BringToFront();
            }
            else
            {
                this.pictureBoxPatternHelp.Visible = false;
            }
        }

        //--------------------------------------------------------------
        // pictureBoxRegExHelp_Click
        //--------------------------------------------------------------
        private void pictureBoxRegExHelp_Click(object sender, EventArgs e)
        {
            this.bookingTextHelpForm.SetHTML(BookingTextHelpForm.HelpText.REGEX);

            if (!this.bookingTextHelpForm.Visible)
            {
                this.bookingTextHelpForm.Show(this);
            }

            this.bookingTextHelpForm.BringToFront();
        }

        //--------------------------------------------------------------
        // pageOverview_ShowFromNext
        //--------------------------------------------------------------
        private void pageOverview_ShowFromNext(object sender, System.EventArgs e)
        {
            // Renders the preview template, which was filled when the columns page was left.
            this.htmlOverview.showHTML(this.ruleTemplatePreview.GetHTMLOverview());
        }

        //--------------------------------------------------------------
        // textBoxColumn_TextChanged
        //--------------------------------------------------------------
        private void textBoxColumn_TextChanged(object sender, EventArgs e)
        {
            // Shared TextChanged handler for the alias, placeholder, pattern, regex and name
            // boxes.
            this.ValidateMainPage();

            // The date preview refreshes only for date types. The check compares the runtime type
            // name of the selected value.
            if (this.comboBoxDataType.SelectedIndex >= 0 && this.comboBoxDataType.SelectedValue.GetType().Name == typeof(DataTypeDate).Name)
            {
                this.GetPatternExample();
            }
        }

        //--------------------------------------------------------------
        // comboBoxDataType_SelectedIndexChanged
        //--------------------------------------------------------------
        private void comboBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the pattern list. Amount types get the fixed amount formats. Other types
            // get the default pattern of each specific culture, and a pattern the list already
            // contains is not added again. Numeric and text types then get extra generic patterns
            // at the end.
            DataTypeStrategy dataType = this.GetCurrentDataType();

            this.comboBoxPattern.Items.Clear();

            if (dataType is DataTypeAmount)
            {
                foreach (string pattern in this.amountPatternList)
                {
                    this.comboBoxPattern.Items.Add(pattern, defaultCulture);
                }
            }
            else
            {
                foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
                {
                    string pattern = dataType.GetDefaultPattern(culture);

                    if (!this.comboBoxPattern.Items.Contains(pattern))
                    {
                        this.comboBoxPattern.Items.Add(pattern, culture.Name);
                    }
                }
            }

            if (dataType is DataTypeNumeric)
            {
                this.comboBoxPattern.Items.Add("####", defaultCulture);
                this.comboBoxPattern.Items.Add(@"[0-9]{1,10}",defaultCulture);
            }

            if (dataType is DataTypeText)
            {
                this.comboBoxPattern.Items.Add(@"\w+", defaultCulture);
            }

            // Preselects the first pattern and drops the grey hint colour from the combo.
            this.comboBoxPattern.SelectedIndex = 0;
            this.comboBoxPattern.ForeColor = SystemColors.WindowText;

            if (this.comboBoxDataType.SelectedIndex >= 0)
            {
                // The help icon is shown only for types that provide help.
                this.pictureBoxPatternHelp.Visible = dataType.HelpRequired;
            }

            this.ValidateMainPage();
        }

        //--------------------------------------------------------------
        // comboBoxPattern_Enter
        //--------------------------------------------------------------
        private void comboBoxPattern_Enter(object sender, EventArgs e)
        {
            // Shared Enter handler for the pattern combo and the regex box. It shows the matching
            // example label and moves the field grid down by 20 pixels while making it 20 pixels
            // shorter, so the label fits.
            if (sender.Equals(this.comboBoxPattern) && this.comboBoxDataType.SelectedValue.GetType().Name == typeof(DataTypeDate).Name)
            {
                this.labelExample.Visible = true;
                this.GetPatternExample();
            }

            if (sender.Equals(this.textBoxRegExValue))
            {
                // Clears the regex hint first, so the box is ready for typing once the example is
                // shown.
                this.formNewColumn_Enter(sender, e);
                this.labelRegexExample.Visible = true;
                this.pictureBoxRegExCopy.Visible = true;
                this.pictureBoxRegExHelp.Visible = true;
                this.GetRegExExample();
            }

            // comboBoxPattern_Leave reverses this shift only while a label is still visible, so
            // each shift is paired with exactly one reset.
            if (this.labelExample.Visible || this.labelRegexExample.Visible)
            {
                int heightShrink = 20;
                Point pos = this.gridEXColumn.Location;
                pos.Y += heightShrink;
                this.gridEXColumn.Location = pos;
                this.gridEXColumn.Height -= heightShrink;
            }
        }

        //--------------------------------------------------------------
        // comboBoxPattern_Leave
        //--------------------------------------------------------------
        private void comboBoxPattern_Leave(object sender, EventArgs e)
        {
            // Moves the grid back up, restores its height and hides the example labels and icons
            // shown on Enter.
            int heightShrink = 20;
            Point pos = this.gridEXColumn.Location;

            if (this.labelExample.Visible || this.labelRegexExample.Visible)
            {
                pos.Y -= heightShrink;
                this.gridEXColumn.Location = pos;
                this.gridEXColumn.Height += heightShrink;

                this.labelExample.Visible = false;
                this.labelRegexExample.Visible = false;
                this.pictureBoxRegExCopy.Visible = false;
                this.pictureBoxRegExHelp.Visible = false;
            }
        }

        //--------------------------------------------------------------
        // comboBoxProperty_SelectedIndexChanged
        //--------------------------------------------------------------
        private void comboBoxProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ValidateMainPage();
        }

        //--------------------------------------------------------------
        // formNewColumn_Enter
        //--------------------------------------------------------------
        private void formNewColumn_Enter(object sender, EventArgs e)
        {
            // On first focus of a box that still shows its hint, empties the box and switches to
            // the normal text colour. The sender must be a TextBox.
            if (((TextBox)sender).ForeColor.Equals(this.infoTextColor))
            {
                ((TextBox)sender).Text = "";
                ((TextBox)sender).ForeColor = SystemColors.WindowText;
            }
        }

        //--------------------------------------------------------------
        // pictureBoxRegExCopy_Click
        //--------------------------------------------------------------
        private void pictureBoxRegExCopy_Click(object sender, EventArgs e)
        {
            // Copies the generated example regex into the regex box, which raises validation
            // through TextChanged.
            this.textBoxRegExValue.Text = this.labelRegexExample.Text;
        }

        //--------------------------------------------------------------
        // deleteToolStripMenuItem_Click
        //--------------------------------------------------------------
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only on a single selected row. A field whose Id the booking structure still
            // uses cannot be removed; otherwise removal needs a Yes.
            if (this.gridEXColumn.SelectedItems.Count == 1)
            {
                DataRow row = ((DataRowView)this.gridEXColumn.GetRow().DataRow).Row;

                if (FibuSyncConfiguration.Instance.SwiftBookingStructure.IsMappingIdInUse((Guid)row[0]))
                {
                    MessageBox.Show(this, Resource.GetString("S592"), Resource.GetString("S591"),
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    DialogResult result = MessageBox.Show(this,
                    String.Format(Resource.GetString("S078"), row["alias"]),
                    Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        this.aliasColumns.Rows.Remove(row);
                    }
                }

                this.ValidateMainPage();
            }
        }

        //--------------------------------------------------------------
        // finishButton_Click
        //--------------------------------------------------------------
        private void finishButton_Click(object sender, Gui.Wizard.PageEventArgs e)
        {
            // Wired to the overview page's CloseFromNext. It writes the grid into the real
            // template and adds it to the pool; in edit mode the template is first removed, so it
            // is replaced rather than added twice.
            this.UpdateRuleTemplate(this.ruleTemplate);

            if (this.edit)
            {
                this.templatePool.RemovePatternTemplate(this.ruleTemplate);
            }

            this.templatePool.AddPatternTemplate(this.ruleTemplate);
        }

        /// <summary>
        /// Greys out and disables the grid while one row is loaded into the editor, so the
        /// selection cannot change until add or cancel ends edit mode.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.gridEXColumn.SelectedItems.Count == 1)
            {
                this.gridEXColumn.Enabled = false;
                this.gridEXColumn.RowFormatStyle.BackColor = Color.FromArgb(238, 238, 238);
                this.gridEXColumn.BackColor = Color.FromArgb(238, 238, 238);
                this.LoadFieldDataSet(this.gridEXColumn.GetRow().DataRow as DataRowView);
            }
        }

        /// <summary>
        /// editField, the row and its Id in the Tag are set first, because the TextChanged
        /// validation raised by the assignments below already reads them. The Enter handler is
        /// called directly to clear hint colours. The data type is set before the pattern, because
        /// a data type change rebuilds the pattern list.
        /// </summary>
        private void LoadFieldDataSet(DataRowView selectedRow)
        {
            this.editField = true;
            this.editFieldDataRow = selectedRow;
            this.textBoxAlias.Tag = (Guid)selectedRow[0];
            this.formNewColumn_Enter(this.textBoxAlias, new EventArgs());
            this.formNewColumn_Enter(this.placeholderTextBox, new EventArgs());
            this.formNewColumn_Enter(this.textBoxRegExValue, new EventArgs());
            this.textBoxAlias.Text = selectedRow.Row[1].ToString();
            this.placeholderTextBox.Text = selectedRow.Row[9].ToString();
            this.comboBoxDataType.Text = selectedRow.Row[2].ToString();
            this.comboBoxPattern.Text = selectedRow.Row[3].ToString();
            this.comboBoxProperty.Text = selectedRow.Row[4].ToString();
            this.textBoxRegExValue.Text = selectedRow.Row[5].ToString();
           
            // A stored pattern that is not in the rebuilt list is added with de-CH as its value
            // and selected, so saving the row again stores de-CH as its culture.
            if (!this.comboBoxPattern.Items.Contains(this.comboBoxPattern.Text))
            {
                this.comboBoxPattern.Items.Add(this.comboBoxPattern.Text, defaultCulture);
                this.comboBoxPattern.SelectedIndex = this.comboBoxPattern.Items.Count - 1;
            }         

            // Enables cancel and changes the add button to a check icon to show that an existing
            // row is being edited.
            this.buttonCancel.Enabled = true;
            this.buttonAdd.Image = Properties.Resources.check2;
        }

        /// <summary>
        /// After a Yes, leaves edit mode and resets the editor; the grid row keeps its last saved
        /// values.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, Resource.GetString("S594"), Resource.GetString("S593"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                this.CancelFieldEditMode();
                this.SetDefaultFieldGUI();
            }
        }

        /// <summary>
        /// Undoes the grey, locked grid state and the button changes made when editing began.
        /// buttonAdd also calls this after writing an edited row back.
        /// </summary>
        private void CancelFieldEditMode()
        {
            this.editField = false;
            this.editFieldDataRow = null;

            this.gridEXColumn.Enabled = true;
            this.gridEXColumn.RowFormatStyle.BackColor = SystemColors.Window;      
            this.gridEXColumn.BackColor = SystemColors.Window;
            this.buttonCancel.Enabled = false;
            this.buttonAdd.Image = Properties.Resources.add2;
        }

        /// <summary>
        /// Refills the alias combos from the preview template each time the test page is entered.
        /// </summary>
        private void pageTest_ShowFromNext(object sender, EventArgs e)
        {
            this.loadTestComboBoxes();
        }

        /// <summary>
        /// Clears earlier highlighting by resetting font and colours over the whole text.
        /// </summary>
        private void resetText()
        {
            this.richTextBoxInput.SelectAll();
            this.richTextBoxInput.SelectionFont = new Font("Tahoma", 8, FontStyle.Regular);
            this.richTextBoxInput.SelectionColor = Color.Black;
            this.richTextBoxInput.SelectionBackColor = Color.White;
        }

        /// <summary>
        /// Highlights every match in the input box. Matches come from text with newlines removed,
        /// so a match may not appear verbatim in the box. The first loop then places a single
        /// newline at successive positions, starting before the first character; for "ab" it tries
        /// "\nab", "a\nb" and "ab\n" until one is found. Any exception is swallowed and stops
        /// highlighting for the remaining matches.
        /// </summary>
        private void analyseText(MatchCollection matches, Color color)
        {
            if (this.InvokeRequired)
            {
                AnalyseText del = new AnalyseText(this.analyseText);
                this.Invoke(del, new object[] { matches, color });
            }
            else
            {
                try
                {
                    Font boldFont = new Font("Tahoma", 8, FontStyle.Bold);

                    foreach (Match match in matches)
                    {
                        int startIndex = 0;
                        string remainingText = this.richTextBoxInput.Text;
                        string searchValue = match.Value;
                        int index = remainingText.IndexOf(match.Value);

                        while (index < 0)
                        {
                            int pos = searchValue.IndexOf('\n');
                            searchValue = searchValue.Replace("\n", String.Empty);
                            pos++;
                            searchValue = searchValue.Insert(pos, "\n");
                            index = remainingText.IndexOf(searchValue);
                        }

                        // The first occurrence is highlighted with the length of the form that was
                        // found. Later occurrences of the exact match value are highlighted too,
                        // with startIndex keeping the offset into the full text.
                        int length = searchValue.Length;

                        while (index >= 0 && length > 0)
                        {
                            this.richTextBoxInput.Select(startIndex + index, length);
                            this.richTextBoxInput.SelectionFont = boldFont;
                            this.richTextBoxInput.SelectionColor = Color.White;
                            this.richTextBoxInput.SelectionBackColor = color;
                            int nextIndex = index + length;
                            remainingText = remainingText.Substring(nextIndex);
                            startIndex += nextIndex;
                            index = remainingText.IndexOf(match.Value);
                            length = match.Value.Length;
                        }
                    }
                }
                catch (Exception)
                {
                    //Ignore Error
                }
            }
        }

        /// <summary>
        /// Fills up to three combos from the preview fields. The first is always filled, the second
        /// only with two or more fields, the third with three or more. Fields 1, 2 and 3 are
        /// preselected in order. rulesValidated requires at least one row, so index 0 exists.
        /// </summary>
        private void loadTestComboBoxes()
        {
            this.comboBoxTestAlias1.Items.Clear();
            this.comboBoxTestAlias2.Items.Clear();
            this.comboBoxTestAlias3.Items.Clear();
            this.comboBoxTestAlias2.Text = string.Empty;
            this.comboBoxTestAlias3.Text = string.Empty;

            int fieldCount = ruleTemplatePreview.DataFieldPool.DataFields.Count;

            foreach (PatternDataField field in this.ruleTemplatePreview.DataFieldPool.DataFields)
            {
                this.comboBoxTestAlias1.Items.Add(field.Alias, field);
                
                if (fieldCount > 1)
                {
                    this.comboBoxTestAlias2.Items.Add(field.Alias, field);
                }
                if (fieldCount > 2)
                {
                    this.comboBoxTestAlias3.Items.Add(field.Alias, field);
                }
            }

            this.comboBoxTestAlias1.SelectedIndex = 0;

            if (fieldCount > 1)
            {
                this.comboBoxTestAlias2.SelectedIndex = 1;
            }
            if (fieldCount > 2)
            {
                this.comboBoxTestAlias3.SelectedIndex = 2;
            }
        }

        //--------------------------------------------------------------
        // loadFileButton_Click
        //--------------------------------------------------------------
        private void loadFileButton_Click(object sender, EventArgs e)
        {
            // Reads the chosen file through the import helper's MT940 stream and shows its full
            // text as test input.
            this.openFileDialog1.Filter = Constants.SWIFT_FILTER;

            if (this.openFileDialog1.ShowDialog().Equals(DialogResult.OK))
            {
                this.dataFiles = new string[] { this.openFileDialog1.FileName };
                StreamReader sr = new StreamReader(ImportSWIFTData.getMT940StreamFromFiles(this.dataFiles).SWIFTStream);
                this.richTextBoxInput.Text = sr.ReadToEnd();
            }
        }

        /// <summary>
        /// While a test runs, the button becomes a stop button and the progress bar a marquee, and
        /// the combos and input box are locked; false restores the idle state.
        /// </summary>
        private void ControlStartStop(bool isStart)
        {
            if (this.InvokeRequired)
            {
                ControlStartStopCallBack del = new ControlStartStopCallBack(this.ControlStartStop);
                this.Invoke(del, new object[] { isStart });
            }
            else
            {
                if (isStart)
                {
                    this.controlButton.Text = Resource.GetString("S487");
                    this.controlButton.Image = Properties.Resources.media_stop_red_24;
                    this.progressBar.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    this.controlButton.Text = Resource.GetString("S279");
                    this.controlButton.Image = Properties.Resources.media_play_green;
                    this.progressBar.Style = ProgressBarStyle.Blocks;
                }

                this.comboBoxTestAlias1.Enabled = !isStart;
                this.comboBoxTestAlias2.Enabled = !isStart;
                this.comboBoxTestAlias3.Enabled = !isStart;
                this.richTextBoxInput.Enabled = !isStart;
            }
        }

        /// <summary>
        /// Converts one raw match into a typed value. It builds the data type's own regex for the
        /// field's pattern and culture and converts only when that regex matches exactly once in
        /// the value. Zero or several matches return null, which the caller counts as not captured.
        /// </summary>
        private object dataCapute(PatternDataField rule, string value)
        {
            object capturedData = null;
            CultureInfo culture = new CultureInfo(rule.Culture);
            string pattern = RegExHelper.GetRegExPattern(rule.DataTypeStrategy, rule.Pattern, culture);
            MatchCollection matchCollection = Regex.Matches(value, pattern);

            if (matchCollection.Count == 1)
            {
                capturedData = rule.DataTypeStrategy.Convert(matchCollection[0].Value, rule.Pattern, culture);
            }

            return capturedData;
        }

        /// <summary>
        /// Shows "converted / matched" for each tested field, with a check icon when the counts are
        /// equal and a delete icon otherwise; 5 matches with 4 converted shows 4 / 5 with delete.
        /// All three slots are reset first, so unused ones read 0 / 0.
        /// </summary>
        private void updateTestResult(int[] regexValues, int[] capturedData)
        {
            if (this.InvokeRequired)
            {
                UpdateTestResult del = new UpdateTestResult(this.updateTestResult);
                this.Invoke(del, new object[] { regexValues, capturedData });
            }
            else
            {
                this.labelTestResult1.Text = "0 / 0";
                this.labelTestResult2.Text = "0 / 0";
                this.labelTestResult3.Text = "0 / 0";
                this.pictureBoxTest1.Image = null;
                this.pictureBoxTest2.Image = null;
                this.pictureBoxTest3.Image = null;

                for (int i = 0; i < regexValues.Length; i++)
                {
                    int regexValue = regexValues[i];
                    int matchingData = capturedData[i];

                    string text = String.Format("{0} / {1}", matchingData.ToString(), regexValue.ToString());
                    Image image = ((regexValue.Equals(matchingData)) ? Properties.Resources.check2 : Properties.Resources.delete2);

                    switch (i)
                    {
                        case 0:
                            this.labelTestResult1.Text = text;
                            this.pictureBoxTest1.Image = image;
                            break;
                        case 1:
                            this.labelTestResult2.Text = text;
                            this.pictureBoxTest2.Image = image;
                            break;
                        case 2:
                            this.labelTestResult3.Text = text;
                            this.pictureBoxTest3.Image = image;
                            break;
                        default: break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the row to whichever test grid was passed in; any other object is ignored.
        /// </summary>
        private void addGridRow(object grid, object[] row)
        {
            if (this.InvokeRequired)
            {
                AddGridRow del = new AddGridRow(this.addGridRow);
                this.Invoke(del, new object[] { grid, row });
            }
            else
            {
                if (grid.Equals(this.gridEXTest1))
                {
                    this.gridEXTest1.AddItem(row);
                }
                else if (grid.Equals(this.gridEXTest2))
                {
                    this.gridEXTest2.AddItem(row);
                }
            }
        }

        /// <summary>
        /// Runs on the test thread. The first combo's field is always used, and the second and
        /// third are used only when they have a selected value, so the same field may be tested
        /// twice.
        /// </summary>
        private void startTests()
        {
            try
            {
                this.ControlStartStop(true);

                List<PatternDataField> rules = new List<PatternDataField>();
                rules.Add((PatternDataField)this.comboBoxTestAlias1.SelectedValue);

                if (this.comboBoxTestAlias2.SelectedValue != null)
                {
                    rules.Add((PatternDataField)this.comboBoxTestAlias2.SelectedValue);
                }
                if (this.comboBoxTestAlias3.SelectedValue != null)
                {
                    rules.Add((PatternDataField)this.comboBoxTestAlias3.SelectedValue);
                }

                List<MatchCollection> matchCollections = new List<MatchCollection>();

                int i = 0;
                int maxMatchCount = 0;

                object[] row = null;

                // Per tested field: how many regex matches were found, and how many of them
                // converted to a value.
                int[] regexValues = new int[rules.Count];
                int[] capturedData = new int[rules.Count];

                foreach (PatternDataField rule in rules)
                {
                    // Each field's RegExValue runs on the newline-free snapshot, not on the box
                    // text.
                    MatchCollection matches = Regex.Matches(this.testInputText, rule.RegExValue);

                    matchCollections.Add(matches);
                    maxMatchCount = Math.Max(maxMatchCount, matches.Count);
                    regexValues[i++] = matches.Count;
                }

                // One row per match index, up to the largest count. Columns 0 to 2 hold each
                // field's raw match and column 3 the 1-based row number. With counts 3 and 1 there
                // are three rows, and the second field is filled only in row 1.
                for (int matchCount = 0; matchCount < maxMatchCount; matchCount++)
                {
                    row = new object[] { string.Empty, string.Empty, string.Empty, (matchCount + 1).ToString() };

                    for (i = 0; i < matchCollections.Count; i++)
                    {
                        if (matchCollections[i].Count > matchCount)
                        {
                            row[i] = matchCollections[i][matchCount].Value;
                        }
                    }
                    this.addGridRow(this.gridEXTest1, row);
                }

                // The second grid has the same shape but holds converted values. Dates use the
                // short date format; a failed conversion leaves the cell empty and is not counted.
                for (int matchCount = 0; matchCount < maxMatchCount; matchCount++)
                {
                    row = new object[] { string.Empty, string.Empty, string.Empty, (matchCount + 1).ToString() };

                    for (i = 0; i < matchCollections.Count; i++)
                    {
                        if (matchCollections[i].Count > matchCount)
                        {
                            object result = this.dataCapute(rules[i], matchCollections[i][matchCount].Value);

                            if (result != null)
                            {
                                capturedData[i]++;

                                if (result is DateTime)
                                {
                                    result = ((DateTime)result).ToShortDateString();
                                }
                                row[i] = result.ToString();
                            }
                        }
                    }
                    this.addGridRow(this.gridEXTest2, row);
                }

                this.updateTestResult(regexValues, capturedData);

                // Highlighting uses the fore colour of each combo by position; the designer sets
                // the first two to red and blue.
                if (this.checkBoxTextAnalyse.Checked)
                {
                    this.analyseText(matchCollections[0], this.comboBoxTestAlias1.ForeColor);

                    if (matchCollections.Count > 1)
                    {
                        this.analyseText(matchCollections[1], this.comboBoxTestAlias2.ForeColor);
                    }
                    if (matchCollections.Count > 2)
                    {
                        this.analyseText(matchCollections[2], this.comboBoxTestAlias3.ForeColor);
                    }
                }
            }
            finally
            {
                // The finally block restores the idle controls even when the test throws or the
                // thread is aborted.
                this.ControlStartStop(false);
            }
        }

        /// <summary>
        /// Starts a test only when none is running. It clears old highlights and both grids, takes
        /// the newline-free snapshot, and starts a below-normal priority thread that carries over
        /// the current UI culture.
        /// </summary>
        private void controlButton_Click(object sender, EventArgs e)
        {
            if (this.testRunThread == null || !this.testRunThread.IsAlive)
            {
                this.resetText();
                this.testInputText = this.richTextBoxInput.Text;
                this.testInputText = this.testInputText.Replace("\n", string.Empty);
                this.gridEXTest1.ClearItems();
                this.gridEXTest2.ClearItems();
                this.testRunThread = new Thread(this.startTests);
                this.testRunThread.Priority = ThreadPriority.BelowNormal;
                this.testRunThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                this.testRunThread.Start();
            }
            else if (this.testRunThread != null && this.testRunThread.IsAlive)
            {
                // A second click while the test runs aborts it; the finally block in startTests
                // then restores the button.
                this.testRunThread.Abort();
            }
        }

        /// <summary>
        /// The test can be started only when there is input text.
        /// </summary>
        private void richTextBoxInput_TextChanged(object sender, EventArgs e)
        {
            if (this.richTextBoxInput.Text.Length > 0)
            {
                this.controlButton.Enabled = true;
            }
            else
            {
                this.controlButton.Enabled = false;
            }
        }

        /// <summary>
        /// Aborts any test thread when the form closes, so it does not outlive the form.
        /// </summary>
        private void PatternTemplateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.testRunThread != null)
            {
                this.testRunThread.Abort();
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Gui.Wizard.Wizard wizardPatternTemplate;
        private Gui.Wizard.WizardPage pageStart;
        private Gui.Wizard.WizardPage pageColumns;
        private Gui.Wizard.InfoPage infoPage1;
        private Gui.Wizard.WizardPage pageOverview;
        private DataSet dataSet;
        /// <summary>
        /// Backing table of the field grid. Its ten columns, in order, define the row indexes 0 to
        /// 9 used throughout the form.
        /// </summary>
        private System.Data.DataTable aliasColumns;
        private System.Data.DataColumn id;
        private System.Data.DataColumn alias;
        private System.Data.DataColumn dataType;
        private System.Data.DataColumn pattern;
        private System.Data.DataColumn dataTypeGuid;
        private HTMLBoxControl htmlOverview;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage3;
        private System.Windows.Forms.Label labelDescriptionPage3;
        private System.Windows.Forms.Label labelTitlePage3;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage4;
        private System.Windows.Forms.Label labelDescriptionPage4;
        private System.Windows.Forms.Label labelTitlePage4;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip gridEXContextMenuStrip;
        private FIBUGUI.CustomControls.AppMenuItem editToolStripMenuItem;
        private FIBUGUI.CustomControls.AppMenuItem deleteToolStripMenuItem;
        private System.Data.DataColumn regExValue;
        private System.Windows.Forms.Label lblPageTitle;
        private System.Windows.Forms.Label lblDescription;
        private System.Data.DataColumn property;
        private System.Windows.Forms.Label label3;
        private System.Data.DataColumn propertyName;
        private System.Windows.Forms.GroupBox columnGroupBox;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox descTextBox;
        private System.Windows.Forms.Label descLabel;
        private Janus.Windows.EditControls.UIComboBox comboBoxProperty;
        private System.Windows.Forms.TextBox textBoxRegExValue;
        private System.Windows.Forms.PictureBox pictureBoxPatternHelp;
        private Janus.Windows.EditControls.UIComboBox comboBoxDataType;
        private System.Windows.Forms.TextBox textBoxAlias;
        /// <summary>
        /// Bound to the AliasColumns table of dataSet, so adding or removing DataTable rows updates
        /// the grid directly.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridEXColumn;
        private System.Windows.Forms.Label labelExample;
        private FIBUGUI.CustomControls.AppButton buttonAdd;
        private System.Windows.Forms.Label labelRegexExample;
        private System.Windows.Forms.PictureBox pictureBoxRegExCopy;
        private System.Windows.Forms.PictureBox pictureBoxRegExHelp;
        private Janus.Windows.EditControls.UIComboBox comboBoxPattern;
        private System.Data.DataColumn culture;
        private FIBUGUI.CustomControls.AppButton buttonCancel;
        private Gui.Wizard.WizardPage pageTest;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox richTextBoxInput;
        private Janus.Windows.EditControls.UIComboBox comboBoxTestAlias1;
        private FIBUGUI.CustomControls.AppButton loadFileButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Janus.Windows.EditControls.UIComboBox comboBoxTestAlias3;
        private Janus.Windows.EditControls.UIComboBox comboBoxTestAlias2;
        private Janus.Windows.GridEX.GridEX gridEXTest1;
        private FIBUGUI.CustomControls.AppButton controlButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private Janus.Windows.GridEX.GridEX gridEXTest2;
        private System.Windows.Forms.CheckBox checkBoxTextAnalyse;
        private System.Windows.Forms.Label labelTestResult1;
        private System.Windows.Forms.Label labelTestResult2;
        private System.Windows.Forms.Label labelTestResult3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBoxTest1;
        private System.Windows.Forms.PictureBox pictureBoxTest3;
        private System.Windows.Forms.PictureBox pictureBoxTest2;
        private System.Windows.Forms.TextBox placeholderTextBox;
        private System.Data.DataColumn placeHolder;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the layout. It creates the ten-column field table in the index order the code
        /// relies on, orders the wizard pages as start, columns, test and overview, and wires the
        /// handlers. The overview page's CloseFromNext is what runs finishButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternTemplateForm));
            Janus.Windows.GridEX.GridEXLayout gridEXColumn_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXTest2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXTest1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.dataSet = new System.Data.DataSet();
            this.aliasColumns = new System.Data.DataTable();
            this.id = new System.Data.DataColumn();
            this.alias = new System.Data.DataColumn();
            this.dataType = new System.Data.DataColumn();
            this.pattern = new System.Data.DataColumn();
            this.property = new System.Data.DataColumn();
            this.regExValue = new System.Data.DataColumn();
            this.dataTypeGuid = new System.Data.DataColumn();
            this.propertyName = new System.Data.DataColumn();
            this.culture = new System.Data.DataColumn();
            this.placeHolder = new System.Data.DataColumn();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonAdd = new FIBUGUI.CustomControls.AppButton();
            this.pictureBoxRegExCopy = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new FIBUGUI.CustomControls.AppButton();
            this.gridEXContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.deleteToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.wizardPatternTemplate = new Gui.Wizard.Wizard();
            this.pageColumns = new Gui.Wizard.WizardPage();
            this.descTextBox = new System.Windows.Forms.TextBox();
            this.descLabel = new System.Windows.Forms.Label();
            this.columnGroupBox = new System.Windows.Forms.GroupBox();
            this.placeholderTextBox = new System.Windows.Forms.TextBox();
            this.comboBoxPattern = new Janus.Windows.EditControls.UIComboBox();
            this.comboBoxProperty = new Janus.Windows.EditControls.UIComboBox();
            this.textBoxRegExValue = new System.Windows.Forms.TextBox();
            this.pictureBoxPatternHelp = new System.Windows.Forms.PictureBox();
            this.comboBoxDataType = new Janus.Windows.EditControls.UIComboBox();
            this.textBoxAlias = new System.Windows.Forms.TextBox();
            this.gridEXColumn = new Janus.Windows.GridEX.GridEX();
            this.labelExample = new System.Windows.Forms.Label();
            this.labelRegexExample = new System.Windows.Forms.Label();
            this.pictureBoxRegExHelp = new System.Windows.Forms.PictureBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.panelHeaderPage3 = new FIBUGUI.CustomControls.AppPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.labelDescriptionPage3 = new System.Windows.Forms.Label();
            this.labelTitlePage3 = new System.Windows.Forms.Label();
            this.pageTest = new Gui.Wizard.WizardPage();
            this.pictureBoxTest3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxTest2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxTest1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelTestResult3 = new System.Windows.Forms.Label();
            this.labelTestResult2 = new System.Windows.Forms.Label();
            this.labelTestResult1 = new System.Windows.Forms.Label();
            this.checkBoxTextAnalyse = new System.Windows.Forms.CheckBox();
            this.gridEXTest2 = new Janus.Windows.GridEX.GridEX();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.controlButton = new FIBUGUI.CustomControls.AppButton();
            this.comboBoxTestAlias3 = new Janus.Windows.EditControls.UIComboBox();
            this.comboBoxTestAlias2 = new Janus.Windows.EditControls.UIComboBox();
            this.gridEXTest1 = new Janus.Windows.GridEX.GridEX();
            this.loadFileButton = new FIBUGUI.CustomControls.AppButton();
            this.comboBoxTestAlias1 = new Janus.Windows.EditControls.UIComboBox();
            this.richTextBoxInput = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pageOverview = new Gui.Wizard.WizardPage();
            this.panelHeaderPage4 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage4 = new System.Windows.Forms.Label();
            this.labelTitlePage4 = new System.Windows.Forms.Label();
            this.htmlOverview = new HTMLBoxControl();
            this.pageStart = new Gui.Wizard.WizardPage();
            this.infoPage1 = new Gui.Wizard.InfoPage();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aliasColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExCopy)).BeginInit();
            this.gridEXContextMenuStrip.SuspendLayout();
            this.wizardPatternTemplate.SuspendLayout();
            this.pageColumns.SuspendLayout();
            this.columnGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPatternHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExHelp)).BeginInit();
            this.panelHeaderPage3.SuspendLayout();
            this.pageTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTest3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTest2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTest1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXTest2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXTest1)).BeginInit();
            this.panel1.SuspendLayout();
            this.pageOverview.SuspendLayout();
            this.panelHeaderPage4.SuspendLayout();
            this.pageStart.SuspendLayout();
            this.infoPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.aliasColumns});
            // 
            // aliasColumns
            // 
            this.aliasColumns.Columns.AddRange(new System.Data.DataColumn[] {
            this.id,
            this.alias,
            this.dataType,
            this.pattern,
            this.property,
            this.regExValue,
            this.dataTypeGuid,
            this.propertyName,
            this.culture,
            this.placeHolder});
            this.aliasColumns.TableName = "AliasColumns";
            // 
            // id
            // 
            this.id.Caption = "Id";
            this.id.ColumnName = "Id";
            this.id.DataType = typeof(System.Guid);
            // 
            // alias
            // 
            this.alias.Caption = "Alias";
            this.alias.ColumnName = "Alias";
            this.alias.DefaultValue = "\"\"";
            // 
            // dataType
            // 
            this.dataType.Caption = "Data Type";
            this.dataType.ColumnName = "DataType";
            this.dataType.DefaultValue = "\"\"";
            // 
            // pattern
            // 
            this.pattern.ColumnName = "Pattern";
            this.pattern.DefaultValue = "\"\"";
            // 
            // property
            // 
            this.property.AllowDBNull = false;
            this.property.ColumnName = "Property";
            // 
            // regExValue
            // 
            this.regExValue.AllowDBNull = false;
            this.regExValue.Caption = "RegEx Value";
            this.regExValue.ColumnName = "RegExValue";
            this.regExValue.DefaultValue = "";
            // 
            // dataTypeGuid
            // 
            this.dataTypeGuid.ColumnName = "DataTypeGuid";
            this.dataTypeGuid.DataType = typeof(System.Guid);
            // 
            // propertyName
            // 
            this.propertyName.Caption = "Property Name";
            this.propertyName.ColumnName = "PropertyName";
            // 
            // culture
            // 
            this.culture.ColumnName = "Culture";
            // 
            // placeHolder
            // 
            this.placeHolder.ColumnName = "PlaceHolder";
            this.placeHolder.DefaultValue = "";
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Image = FIBUGUI.Properties.Resources.add2;
            this.buttonAdd.Name = "buttonAdd";
            this.toolTip.SetToolTip(this.buttonAdd, resources.GetString("buttonAdd.ToolTip"));
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // pictureBoxRegExCopy
            // 
            this.pictureBoxRegExCopy.BackColor = System.Drawing.Color.White;
            this.pictureBoxRegExCopy.Image = FIBUGUI.Properties.Resources.copy;
            resources.ApplyResources(this.pictureBoxRegExCopy, "pictureBoxRegExCopy");
            this.pictureBoxRegExCopy.Name = "pictureBoxRegExCopy";
            this.pictureBoxRegExCopy.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxRegExCopy, resources.GetString("pictureBoxRegExCopy.ToolTip"));
            this.pictureBoxRegExCopy.Click += new System.EventHandler(this.pictureBoxRegExCopy_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Image = FIBUGUI.Properties.Resources.undo_16;
            this.buttonCancel.Name = "buttonCancel";
            this.toolTip.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // gridEXContextMenuStrip
            // 
            this.gridEXContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.gridEXContextMenuStrip.Name = "gridEXContextMenuStrip";
            resources.ApplyResources(this.gridEXContextMenuStrip, "gridEXContextMenuStrip");
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Image = FIBUGUI.Properties.Resources.edit_16;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = FIBUGUI.Properties.Resources.delete2;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // wizardPatternTemplate
            // 
            this.wizardPatternTemplate.BackColor = System.Drawing.Color.White;
            this.wizardPatternTemplate.BackgroundImage = FIBUGUI.Properties.Resources.BackgroundImage3;
            resources.ApplyResources(this.wizardPatternTemplate, "wizardPatternTemplate");
            this.wizardPatternTemplate.Controls.Add(this.pageColumns);
            this.wizardPatternTemplate.Controls.Add(this.pageStart);
            this.wizardPatternTemplate.Controls.Add(this.pageOverview);
            this.wizardPatternTemplate.Controls.Add(this.pageTest);
            this.wizardPatternTemplate.Name = "wizardPatternTemplate";
            this.wizardPatternTemplate.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.pageStart,
            this.pageColumns,
            this.pageTest,
            this.pageOverview});
            // 
            // pageColumns
            // 
            this.pageColumns.BackColor = System.Drawing.Color.Transparent;
            this.pageColumns.Controls.Add(this.descTextBox);
            this.pageColumns.Controls.Add(this.descLabel);
            this.pageColumns.Controls.Add(this.columnGroupBox);
            this.pageColumns.Controls.Add(this.nameTextBox);
            this.pageColumns.Controls.Add(this.nameLabel);
            this.pageColumns.Controls.Add(this.panelHeaderPage3);
            resources.ApplyResources(this.pageColumns, "pageColumns");
            this.pageColumns.IsFinishPage = false;
            this.pageColumns.Name = "pageColumns";
            this.pageColumns.CloseFromNext += new Gui.Wizard.PageEventHandler(this.pageColumns_CloseFromNext);
            this.pageColumns.ShowFromNext += new System.EventHandler(this.pageColumns_ShowFromNext);
            // 
            // descTextBox
            // 
            resources.ApplyResources(this.descTextBox, "descTextBox");
            this.descTextBox.Name = "descTextBox";
            // 
            // descLabel
            // 
            resources.ApplyResources(this.descLabel, "descLabel");
            this.descLabel.Name = "descLabel";
            // 
            // columnGroupBox
            // 
            resources.ApplyResources(this.columnGroupBox, "columnGroupBox");
            this.columnGroupBox.Controls.Add(this.placeholderTextBox);
            this.columnGroupBox.Controls.Add(this.buttonCancel);
            this.columnGroupBox.Controls.Add(this.comboBoxPattern);
            this.columnGroupBox.Controls.Add(this.comboBoxProperty);
            this.columnGroupBox.Controls.Add(this.textBoxRegExValue);
            this.columnGroupBox.Controls.Add(this.pictureBoxPatternHelp);
            this.columnGroupBox.Controls.Add(this.comboBoxDataType);
            this.columnGroupBox.Controls.Add(this.textBoxAlias);
            this.columnGroupBox.Controls.Add(this.gridEXColumn);
            this.columnGroupBox.Controls.Add(this.labelExample);
            this.columnGroupBox.Controls.Add(this.buttonAdd);
            this.columnGroupBox.Controls.Add(this.labelRegexExample);
            this.columnGroupBox.Controls.Add(this.pictureBoxRegExCopy);
            this.columnGroupBox.Controls.Add(this.pictureBoxRegExHelp);
            this.columnGroupBox.Name = "columnGroupBox";
            this.columnGroupBox.TabStop = false;
            // 
            // placeholderTextBox
            // 
            resources.ApplyResources(this.placeholderTextBox, "placeholderTextBox");
            this.placeholderTextBox.Name = "placeholderTextBox";
            this.placeholderTextBox.TextChanged += new System.EventHandler(this.textBoxColumn_TextChanged);
            this.placeholderTextBox.Enter += new System.EventHandler(this.formNewColumn_Enter);
            // 
            // comboBoxPattern
            // 
            resources.ApplyResources(this.comboBoxPattern, "comboBoxPattern");
            this.comboBoxPattern.Name = "comboBoxPattern";
            this.comboBoxPattern.TextChanged += new System.EventHandler(this.textBoxColumn_TextChanged);
            this.comboBoxPattern.Enter += new System.EventHandler(this.comboBoxPattern_Enter);
            this.comboBoxPattern.Leave += new System.EventHandler(this.comboBoxPattern_Leave);
            // 
            // comboBoxProperty
            // 
            this.comboBoxProperty.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxProperty, "comboBoxProperty");
            this.comboBoxProperty.Name = "comboBoxProperty";
            this.comboBoxProperty.SelectedIndexChanged += new System.EventHandler(this.comboBoxProperty_SelectedIndexChanged);
            // 
            // textBoxRegExValue
            // 
            resources.ApplyResources(this.textBoxRegExValue, "textBoxRegExValue");
            this.textBoxRegExValue.Name = "textBoxRegExValue";
            this.textBoxRegExValue.TextChanged += new System.EventHandler(this.textBoxColumn_TextChanged);
            this.textBoxRegExValue.Enter += new System.EventHandler(this.comboBoxPattern_Enter);
            this.textBoxRegExValue.Leave += new System.EventHandler(this.comboBoxPattern_Leave);
            // 
            // pictureBoxPatternHelp
            // 
            resources.ApplyResources(this.pictureBoxPatternHelp, "pictureBoxPatternHelp");
            this.pictureBoxPatternHelp.BackColor = System.Drawing.Color.White;
            this.pictureBoxPatternHelp.Image = FIBUGUI.Properties.Resources.help;
            this.pictureBoxPatternHelp.Name = "pictureBoxPatternHelp";
            this.pictureBoxPatternHelp.TabStop = false;
            this.pictureBoxPatternHelp.Click += new System.EventHandler(this.pictureBoxPatternHelp_Click);
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxDataType, "comboBoxDataType");
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // textBoxAlias
            // 
            resources.ApplyResources(this.textBoxAlias, "textBoxAlias");
            this.textBoxAlias.Name = "textBoxAlias";
            this.textBoxAlias.TextChanged += new System.EventHandler(this.textBoxColumn_TextChanged);
            this.textBoxAlias.Enter += new System.EventHandler(this.formNewColumn_Enter);
            // 
            // gridEXColumn
            // 
            this.gridEXColumn.AllowColumnDrag = false;
            this.gridEXColumn.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            resources.ApplyResources(this.gridEXColumn, "gridEXColumn");
            this.gridEXColumn.ColumnAutoResize = true;
            this.gridEXColumn.ContextMenuStrip = this.gridEXContextMenuStrip;
            this.gridEXColumn.DataMember = "AliasColumns";
            this.gridEXColumn.DataSource = this.dataSet;
            resources.ApplyResources(gridEXColumn_DesignTimeLayout, "gridEXColumn_DesignTimeLayout");
            this.gridEXColumn.DesignTimeLayout = gridEXColumn_DesignTimeLayout;
            this.gridEXColumn.GroupByBoxVisible = false;
            this.gridEXColumn.Name = "gridEXColumn";
            // 
            // labelExample
            // 
            resources.ApplyResources(this.labelExample, "labelExample");
            this.labelExample.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelExample.Name = "labelExample";
            // 
            // labelRegexExample
            // 
            resources.ApplyResources(this.labelRegexExample, "labelRegexExample");
            this.labelRegexExample.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelRegexExample.Name = "labelRegexExample";
            // 
            // pictureBoxRegExHelp
            // 
            this.pictureBoxRegExHelp.BackColor = System.Drawing.Color.White;
            this.pictureBoxRegExHelp.Image = FIBUGUI.Properties.Resources.help;
            resources.ApplyResources(this.pictureBoxRegExHelp, "pictureBoxRegExHelp");
            this.pictureBoxRegExHelp.Name = "pictureBoxRegExHelp";
            this.pictureBoxRegExHelp.TabStop = false;
            this.pictureBoxRegExHelp.Click += new System.EventHandler(this.pictureBoxRegExHelp_Click);
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.textBoxColumn_TextChanged);
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            // 
            // panelHeaderPage3
            // 
            this.panelHeaderPage3.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panelHeaderPage3.Controls.Add(this.label3);
            this.panelHeaderPage3.Controls.Add(this.labelDescriptionPage3);
            this.panelHeaderPage3.Controls.Add(this.labelTitlePage3);
            resources.ApplyResources(this.panelHeaderPage3, "panelHeaderPage3");
            this.panelHeaderPage3.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.panelHeaderPage3.Name = "panelHeaderPage3";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelDescriptionPage3
            // 
            resources.ApplyResources(this.labelDescriptionPage3, "labelDescriptionPage3");
            this.labelDescriptionPage3.MaximumSize = new System.Drawing.Size(600, 0);
            this.labelDescriptionPage3.Name = "labelDescriptionPage3";
            // 
            // labelTitlePage3
            // 
            resources.ApplyResources(this.labelTitlePage3, "labelTitlePage3");
            this.labelTitlePage3.Name = "labelTitlePage3";
            // 
            // pageTest
            // 
            this.pageTest.BackColor = System.Drawing.Color.Transparent;
            this.pageTest.Controls.Add(this.pictureBoxTest3);
            this.pageTest.Controls.Add(this.pictureBoxTest2);
            this.pageTest.Controls.Add(this.pictureBoxTest1);
            this.pageTest.Controls.Add(this.label4);
            this.pageTest.Controls.Add(this.labelTestResult3);
            this.pageTest.Controls.Add(this.labelTestResult2);
            this.pageTest.Controls.Add(this.labelTestResult1);
            this.pageTest.Controls.Add(this.checkBoxTextAnalyse);
            this.pageTest.Controls.Add(this.gridEXTest2);
            this.pageTest.Controls.Add(this.progressBar);
            this.pageTest.Controls.Add(this.controlButton);
            this.pageTest.Controls.Add(this.comboBoxTestAlias3);
            this.pageTest.Controls.Add(this.comboBoxTestAlias2);
            this.pageTest.Controls.Add(this.gridEXTest1);
            this.pageTest.Controls.Add(this.loadFileButton);
            this.pageTest.Controls.Add(this.comboBoxTestAlias1);
            this.pageTest.Controls.Add(this.richTextBoxInput);
            this.pageTest.Controls.Add(this.panel1);
            resources.ApplyResources(this.pageTest, "pageTest");
            this.pageTest.IsFinishPage = false;
            this.pageTest.Name = "pageTest";
            this.pageTest.ShowFromNext += new System.EventHandler(this.pageTest_ShowFromNext);
            // 
            // pictureBoxTest3
            // 
            resources.ApplyResources(this.pictureBoxTest3, "pictureBoxTest3");
            this.pictureBoxTest3.BackColor = System.Drawing.Color.White;
            this.pictureBoxTest3.Name = "pictureBoxTest3";
            this.pictureBoxTest3.TabStop = false;
            // 
            // pictureBoxTest2
            // 
            resources.ApplyResources(this.pictureBoxTest2, "pictureBoxTest2");
            this.pictureBoxTest2.BackColor = System.Drawing.Color.White;
            this.pictureBoxTest2.Name = "pictureBoxTest2";
            this.pictureBoxTest2.TabStop = false;
            // 
            // pictureBoxTest1
            // 
            resources.ApplyResources(this.pictureBoxTest1, "pictureBoxTest1");
            this.pictureBoxTest1.BackColor = System.Drawing.Color.White;
            this.pictureBoxTest1.Name = "pictureBoxTest1";
            this.pictureBoxTest1.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // labelTestResult3
            // 
            resources.ApplyResources(this.labelTestResult3, "labelTestResult3");
            this.labelTestResult3.Name = "labelTestResult3";
            // 
            // labelTestResult2
            // 
            resources.ApplyResources(this.labelTestResult2, "labelTestResult2");
            this.labelTestResult2.Name = "labelTestResult2";
            // 
            // labelTestResult1
            // 
            resources.ApplyResources(this.labelTestResult1, "labelTestResult1");
            this.labelTestResult1.Name = "labelTestResult1";
            // 
            // checkBoxTextAnalyse
            // 
            resources.ApplyResources(this.checkBoxTextAnalyse, "checkBoxTextAnalyse");
            this.checkBoxTextAnalyse.Checked = true;
            this.checkBoxTextAnalyse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTextAnalyse.Name = "checkBoxTextAnalyse";
            this.checkBoxTextAnalyse.UseVisualStyleBackColor = true;
            // 
            // gridEXTest2
            // 
            this.gridEXTest2.AllowColumnDrag = false;
            this.gridEXTest2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            resources.ApplyResources(this.gridEXTest2, "gridEXTest2");
            this.gridEXTest2.AutomaticSort = false;
            this.gridEXTest2.BoundMode = Janus.Windows.GridEX.BoundMode.Bound;
            this.gridEXTest2.ColumnAutoResize = true;
            this.gridEXTest2.ContextMenuStrip = this.gridEXContextMenuStrip;
            resources.ApplyResources(gridEXTest2_DesignTimeLayout, "gridEXTest2_DesignTimeLayout");
            this.gridEXTest2.DesignTimeLayout = gridEXTest2_DesignTimeLayout;
            this.gridEXTest2.GroupByBoxVisible = false;
            this.gridEXTest2.Name = "gridEXTest2";
            this.gridEXTest2.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Step = 0;
            // 
            // controlButton
            // 
            resources.ApplyResources(this.controlButton, "controlButton");
            this.controlButton.BackColor = System.Drawing.SystemColors.Window;
            this.controlButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.controlButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.controlButton.Name = "controlButton";
            this.controlButton.UseVisualStyleBackColor = false;
            this.controlButton.Click += new System.EventHandler(this.controlButton_Click);
            // 
            // comboBoxTestAlias3
            // 
            this.comboBoxTestAlias3.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxTestAlias3, "comboBoxTestAlias3");
            this.comboBoxTestAlias3.Name = "comboBoxTestAlias3";
            // 
            // comboBoxTestAlias2
            // 
            this.comboBoxTestAlias2.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.comboBoxTestAlias2.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.comboBoxTestAlias2, "comboBoxTestAlias2");
            this.comboBoxTestAlias2.Name = "comboBoxTestAlias2";
            // 
            // gridEXTest1
            // 
            this.gridEXTest1.AllowColumnDrag = false;
            this.gridEXTest1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            resources.ApplyResources(this.gridEXTest1, "gridEXTest1");
            this.gridEXTest1.AutomaticSort = false;
            this.gridEXTest1.BoundMode = Janus.Windows.GridEX.BoundMode.Bound;
            this.gridEXTest1.ColumnAutoResize = true;
            this.gridEXTest1.ContextMenuStrip = this.gridEXContextMenuStrip;
            resources.ApplyResources(gridEXTest1_DesignTimeLayout, "gridEXTest1_DesignTimeLayout");
            this.gridEXTest1.DesignTimeLayout = gridEXTest1_DesignTimeLayout;
            this.gridEXTest1.GroupByBoxVisible = false;
            this.gridEXTest1.Name = "gridEXTest1";
            this.gridEXTest1.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            // 
            // loadFileButton
            // 
            resources.ApplyResources(this.loadFileButton, "loadFileButton");
            this.loadFileButton.BackColor = System.Drawing.SystemColors.Window;
            this.loadFileButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.loadFileButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.loadFileButton.Name = "loadFileButton";
            this.loadFileButton.UseVisualStyleBackColor = false;
            this.loadFileButton.Click += new System.EventHandler(this.loadFileButton_Click);
            // 
            // comboBoxTestAlias1
            // 
            this.comboBoxTestAlias1.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.comboBoxTestAlias1.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.comboBoxTestAlias1, "comboBoxTestAlias1");
            this.comboBoxTestAlias1.Name = "comboBoxTestAlias1";
            // 
            // richTextBoxInput
            // 
            resources.ApplyResources(this.richTextBoxInput, "richTextBoxInput");
            this.richTextBoxInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxInput.Name = "richTextBoxInput";
            this.richTextBoxInput.TextChanged += new System.EventHandler(this.richTextBoxInput_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pageOverview
            // 
            this.pageOverview.BackColor = System.Drawing.Color.Transparent;
            this.pageOverview.Controls.Add(this.panelHeaderPage4);
            this.pageOverview.Controls.Add(this.htmlOverview);
            resources.ApplyResources(this.pageOverview, "pageOverview");
            this.pageOverview.IsFinishPage = false;
            this.pageOverview.Name = "pageOverview";
            this.pageOverview.CloseFromNext += new Gui.Wizard.PageEventHandler(this.finishButton_Click);
            this.pageOverview.ShowFromNext += new System.EventHandler(this.pageOverview_ShowFromNext);
            // 
            // panelHeaderPage4
            // 
            this.panelHeaderPage4.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panelHeaderPage4.Controls.Add(this.labelDescriptionPage4);
            this.panelHeaderPage4.Controls.Add(this.labelTitlePage4);
            resources.ApplyResources(this.panelHeaderPage4, "panelHeaderPage4");
            this.panelHeaderPage4.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.panelHeaderPage4.Name = "panelHeaderPage4";
            // 
            // labelDescriptionPage4
            // 
            resources.ApplyResources(this.labelDescriptionPage4, "labelDescriptionPage4");
            this.labelDescriptionPage4.Name = "labelDescriptionPage4";
            // 
            // labelTitlePage4
            // 
            resources.ApplyResources(this.labelTitlePage4, "labelTitlePage4");
            this.labelTitlePage4.Name = "labelTitlePage4";
            // 
            // htmlOverview
            // 
            resources.ApplyResources(this.htmlOverview, "htmlOverview");
            this.htmlOverview.Name = "htmlOverview";
            // 
            // pageStart
            // 
            this.pageStart.Controls.Add(this.infoPage1);
            resources.ApplyResources(this.pageStart, "pageStart");
            this.pageStart.IsFinishPage = false;
            this.pageStart.Name = "pageStart";
            // 
            // infoPage1
            // 
            this.infoPage1.BackColor = System.Drawing.Color.White;
            this.infoPage1.Controls.Add(this.lblPageTitle);
            this.infoPage1.Controls.Add(this.lblDescription);
            resources.ApplyResources(this.infoPage1, "infoPage1");
            this.infoPage1.Image = FIBUGUI.Properties.Resources.WizardStartImage2;
            this.infoPage1.Name = "infoPage1";
            this.infoPage1.PageText = "";
            this.infoPage1.PageTitle = "";
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPageTitle.Name = "lblPageTitle";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescription.Name = "lblDescription";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // PatternTemplateForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.wizardPatternTemplate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "PatternTemplateForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PatternTemplateForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aliasColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExCopy)).EndInit();
            this.gridEXContextMenuStrip.ResumeLayout(false);
            this.wizardPatternTemplate.ResumeLayout(false);
            this.pageColumns.ResumeLayout(false);
            this.pageColumns.PerformLayout();
            this.columnGroupBox.ResumeLayout(false);
            this.columnGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPatternHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExHelp)).EndInit();
            this.panelHeaderPage3.ResumeLayout(false);
            this.panelHeaderPage3.PerformLayout();
            this.pageTest.ResumeLayout(false);
            this.pageTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTest3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTest2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTest1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXTest2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXTest1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pageOverview.ResumeLayout(false);
            this.panelHeaderPage4.ResumeLayout(false);
            this.panelHeaderPage4.PerformLayout();
            this.pageStart.ResumeLayout(false);
            this.infoPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
