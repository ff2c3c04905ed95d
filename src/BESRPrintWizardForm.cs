/*
 * Runs a wizard that lets the user check branches, pick a slip type with an optional amount and a
 * copy count, and then prints payment slips for the selection. The validate methods run on each
 * page show and each edit and set the wizard-wide NextEnabled flag. The check marks on the flat
 * branch tree are the shared state: the finish page counts them, and the print step loops over
 * them. On Finish, one XML record is built per checked branch per copy, turned into a PDF in the
 * temp folder through an XSLT file, and opened.
 */
using Abrantix.BESRFormatter;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Resources;
using FIBUExport.Common;
using FIBUGUI.GUI.Misc;
using Gui.Wizard;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace FIBUGUI
{
    public partial class BESRPrintWizardForm : System.Windows.Forms.Form
    {
        #region Initialisation

        public BESRPrintWizardForm()
        {
            InitializeComponent(); 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Events

        /// <summary>
        /// Fills the branch list once, when the wizard control loads.
        /// </summary>
        private void besrPrintWizard_Load(object sender, EventArgs e)
        {
            branchTreeViewFill();
        }
        #endregion

        #region TreeView

        /// <summary>
        /// Adds one top-level node per branch of every central, with the branch object kept in Tag
        /// for the print step. No central nodes are added. The tree is Sorted, so nodes appear by
        /// description rather than in configuration order. Clearing first drops any earlier check
        /// marks.
        /// </summary>
        public void branchTreeViewFill()
        {
            branchTreeView.Nodes.Clear();
            foreach (CPCentral central in FibuSyncConfiguration.Instance.OrganizationStructure.getCPCentrals())
            {
                foreach (CPBranch branch in central.getCPBranches())
                {
                    TreeNode branchNode = new TreeNode(branch.Description);
                    branchNode.Tag = branch;
                    branchTreeView.Nodes.Add(branchNode);
                }
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Enables Next as soon as any one node is checked. With no nodes, or none checked, Next
        /// stays disabled.
        /// </summary>
        private void validateBranchesPage()
        {
            foreach (TreeNode branchNode in branchTreeView.Nodes)
            {
                if (branchNode.Checked == true)
                {
                    besrPrintWizard.NextEnabled = true;
                    return;
                }
            }
            besrPrintWizard.NextEnabled = false;
        }

        /// <summary>
        /// For the first type the amount needs a dot and two decimals ending in 0 or 5. Either a
        /// whole part of 1 to 8 digits without a leading zero, or 0.05 to 0.95 in the same steps:
        /// "12.35" passes, while "12.5", "0.00" and "012.30" fail. For the second type the box is
        /// disabled, its red marker cleared, and Next left enabled.
        /// </summary>
        private void validatePropertyPage()
        {
            besrPrintWizard.NextEnabled = true;
            if (esrTypeRadioButton1.Checked)
            {
                esrAmountTextBox.Enabled = true;
                Regex r = new Regex("^([1-9]\\d{0,7}\\.\\d[05])$|^(0\\.(([1-9][05])|05))$");
                if (r.IsMatch(esrAmountTextBox.Text))
                {
                    esrAmountTextBox.BackColor = System.Drawing.SystemColors.Window;
                }
                else
                {
                    esrAmountTextBox.BackColor = System.Drawing.Color.MistyRose;
                    besrPrintWizard.NextEnabled = false;
                }
            }
            else
            {
                esrAmountTextBox.BackColor = System.Drawing.SystemColors.Window;
                esrAmountTextBox.Enabled = false;
            }
        }
        #endregion

        #region Button Events

        private void NameAndBookingtypeWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            e.Page = BranchesWizardPage;
        }

        /// <summary>
        /// Each Checked change raises branchTreeView_AfterCheck, so the page is revalidated once
        /// per node.
        /// </summary>
        private void selectAllBranchesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (selectAllBranchesCheckBox.Checked)
            {
                foreach (TreeNode branchNode in branchTreeView.Nodes)
                {
                    branchNode.Checked = true;
                }
            }
            else
            {
                foreach (TreeNode branchNode in branchTreeView.Nodes)
                {
                    branchNode.Checked = false;
                }
            }
        }

        private void esrTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            validatePropertyPage();
        }

        private void esrAmountTextBox_TextChanged(object sender, EventArgs e)
        {
            validatePropertyPage();
        }

        #endregion

        /// <summary>
        /// NextEnabled belongs to the whole wizard, so each page re-runs its own check on entry
        /// from either direction. Otherwise it would inherit the previous page's state.
        /// </summary>
        private void PropertyWizardPage_ShowFromBack(object sender, EventArgs e)
        {
            validatePropertyPage();
        }

        private void PropertyWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            validatePropertyPage();
        }

        private void BranchesWizardPage_ShowFromBack(object sender, EventArgs e)
        {
            validateBranchesPage();
        }

        private void BranchesWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            validateBranchesPage();
        }

        /// <summary>
        /// Also fires for check changes made in code, such as the select-all loop.
        /// </summary>
        private void branchTreeView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            validateBranchesPage();
        }

        private void FinishWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            Stream pdfStream = null;
            ESRSettings pESRSettings = FibuSyncConfiguration.Instance.Settings.ESRSettings;

            // Every record hangs under a single root. For example, 3 checked branches with 2
            // copies give 6 BESRData children.
            XmlDocument pESRDocument = new XmlDocument();
            XmlElement pBESRRootElement = pESRDocument.CreateElement("BESRRoot");
            pESRDocument.AppendChild(pBESRRootElement);
            foreach (TreeNode branchNode in branchTreeView.Nodes)
            {
                if (branchNode.Checked == true)
                {
                    CPBranch branch = (CPBranch)branchNode.Tag;
                    // The copy count is parsed on every pass. The finish page keeps Next disabled
                    // unless the text is 1 to 999, so the parse has valid input when Finish is
                    // reached through Next.
                    for (int copyCounter = 0; copyCounter < int.Parse(copyCountTextBox.Text); copyCounter++)
                    {
                        XmlElement eSRDataElement = pESRDocument.CreateElement("BESRData");
                        eSRDataElement.AppendChild(pESRDocument.CreateElement("esr-top-offset")).InnerText = pESRSettings.TopOffset.ToString() + "mm";
                        eSRDataElement.AppendChild(pESRDocument.CreateElement("esr-left-offset")).InnerText = pESRSettings.LeftOffset.ToString() + "mm";
                        // Each of the five lines ends with CRLF, the last one included.
                        eSRDataElement.AppendChild(pESRDocument.CreateElement("Recipient1")).InnerText = 
                                pESRSettings.Recipient1Line1 + "\r\n"
                                + pESRSettings.Recipient1Line2 + "\r\n"
                                + pESRSettings.Recipient1Line3 + "\r\n"
                                + pESRSettings.Recipient1Line4 + "\r\n"
                                + pESRSettings.Recipient1Line5 + "\r\n";
                        eSRDataElement.AppendChild(pESRDocument.CreateElement("Recipient2")).InnerText =
                                pESRSettings.Recipient2Line1 + "\r\n"
                                + pESRSettings.Recipient2Line2 + "\r\n"
                                + pESRSettings.Recipient2Line3 + "\r\n"
                                + pESRSettings.Recipient2Line4 + "\r\n"
                                + pESRSettings.Recipient2Line5 + "\r\n";
                        eSRDataElement.AppendChild(pESRDocument.CreateElement("AccountNumber")).InnerText = pESRSettings.PostAccountNo;

                        // The Amount element is always written; it stays empty for the second slip
                        // type.
                        XmlNode amountElement = eSRDataElement.AppendChild(pESRDocument.CreateElement("Amount"));
                        if (esrTypeRadioButton1.Checked)
                        {
                            // Dropping the dot gives the amount in cents, for example "12.35"
                            // becomes "1235".
                            amountElement.InnerText = esrAmountTextBox.Text.Replace(".", "");
                        }

                        XmlNode payerElement = eSRDataElement.AppendChild(pESRDocument.CreateElement("Payer"));
                        payerElement.AppendChild(pESRDocument.CreateElement("AddressLine")).InnerText = branch.CommonName;
                        payerElement.AppendChild(pESRDocument.CreateElement("AddressLine")).InnerText = branch.Street;
                        payerElement.AppendChild(pESRDocument.CreateElement("AddressLine")).InnerText = string.Format("{0} {1}", branch.PostalCode, branch.City);

                        eSRDataElement.AppendChild(pESRDocument.CreateElement("ESRTitle")).InnerText = pESRSettings.ESRTitle;
                        eSRDataElement.AppendChild(pESRDocument.CreateElement("ESRText")).InnerText = pESRSettings.ESRText;

                        // The reference is InternalUserNo, then the branch number padded to 9
                        // digits (7 becomes "000000007"), then the value from getNextLaufnummer
                        // padded to 11 digits. A check digit from Util.calcModulo10 follows, and
                        // getNextLaufnummer is called once for each record.
                        string pReferenceNr1WithoutModulo = pESRSettings.InternalUserNo + branch.FilialNummer.ToString().PadLeft(9, '0') + branch.getNextLaufnummer().ToString().PadLeft(11, '0');
                        string pReferenceNr1 = pReferenceNr1WithoutModulo + Util.calcModulo10(pReferenceNr1WithoutModulo).ToString();

                        // A space goes after each character whose remaining count is a multiple of
                        // five, so groups are counted from the right. A 27-character reference
                        // gives a 2-character group, then five groups of five, then a trailing
                        // space.
                        StringBuilder pRNr1WithSpaces = new StringBuilder();
                        for (int i = 0; i < pReferenceNr1.Length; i++)
                        {
                            pRNr1WithSpaces.Append(pReferenceNr1[i]);
                            if (((pReferenceNr1.Length - (i + 1)) % 5) == 0)
                            {
                                pRNr1WithSpaces.Append(" ");
                            }
                        }

                        eSRDataElement.AppendChild(pESRDocument.CreateElement("ReferenceNumber1")).InnerText = pRNr1WithSpaces.ToString();
                        XmlNode referenceNumber2Element = eSRDataElement.AppendChild(pESRDocument.CreateElement("ReferenceNumber2"));
                        if (esrTypeRadioButton1.Checked)
                        {
                            // The coding line is "01", then the cents padded to 10 digits, a check
                            // digit, ">", the unspaced reference, "+ ", the account in coding-line
                            // form, and a final ">". For 12.35 the first part is "010000001235"
                            // plus its check digit.
                            string pReferenceNr2WithoutModulo = "01" + esrAmountTextBox.Text.Replace(".", "").PadLeft(10, '0');
                            referenceNumber2Element.InnerText = pReferenceNr2WithoutModulo + Util.calcModulo10(pReferenceNr2WithoutModulo).ToString() + ">" + pReferenceNr1 + "+ " + Util.getKodierzeilePostkontoNummer(pESRSettings.PostAccountNo) + ">";
                        }
                        else
                        {
                            // Without an amount a fixed "042" prefix is used, and no check digit
                            // is added to it.
                            string pReferenceNr2 = "042";
                            referenceNumber2Element.InnerText = pReferenceNr2 + ">" + pReferenceNr1 + "+ " + Util.getKodierzeilePostkontoNummer(pESRSettings.PostAccountNo) + ">";

                        }
                        pBESRRootElement.AppendChild(eSRDataElement);
                    }
                }
            }

            try
            {
                BESRFormatter pBESRFormatter = new BESRFormatter();
                pBESRFormatter.ShowPositionMarks = false;
                // The formatter turns the record tree into PDF data using besr_pdf.xsl from the
                // configured XSLT folder. The file is named from the current time down to the
                // second.
                pdfStream = pBESRFormatter.GenerateBESR(pBESRRootElement, Path.Combine(MasterConfiguration.Instance.FibuPath.XSLT_PATH, "besr_pdf.xsl"));
                string pPDFFilename = Path.Combine(Path.GetTempPath(), DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf");
                pBESRFormatter.CreatePDF(pdfStream, pPDFFilename);

                try
                {
                    // Opens the PDF with the program registered for it. A Win32Exception shows
                    // resource message S574 with the file path filled in, and the file stays in
                    // the temp folder.
                    Process.Start(pPDFFilename);
                }
                catch (Win32Exception)
                {
                    System.Windows.Forms.MessageBox.Show(this, string.Format(FIBUExport.Resources.Resource.GetString("S574"), pPDFFilename));
                }
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped with resource message S575 plus the full exception
                // text and shown modally over the wizard.
                ExceptionForm pExceptionForm = new ExceptionForm();
                pExceptionForm.setException(new Exception(FIBUExport.Resources.Resource.GetString("S575") + "\r\n" + ex.ToString()));
                pExceptionForm.ShowDialog(this);

            }
            finally
            {
                // If a failure came before GenerateBESR returned, pdfStream is still null. The
                // empty catch absorbs the exception that Close then raises.
                try { pdfStream.Close(); }
                catch { }
            }
        }

        private void copyCountTextBox_TextChanged(object sender, EventArgs e)
        {
            validateFinishWizardPage();
        }

        /// <summary>
        /// The copy count must be 1 to 999 with no leading zero. The total is copies times checked
        /// branches, for example 3 copies and 4 branches give 12. Invalid text marks the box red,
        /// disables Next and clears the total, but leaves the branch count as it was.
        /// </summary>
        private void validateFinishWizardPage()
        {
            Regex r = new Regex("^[1-9]{1}[0-9]{0,2}$");
            if (r.IsMatch(copyCountTextBox.Text))
            {
                copyCountTextBox.BackColor = System.Drawing.SystemColors.Window;
                besrPrintWizard.NextEnabled = true;
                int branchCounter = 0;
                int totalPrintCount;
                foreach (TreeNode branchNode in branchTreeView.Nodes)
                {
                    if (branchNode.Checked == true)
                    {
                        branchCounter++;
                    }
                }
                branchCountTextBox.Text = branchCounter.ToString();
                totalPrintCount = int.Parse(copyCountTextBox.Text) * branchCounter;
                totalPrintCountTextBox.Text = totalPrintCount.ToString();
            }
            else
            {
                copyCountTextBox.BackColor = System.Drawing.Color.MistyRose;
                besrPrintWizard.NextEnabled = false;
                totalPrintCountTextBox.Text = "";
            }
        }

        /// <summary>
        /// Recounts on each entry, since the branch selection may have changed after going back.
        /// </summary>
        private void FinishWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            validateFinishWizardPage();
        }

    }
}
