/*
 * Shows booking details as HTML in a WebBrowser. ShowHTML runs the given XML through an XSLT
 * stylesheet into a memory stream and hands that stream to the browser, and the menu's print item
 * opens the browser's print dialog. Closing is always cancelled and turned into hiding, so one
 * instance can be refilled through ShowHTML.
 */
using System;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Transformation;
using System.Xml;
using System.Xml.Xsl;
using System.IO;

namespace FIBUGUI.GUI.Export
{
    public partial class InfoForm : Form
    {
        public InfoForm(string title)
        {
            InitializeComponent();

            // set the form title
            this.Text = title;

            // set the header
            labelHeader.Text = this.Text;
            labelHeader.Location = new System.Drawing.Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
        }

        public void ShowHTML(XmlDocument source, string title)
        {
            string xslPath = Path.Combine(FIBUExport.Configuration.MasterConfiguration.Instance.FibuPath.XSLT_PATH,
                "booking_details_html.xsl");
            XslCompiledTransform Xslt = new XslCompiledTransform(true);
            Xslt.Load(xslPath);

            XsltArgumentList XsltArgs = new XsltArgumentList();
            XsltArgs.AddParam("stringTitle", "", title);
            XsltArgs.AddParam("boolEsrImage", "", FibuSyncConfiguration.Instance.Settings.ShowESRDetailedSwiftMessage);
            // For example, a configured maximum of 70 gives 70 / 0.35 = 200 as the esrImageHeight
            // parameter.
            XsltArgs.AddParam("esrImageHeight", "", FibuSyncConfiguration.Instance.Settings.MaxHeightESRImageMM / 0.35);

            // create a buffer for the http stream.
            MemoryStream memStream = new MemoryStream();

            // Transformation.
            Xslt.Transform(source, XsltArgs, memStream);
            // Rewinds the stream after the transform has written to it; left at its end, the
            // browser would read no content.
            memStream.Position = 0;

            webBrowser.DocumentStream = memStream;
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPrintDialog();
        }

        private void InfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unlike BookingTextHelpForm there is no forced path here, so every close request only
            // hides the form.
            e.Cancel = true;        // cancel closure
            this.Visible = false;   // hide the dialog after cancelling
        }
    }
}
