/*
 * Builds localized HTML help tables for booking text placeholders and regular expressions and
 * shows them in an HTMLBoxControl under a colored header panel. Each constructor and each SetHTML
 * overload ends by passing a string to htmlBoxControl.showHTML. That string is either given
 * directly or built by GetHelpHTML from a HelpText value, and a TransformationType is first mapped
 * to a HelpText by GetHelpText. The SWIFT text reads pattern templates from FibuSyncConfiguration
 * and the EFT text reads its IsNKTU setting, so both reflect the configuration at the moment they
 * are built. Closing is turned into hiding unless Close(true) set forcedClosure first, so one
 * instance can be kept and refilled through SetHTML.
 */
using System.Text;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using FIBUGUI.GUI.Configuration;

namespace FIBUGUI.GUI.Export
{
    public class BookingTextHelpForm : Form
    {
        /// <summary>
        /// Selects which tables GetHelpHTML produces: NONE yields an empty string, REGEX only a
        /// regular expression table, and EFT, ESR and SWIFT a shared "?" pattern table followed by
        /// their own "%" table. GetHelpText never returns REGEX, so it is reached only through the
        /// HelpText constructor or SetHTML.
        /// </summary>
        public enum HelpText { NONE, EFT, ESR, SWIFT, REGEX };

        /// <summary>
        /// Read by the FormClosing handler. It starts false, so a close from the title bar or a
        /// plain Close() only hides the form, and it becomes true only through Close(true).
        /// </summary>
        private bool forcedClosure;

        private System.ComponentModel.IContainer components;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private HTMLBoxControl htmlBoxControl;

        /// <summary>
        /// Shows caller-supplied markup as it is, without going through GetHelpHTML.
        /// </summary>
        public BookingTextHelpForm(string html)
        {
            // Must run before showHTML, because it creates htmlBoxControl; calling showHTML first
            // would dereference a null field.
            Initialize();

            // show HTML
            htmlBoxControl.showHTML(html);
        }

        /// <summary>
        /// Together with SetHTML(HelpText), this is the way to show the REGEX table, since a
        /// TransformationType never maps to it.
        /// </summary>
        public BookingTextHelpForm(HelpText helpText)
        {
            Initialize();

            // get the proper HTML source
            string HTML = GetHelpHTML(helpText);

            // show HTML
            htmlBoxControl.showHTML(HTML);
        }

        /// <summary>
        /// Transformation types other than EFT, ESR and Swift map to NONE, so the form then opens
        /// with an empty HTML string.
        /// </summary>
        public BookingTextHelpForm(TransformationType type)
        {
            Initialize();

            // get the proper HTML source
            string HTML = GetHelpHTML(GetHelpText(type));

            // show HTML
            htmlBoxControl.showHTML(HTML);
        }

        /// <summary>
        /// Shared by all three constructors so the header is set up the same way each time, after
        /// the designer code has created the controls and applied the form's resource text.
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();

            // set the header
            labelHeader.Text = this.Text;
            // Right-aligns the header label 6 pixels inside the form's right edge and lifts it 3
            // pixels. For example, with a form Width of 400 and a label Width of 120, the label's
            // X becomes 400 - 120 - 6 = 274.
            labelHeader.Location = new System.Drawing.Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
        }

        /// <summary>
        /// Lets a kept, hidden instance be refilled with another help text before it is shown
        /// again. The HTML is rebuilt on every call, so configuration changes made since the last
        /// call are picked up.
        /// </summary>
        public void SetHTML(HelpText helpText)
        {
            // get the proper HTML source
            string HTML = GetHelpHTML(helpText);

            // show HTML
            htmlBoxControl.showHTML(HTML);
        }

        /// <summary>
        /// Replaces the shown content with caller-supplied markup, bypassing GetHelpHTML.
        /// </summary>
        public void SetHTML(string html)
        {
            // show HTML
            htmlBoxControl.showHTML(html);
        }

        /// <summary>
        /// Any type not listed in the switch falls through with text still NONE.
        /// </summary>
        private HelpText GetHelpText(TransformationType type)
        {
            HelpText text = HelpText.NONE;

            switch (type)
            {
                case TransformationType.EFT: text = HelpText.EFT; break;
                case TransformationType.ESR: text = HelpText.ESR; break;
                case TransformationType.Swift: text = HelpText.SWIFT; break;
            }

            return text;
        }

