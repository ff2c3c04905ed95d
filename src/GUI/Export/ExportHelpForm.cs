/*
 * Shows, in a fixed-size window with an orange header bar, either HTML supplied by the caller or a
 * generated table that compares the visible export implementations. The parameterless constructor
 * builds that table from ExportHelper's visible exports. Each export gets one row with its file
 * extension, the names of elements 1 to 5, its VAT support type and check marks for the features
 * it requires or supports. Closing the window normally only hides it, so the same instance can be
 * shown again; calling Close(true) lets it really close.
 */
using System;
using System.Text;
using System.Windows.Forms;
using FIBUExport.Transformation.Export;
using FIBUExport.Resources;
using FIBUGUI.GUI.Misc;
using FIBUExport.Common;
using FIBUGUI.GUI.Configuration;

namespace FIBUGUI.GUI.Export
{
    public class ExportHelpForm : Form
    {
        /// <summary>
        /// Set only by Close(bool); while false, the FormClosing handler cancels every close and
        /// merely hides the form.
        /// </summary>
        private bool forcedClosure = false;
        private System.ComponentModel.IContainer components;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private HTMLBoxControl htmlBoxControl;

        /// <summary>
        /// Keeps the title from the designer resources and displays the given HTML instead of the
        /// generated table.
        /// </summary>
        public ExportHelpForm(string html)
        {
            InitializeComponent();
            labelHeader.Text = Text;
            // Right-aligns the header label: with a form width of 600 and a label width of 120, x
            // becomes 474; y moves up 3 pixels.
            labelHeader.Location = new System.Drawing.Point(Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
            htmlBoxControl.showHTML(html);
        }
        public ExportHelpForm()
        {
            InitializeComponent();
            Text = Resource.GetString("S1081");
            labelHeader.Text = Text;
            labelHeader.Location = new System.Drawing.Point(Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
            htmlBoxControl.showHTML(GetHelpHTML());
        }
        public void SetHTML(string html)
        {
            htmlBoxControl.showHTML(html);
        }
        /// <summary>
        /// Returns an HTML fragment (a header div and a table, with no html or head element) that
        /// is passed straight to showHTML.
        /// </summary>
        private string GetHelpHTML()
        {
            ExportHelper expHelper = ExportHelper.Instance;
            FIBUExport.Transformation.Export.Export[] exports = expHelper.getVisibleExportImplementations();

            //HTML Beginning
            StringBuilder overview = new StringBuilder();
            overview.AppendLine(@"<div class=header>" + Resource.GetString("S1082") + @"</div>");
            overview.AppendLine(@"<table><tr>");

            overview.AppendLine(@"<th class=left>" + Resource.GetString("S957") + "</th>");
            overview.AppendLine(@"<th>" + Resource.GetString("S590") + "</th>");
            overview.AppendLine(@"<th></th>");
            // Columns E1 to E5 correspond to GetElementInfo(1) through GetElementInfo(5) in the
            // row loop. The empty header cells before and after them match the empty spacer cells
            // in each row, so adding a column means changing both sides.
            overview.AppendLine(@"<th>E1</th>");
            overview.AppendLine(@"<th>E2</th>");
            overview.AppendLine(@"<th>E3</th>");
            overview.AppendLine(@"<th>E4</th>");
            overview.AppendLine(@"<th>E5</th>");
            overview.AppendLine(@"<th></th>");

            overview.AppendLine(@"<th>" + Resource.GetString("S1083") + "</th>");

            overview.AppendLine(@"<th>" + Resource.GetString("S1087") + "</th>");

            overview.AppendLine(@"<th>" + Resource.GetString("S1084") + "</th>");
            overview.AppendLine(@"<th>" + Resource.GetString("S1085") + "</th>");
            overview.AppendLine(@"<th>" + Resource.GetString("S1086") + "</th>");
            overview.AppendLine(@"<th>" + Resource.GetString("S1088") + "</th>");


            overview.AppendLine(@"</tr>");
            foreach (FIBUExport.Transformation.Export.Export export in exports)
            {
                // The extension loses its dots and is upper-cased, so ".csv" shows as "CSV".
                overview.AppendLine(@"<tr><th class=row1>" + export.ToString() + @"</th><td>" + export.FileNameExtension.Replace(".", "").ToUpper() + @"</td>");

                overview.AppendLine(@"<td></td>");
                for (int i = 1; i <= 5; i++)
                {
                    // An element slot with no info shows "n/a".
                    overview.AppendLine(@"<td>" + (export.GetElementInfo(i) != null ? export.GetElementInfo(i).Name : "n/a") + @"</td>");
                }
                overview.AppendLine(@"<td></td>");

                overview.AppendLine(@"<td>" + export.VATSupportType.ToString() + @"</td>");

                // Row cells pair with the header cells by position: VAT support type, then ERP
                // loader, VAT account, FC rate, single currency and client id. Reordering either
                // side shifts the columns.
                overview.AppendLine(@"<td align=""center"">" + (export.IsErpLoaderRequired ? "✔" : "") + @"</td>");

                overview.AppendLine(@"<td align=""center"">" + (export.IsVatAccountRequired ? "✔" : "") + @"</td>");
                overview.AppendLine(@"<td align=""center"">" + (export.IsFCRateRequired ? "✔" : "") + @"</td>");
                overview.AppendLine(@"<td align=""center"">" + (export.IsSingelCurrRequired ? "✔" : "") + @"</td>");
                overview.AppendLine(@"<td align=""center"">" + (export.IsClientIdSupport ? "✔" : "") + @"</td>");

                overview.AppendLine(@"</tr>");
            }

            overview.AppendLine(@"</table>");
            return overview.ToString();
        }
        /// <summary>
        /// The only way to make the form actually close; with false it behaves like a normal close,
        /// which only hides the form.
        /// </summary>
        public void Close(bool forced)
        {
            forcedClosure = forced;
            base.Close();
        }

        private void BookingTextHelpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!forcedClosure)
            {
                e.Cancel = true;
            }
            // Runs in both cases, so a cancelled close still leaves the form hidden.
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Initialize
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportHelpForm));
            this.htmlBoxControl = new HTMLBoxControl();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // htmlBoxControl
            // 
            resources.ApplyResources(this.htmlBoxControl, "htmlBoxControl");
            this.htmlBoxControl.Name = "htmlBoxControl";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.ForeColor = System.Drawing.Color.White;
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // ExportHelpForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.htmlBoxControl);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ExportHelpForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BookingTextHelpForm_FormClosing);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