        /// <summary>
        /// Assembles the help as header divs followed by two-column tables, one row per token, with
        /// the token in the th cell and its localized description in the td cell. REGEX is tested
        /// first, and any other non-NONE value takes the second branch. NONE leaves the builder
        /// empty, so the method returns "". In the second branch the common "?" table is always
        /// written first, then the section of the matching type.
        /// </summary>
        private string GetHelpHTML(HelpText helpText)
        {
            // create a buffer for the generated help text
            StringBuilder help = new StringBuilder();

            if (helpText == HelpText.REGEX)
            {
                // regex header
                help.AppendLine("<div class=header>" + Resource.GetString("S898") + "</div>"); // Zeichenklassen

                // regex table
                help.AppendLine("<table>");
                // The doubled backslashes are C# escapes, so each row shows a single backslash
                // before the letter, such as \w; the escape row further down shows a lone
                // backslash.
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>\\w</nobr></th><td>" + Resource.GetHTMLString("S909") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>\\W</nobr></th><td>" + Resource.GetHTMLString("S910") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>\\d</nobr></th><td>" + Resource.GetHTMLString("S911") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>\\D</nobr></th><td>" + Resource.GetHTMLString("S912") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>\\s</nobr></th><td>" + Resource.GetHTMLString("S913") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>\\S</nobr></th><td>" + Resource.GetHTMLString("S914") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>.</nobr></th><td>" + Resource.GetHTMLString("S899") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>^</nobr></th><td>" + Resource.GetHTMLString("S900") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>$</nobr></th><td>" + Resource.GetHTMLString("S901") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>?</nobr></th><td>" + Resource.GetHTMLString("S902") + "</td></tr>");
                // The * and + rows share one resource template and differ only in the character
                // passed to string.Format: '0' here and '1' for the + row below, filling the
                // template's {0}.
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>*</nobr></th><td>" + string.Format(Resource.GetHTMLString("S903"), '0') + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>+</nobr></th><td>" + string.Format(Resource.GetHTMLString("S903"), '1') + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>|</nobr></th><td>" + Resource.GetHTMLString("S904") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>\\</nobr></th><td>" + Resource.GetHTMLString("S905") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>[ ]</nobr></th><td>" + Resource.GetHTMLString("S906") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>{ }</nobr></th><td>" + Resource.GetHTMLString("S907") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>( )</nobr></th><td>" + Resource.GetHTMLString("S908") + "</td></tr>");
                help.AppendLine("</table>");
            }
            else if (helpText != HelpText.NONE)
            {
                // common patterns
                help.AppendLine("<div class=header>" + Resource.GetString("S390") + "</div>"); // common patterns
                help.AppendLine("<table>");
                // The S430 template is reused for every doubled-character row. It gets '?' here
                // and '%' in the EFT, ESR and SWIFT tables, so its {0} always receives the
                // character that is doubled in that row's token.
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>??</nobr></th><td>" + string.Format(Resource.GetHTMLString("S430"), '?') + "</td></tr>");
                // The ?a and ?b rows append the shared S418 text in parentheses to their own
                // description. S418 is also the whole description of the SWIFT %o row.
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>?a</nobr></th><td>" + Resource.GetHTMLString("S101") + " (" + Resource.GetHTMLString("S418") + ")" + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>?b</nobr></th><td>" + Resource.GetHTMLString("S103") + " (" + Resource.GetHTMLString("S418") + ")" + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>?n</nobr></th><td>" + Resource.GetHTMLString("S389") + "</td></tr>");
                help.AppendLine("<tr><th class='row1 row1Small'><nobr>?u</nobr></th><td>" + Resource.GetHTMLString("S887") + "</td></tr>");
                help.AppendLine("</table>");

                // EFT, ESR and SWIFT share the %% and %v rows, built from the same S430 and S437
                // resources. Otherwise each type assigns its own resource to each token, so the
                // same letter can be described differently per type.
                if (helpText == HelpText.EFT)
                {
                    // EFT formatting header
                    help.AppendLine("<div class=header>" + Resource.GetString("S391") + "</div>"); // EFT formatting

                    // EFT formatting table
                    help.AppendLine("<table>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%%</nobr></th><td>" + string.Format(Resource.GetHTMLString("S430"), '%') + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%a</nobr></th><td>" + Resource.GetHTMLString("S393") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%b</nobr></th><td>" + Resource.GetHTMLString("S0111") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%c</nobr></th><td>" + Resource.GetHTMLString("S394") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%d</nobr></th><td>" + Resource.GetHTMLString("S395") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%e</nobr></th><td>" + Resource.GetHTMLString("S396") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%g</nobr></th><td>" + Resource.GetHTMLString("S397") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%h</nobr></th><td>" + Resource.GetHTMLString("S1204") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%i</nobr></th><td>" + Resource.GetHTMLString("S398") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%j</nobr></th><td>" + Resource.GetHTMLString("S1212") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%m</nobr></th><td>" + Resource.GetHTMLString("S392") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%n</nobr></th><td>" + Resource.GetHTMLString("S399") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%o</nobr></th><td>" + Resource.GetHTMLString("S400") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%p</nobr></th><td>" + Resource.GetHTMLString("S401") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%r</nobr></th><td>" + Resource.GetHTMLString("S402") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%s</nobr></th><td>" + Resource.GetHTMLString("S403") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%t</nobr></th><td>" + Resource.GetHTMLString("S404") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%u</nobr></th><td>" + Resource.GetHTMLString("S405") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%v</nobr></th><td>" + Resource.GetHTMLString("S437") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%w</nobr></th><td>" + Resource.GetHTMLString("S0407") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%x</nobr></th><td>" + Resource.GetHTMLString("S0379") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%y</nobr></th><td>" + Resource.GetHTMLString("S0380") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%z</nobr></th><td>" + Resource.GetHTMLString("S406") + "</td></tr>");
                    // The numbered %1 to %7 rows are added only when IsNKTU is on, and they go
                    // inside the same table before its closing tag. The setting is read each time
                    // the HTML is built.
                    if (FibuSyncConfiguration.Instance.Settings.IsNKTU)
                    {
                        help.AppendLine("<tr><th class='row1 row1Small'><nobr>%1</nobr></th><td>" + Resource.GetHTMLString("S1006") + "</td></tr>");
                        help.AppendLine("<tr><th class='row1 row1Small'><nobr>%2</nobr></th><td>" + Resource.GetHTMLString("S1007") + "</td></tr>");
                        help.AppendLine("<tr><th class='row1 row1Small'><nobr>%3</nobr></th><td>" + Resource.GetHTMLString("S1008") + "</td></tr>");
                        help.AppendLine("<tr><th class='row1 row1Small'><nobr>%4</nobr></th><td>" + Resource.GetHTMLString("S1018") + "</td></tr>");
                        help.AppendLine("<tr><th class='row1 row1Small'><nobr>%5</nobr></th><td>" + Resource.GetHTMLString("S1019") + "</td></tr>");
                        help.AppendLine("<tr><th class='row1 row1Small'><nobr>%6</nobr></th><td>" + Resource.GetHTMLString("S1021") + "</td></tr>");
                        help.AppendLine("<tr><th class='row1 row1Small'><nobr>%7</nobr></th><td>" + Resource.GetHTMLString("S1020") + "</td></tr>");
                    }
                    help.AppendLine("</table>");
                }
                else if (helpText == HelpText.ESR)
                {
                    // ESR formatting header
                    help.AppendLine("<div class=header>" + Resource.GetString("S588") + "</div>"); // ESR formatting

                    // ESR formatting table
                    help.AppendLine("<table>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%%</nobr></th><td>" + string.Format(Resource.GetHTMLString("S430"), '%') + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%a</nobr></th><td>" + Resource.GetHTMLString("S431") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%b</nobr></th><td>" + Resource.GetHTMLString("S432") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%i</nobr></th><td>" + Resource.GetHTMLString("S433") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%p</nobr></th><td>" + Resource.GetHTMLString("S434") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%r</nobr></th><td>" + Resource.GetHTMLString("S435") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%t</nobr></th><td>" + Resource.GetHTMLString("S436") + "</td></tr>");
                    help.AppendLine("<tr><th class='row1 row1Small'><nobr>%v</nobr></th><td>" + Resource.GetHTMLString("S437") + "</td></tr>");
                    help.AppendLine("</table>");
                }
                else if (helpText == HelpText.SWIFT)
                {
                    // Counts data fields with a non-empty PlaceHolder across all pattern
                    // templates. The first match writes the header and opening table tag, and
                    // afterwards the count decides whether a closing tag is needed. For example,
                    // templates whose fields have placeholders "", "A" and "B" give count 2, one
                    // header, one table with two rows and one closing tag. With no non-empty
                    // placeholder, neither the dynamic header nor a table is written.
                    int count = 0;

                    // user defined patterns header
                    foreach (FIBUExport.Configuration.TemplateFolder.PatternTemplate template in FibuSyncConfiguration.Instance.TemplatePool.PatternTemplates)
                    {
                        foreach (FIBUExport.Configuration.TemplateFolder.PatternDataField dataField in template.DataFieldPool.DataFields)
                        {
                            if (dataField.PlaceHolder != "")
                            {
                                count++;
                                if (count == 1)    // when the first one is found
                                {
                                    help.AppendLine(string.Format("<div class=header>{0}</div>", // dynamic fields
                                        Resource.GetString("S992")));

                                    // user defined patterns table
                                    help.AppendLine("<table>");
                                }

                                // add it
                                if (count > 0)
                                {
                                    // Like all SWIFT rows, these use class row1 without row1Small.
                                    // The field's PlaceHolder is the token and its Alias is the
                                    // description.
                                    help.AppendLine(string.Format("<tr><th class=row1><nobr>{0}</nobr></th><td>{1}</td></tr>",
                                        dataField.PlaceHolder, dataField.Alias));
                                }
                            }
                        }
                    }

                    // append end of table tag if the table has been started
                    if (count > 0)
                    {
                        // The closing tag is written only when the loop opened the table, which
                        // keeps the markup balanced.
                        help.AppendLine("</table>");
                    }

                    // SWIFT formatting header
                    help.AppendLine(string.Format("<div class=header>{0}</div>", // SWIFT formatting
                        Resource.GetString("S429")));

                    // SWIFT formatting table
                    help.AppendLine("<table>");
                    // The fixed SWIFT table is always written after the dynamic fields, whether or
                    // not any were found.
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%%</nobr></th><td>{0}</td></tr>",
                                string.Format(Resource.GetHTMLString("S430"), '%')));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%a</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S408")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%b</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S409")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%c</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S776")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%e</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S411")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%f</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S412")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%g</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S413")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%i</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S414")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%k</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S415")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%l</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S416")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%m</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S607")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%n</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S417")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%o</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S418")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%p</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S419")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%r</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S420")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%s</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S421")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%t</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S422")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%u</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S423")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%v</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S437")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%w</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S425")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%x</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S1213")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%z</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S426")));
                    // SWIFT has fixed %1 and %2 rows with no setting check, unlike the EFT
                    // numbered rows.
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%1</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S427")));
                    help.AppendLine(string.Format("<tr><th class=row1><nobr>%2</nobr></th><td>{0}</td></tr>",
                        Resource.GetHTMLString("S428")));
                    help.AppendLine("</table>");
                }
            }

            // return the result string
            return help.ToString();
        }

        /// <summary>
        /// Closes the form 
        /// </summary>
        /// <param name="forced">True to close forcefully (dispose the window), false to hide it</param>
        public new void Close(bool forced)
        {
            // The flag must be set before base.Close, because base.Close raises FormClosing and
            // the handler reads the flag there. Once set true it stays true, so a later close from
            // the title bar is no longer cancelled.
            forcedClosure = forced;
            base.Close();
        }

        /// <summary>
        /// Catches form closing events to close the form by hiding it
        /// </summary>
        private void BookingTextHelpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the close is not forced, cancelling keeps the window and its content alive so
            // the caller can show it again. On a forced close nothing is cancelled and the base
            // close continues.
            if (!forcedClosure)
            {
                e.Cancel = true;    // cancel closure
            }
            // Runs in both cases, so the window disappears at once even on a forced close, before
            // the base close proceeds.
            this.Visible = false;   // hide the dialog after cancelling
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container before the base form releases its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources loads the localized text, size and layout of each control and of the form
        /// from the form's resource file, and the header colors come from AppColor. This method
        /// also subscribes the FormClosing handler, which the hide-on-close behavior depends on.
        /// Initialize reads this.Text and the label size only after this method has run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookingTextHelpForm));
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.htmlBoxControl = new HTMLBoxControl();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.AccessibleDescription = null;
            this.panelHeader.AccessibleName = null;
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panelHeader.BackgroundImage = null;
            this.panelHeader.Controls.Add(this.labelHeader);
            this.panelHeader.Font = null;
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            this.labelHeader.AccessibleDescription = null;
            this.labelHeader.AccessibleName = null;
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.labelHeader.Name = "labelHeader";
            // 
            // htmlBoxControl
            // 
            this.htmlBoxControl.AccessibleDescription = null;
            this.htmlBoxControl.AccessibleName = null;
            resources.ApplyResources(this.htmlBoxControl, "htmlBoxControl");
            this.htmlBoxControl.BackgroundImage = null;
            this.htmlBoxControl.Font = null;
            this.htmlBoxControl.Name = "htmlBoxControl";
            // 
            // BookingTextHelpForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.htmlBoxControl);
            this.Controls.Add(this.panelHeader);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "BookingTextHelpForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BookingTextHelpForm_FormClosing);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
