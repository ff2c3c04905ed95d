/*
 * Builds a PDF from EFT, SWIFT or ESR import data through GenericXMLExport.runPDF and opens it.
 * The constructor enables each source's radio button from the licence and calls serialize on the
 * shared configuration. Each transform method then works between pushInstance().deserialize() and
 * a popInstance in finally. previewButton_Click picks the source from the checked radio button,
 * obtains the input file or files, and runs the matching transform, which writes to outputPath
 * with accountNo. It then calls preview to open the result, and shows any exception in an
 * ExceptionForm.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using FIBULicence;
using Common = FIBUExport.Common;
using FIBUExport.Resources;
using FIBUExport.Configuration;
using FIBUExport.Transformation.Import;
using FIBUExport.Transformation.Export.GenericXMLExport;
using FIBUGUI.GUI.Export.Swift;
using FIBUGUI.GUI.Export.EFT;
using FIBUGUI.GUI.Misc;

namespace FIBUGUI.GUI.Configuration.AccountManagement
{
	public class AccountPreviewForm : Form
	{
		/// <summary>
		/// Passed as the last argument of every runPDF call; stays empty when the parameterless
		/// constructor is used.
		/// </summary>
		protected string accountNo = String.Empty;
		/// <summary>
		/// Fixed when the form is created from the local time to the second, inside the temp
		/// folder. Every preview from this form instance writes and opens this one path.
		/// </summary>
		protected string outputPath = Path.Combine(Path.GetTempPath(), DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf");

		private System.ComponentModel.IContainer components;
		private CustomControls.AppPanel panelHeader;
		private CustomControls.AppLabel labelHeader;
		private RadioButton exportESRRadioButton;
		private RadioButton exportSWIFTRadioButton;
		private RadioButton exportEFTRadioButton;
		private CustomControls.AppButton previewButton;

		public AccountPreviewForm()
		{
			InitializeComponent();

			// A source the licence does not enable cannot be chosen.
			this.exportEFTRadioButton.Enabled = Licence.Instance.EnableEFT;
			this.exportSWIFTRadioButton.Enabled = Licence.Instance.EnableSWIFT;
			this.exportESRRadioButton.Enabled = Licence.Instance.EnableESR;

			// Called once here, before any transform calls deserialize on a pushed instance.
			FibuSyncConfiguration.Instance.serialize();

			this.labelHeader.Text = this.Text;
			this.labelHeader.Location = new System.Drawing.Point(this.Width - this.labelHeader.Width - 6, this.labelHeader.Location.Y - 3);
		}

		/// <summary>
		/// Chains to the parameterless constructor, so licence checks and serialize run before
		/// accountNo is set.
		/// </summary>
		public AccountPreviewForm(string accountNo):this()
		{
			this.accountNo = accountNo;
		}

		private bool topasFileExists()
		{
			try
			{
				DirectoryInfo di = new DirectoryInfo(FibuSyncConfiguration.Instance.Settings.ImportPath);
				// Any file matching ExportData_*.xml in the import folder counts; a missing or
				// unreadable folder shows the exception text and yields false.
				FileSystemInfo[] fileList = di.GetFiles("ExportData_*.xml");
				if (fileList.Length > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.ToString());
				return false;
			}
		}

		private string getLastTopasExportXML()
		{
			string result = String.Empty;
			// Starts at the smallest date, so the first file always wins its comparison. A later
			// file replaces it only when written strictly later, so among equal times the first
			// one listed stays; files written at 10:00 and 11:00 give the 11:00 one.
			DateTime smallestDateTime = new DateTime(1, 1, 1);
			try
			{
				DirectoryInfo di = new DirectoryInfo(FibuSyncConfiguration.Instance.Settings.ImportPath);
				FileSystemInfo[] fileList = di.GetFiles("ExportData_*.xml");

				foreach (FileSystemInfo fi in fileList)
				{
					if (DateTime.Compare(smallestDateTime, fi.LastWriteTime) < 0)
					{
						smallestDateTime = fi.LastWriteTime;
						result = fi.Name;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.ToString());
			}
			// With no match or after an exception, result stays empty and Path.Combine returns the
			// import folder itself. previewButton_Click calls this only after topasFileExists
			// returned true.
			return Path.Combine(FibuSyncConfiguration.Instance.Settings.ImportPath, result);
		}

		private void transformEFT(string topasDataFile)
		{
			// popInstance runs in finally, so each push is matched by a pop even when reading or
			// rendering throws.
			FibuSyncConfiguration.Instance.pushInstance().deserialize();
			try
			{
				ImportEFTData importData = new ImportEFTData(topasDataFile);

				System.Collections.Generic.List<Common.MessageObject> messages = new System.Collections.Generic.List<Common.MessageObject>();

				System.Collections.Generic.List<Common.MessageObject> informationMessages = new System.Collections.Generic.List<Common.MessageObject>();

				GenericXMLExport export = new GenericXMLExport();
				// ImportEFT receives messages by reference, while runPDF gets the separate
				// informationMessages list.
				export.ImportStrategy = new ImportEFT(importData, FibuSyncConfiguration.Instance.EFTBookingStructure, ref messages);
				// create preview pdf file
				export.runPDF(outputPath, true, informationMessages, String.Format(Resource.GetString("S004"), DateTime.Now.ToString()), accountNo);
			}
			finally
			{
				FibuSyncConfiguration.Instance.popInstance();
			}
		}

		private bool transformSWIFT(string[] fileNames)
		{
			FibuSyncConfiguration.Instance.pushInstance().deserialize();
			try
			{
				ImportSWIFTData importData = new ImportSWIFTData(fileNames);

				System.Collections.Generic.List<Common.MessageObject> messages = new System.Collections.Generic.List<Common.MessageObject>();
				ImportSwift importStrategy = new ImportSwift(importData, FibuSyncConfiguration.Instance.SwiftBookingStructure);

				SwiftTransEditForm editBookingForm = new SwiftTransEditForm(importStrategy, null, ListType.Bookings);
				// The bookings are shown for review first, and only OK renders the PDF.
				if (editBookingForm.ShowDialog(this) == DialogResult.OK)
				{
					GenericXMLExport export = new GenericXMLExport();
					export.ImportStrategy = importStrategy;

					// create preview pdf file
					export.runPDF(outputPath, true, messages, String.Format(Resource.GetString("S005"), DateTime.Now.ToString()), accountNo);

					// The result tells previewButton_Click whether a PDF exists to open;
					// cancelling the booking form returns false.
					return true;
				}
				else 
				{
					messages.Add(new Common.InfoMessage(Classification.Information, Resource.GetString("S007"), Resource.GetString("S006")));
				}

				return false;
			}
			finally
			{
				FibuSyncConfiguration.Instance.popInstance();
			}
		}


		private void transformESR(string esrDataFile)
		{
			FibuSyncConfiguration.Instance.pushInstance().deserialize();
			try
			{
				ImportESRData importData = new ImportESRData(esrDataFile);

				System.Collections.Generic.List<Common.MessageObject> messages = new System.Collections.Generic.List<Common.MessageObject>();
				System.Collections.Generic.List<Common.MessageObject> informationMessages = new System.Collections.Generic.List<Common.MessageObject>();

				GenericXMLExport export = new GenericXMLExport();
				export.ImportStrategy = new ImportESR(importData, FibuSyncConfiguration.Instance.ESRBookingStructure);
				// create preview pdf file
				export.runPDF(outputPath, true, informationMessages, String.Format(Resource.GetString("S008"), DateTime.Now.ToString()), accountNo);
			}
			finally
			{
				FibuSyncConfiguration.Instance.popInstance();
			}
		}


		private void previewButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.exportEFTRadioButton.Checked)
				{
					if (!this.topasFileExists())
					{
						// need for EFT export file from topas
						if (MessageBox.Show(this, Resource.GetString("S009"), Resource.GetString("S263"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
						{
							EFTTransForm importEFTTransForm = new EFTTransForm();
							importEFTTransForm.ShowDialog(this);
						}
					}
					// The check runs again after the prompt, so a preview is produced only if an
					// export file is now in the import folder. Cancelling, or a dialog that leaves
					// no file, ends without a message.
					if (this.topasFileExists())
					{
						this.transformEFT(this.getLastTopasExportXML());
						this.preview();
					}

				}
				else if (this.exportSWIFTRadioButton.Checked)
				{
					// SWIFT takes every chosen name from FileNames, while ESR below reads one from
					// FileName.
					FileChooserForm ofd = new FileChooserForm(Resource.GetString("S240"), Constants.SWIFT_FILTER, true);
					if (ofd.ShowDialog(this).Equals(DialogResult.OK))
					{
						if (this.transformSWIFT(ofd.FileNames))
						{
							this.preview();
						}
					}
				}
				else if (this.exportESRRadioButton.Checked)
				{
					FileChooserForm ofd = new FileChooserForm(Resource.GetString("S239"), Constants.ESR_FILTER, false);
					if (ofd.ShowDialog(this).Equals(DialogResult.OK))
					{
						// transformESR returns nothing, so preview follows whenever the chooser
						// returns OK.
						this.transformESR(ofd.FileName);
						this.preview();
					}
				}
			}
			catch (Exception exc)
			{
				// By the time an exception reaches here, the transform's finally has already
				// popped the configuration instance.
				ExceptionForm exf = new ExceptionForm();
				exf.setException(exc);
				exf.ShowDialog(this);
			}
		}

		private void preview()
		{
			// Starts a process with the PDF path as its file name to open the file just written to
			// outputPath.
			System.Diagnostics.Process proc = new Process();
			proc.StartInfo.FileName = this.outputPath;
			proc.Start();
		}

		private void exportRadioButtons_CheckedChanged(object sender, EventArgs e)
		{
			// Any change of the checked radio button enables the preview button; nothing here
			// disables it again.
			previewButton.Enabled = true;
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountPreviewForm));
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.exportESRRadioButton = new System.Windows.Forms.RadioButton();
            this.exportSWIFTRadioButton = new System.Windows.Forms.RadioButton();
            this.exportEFTRadioButton = new System.Windows.Forms.RadioButton();
            this.previewButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.AccessibleDescription = null;
            this.panelHeader.AccessibleName = null;
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.BackColor = global::FIBUGUI.Classes.AppColor.HeaderBackColor;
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
            this.labelHeader.ForeColor = global::FIBUGUI.Classes.AppColor.LightTextColor;
            this.labelHeader.Name = "labelHeader";
            // 
            // exportESRRadioButton
            // 
            this.exportESRRadioButton.AccessibleDescription = null;
            this.exportESRRadioButton.AccessibleName = null;
            resources.ApplyResources(this.exportESRRadioButton, "exportESRRadioButton");
            this.exportESRRadioButton.BackgroundImage = null;
            this.exportESRRadioButton.Font = null;
            this.exportESRRadioButton.Name = "exportESRRadioButton";
            this.exportESRRadioButton.TabStop = true;
            this.exportESRRadioButton.UseVisualStyleBackColor = true;
            this.exportESRRadioButton.CheckedChanged += new System.EventHandler(this.exportRadioButtons_CheckedChanged);
            // 
            // exportSWIFTRadioButton
            // 
            this.exportSWIFTRadioButton.AccessibleDescription = null;
            this.exportSWIFTRadioButton.AccessibleName = null;
            resources.ApplyResources(this.exportSWIFTRadioButton, "exportSWIFTRadioButton");
            this.exportSWIFTRadioButton.BackgroundImage = null;
            this.exportSWIFTRadioButton.Font = null;
            this.exportSWIFTRadioButton.Name = "exportSWIFTRadioButton";
            this.exportSWIFTRadioButton.TabStop = true;
            this.exportSWIFTRadioButton.UseVisualStyleBackColor = true;
            this.exportSWIFTRadioButton.CheckedChanged += new System.EventHandler(this.exportRadioButtons_CheckedChanged);
            // 
            // exportEFTRadioButton
            // 
            this.exportEFTRadioButton.AccessibleDescription = null;
            this.exportEFTRadioButton.AccessibleName = null;
            resources.ApplyResources(this.exportEFTRadioButton, "exportEFTRadioButton");
            this.exportEFTRadioButton.BackgroundImage = null;
            this.exportEFTRadioButton.Font = null;
            this.exportEFTRadioButton.Name = "exportEFTRadioButton";
            this.exportEFTRadioButton.TabStop = true;
            this.exportEFTRadioButton.UseVisualStyleBackColor = true;
            this.exportEFTRadioButton.CheckedChanged += new System.EventHandler(this.exportRadioButtons_CheckedChanged);
            // 
            // previewButton
            // 
            this.previewButton.AccessibleDescription = null;
            this.previewButton.AccessibleName = null;
            resources.ApplyResources(this.previewButton, "previewButton");
            this.previewButton.BackgroundImage = null;
            this.previewButton.FlatAppearance.BorderColor = global::FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.previewButton.FlatAppearance.MouseOverBackColor = global::FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.previewButton.Font = null;
            this.previewButton.Name = "previewButton";
            this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
            // 
            // AccountPreviewForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.previewButton);
            this.Controls.Add(this.exportESRRadioButton);
            this.Controls.Add(this.exportSWIFTRadioButton);
            this.Controls.Add(this.exportEFTRadioButton);
            this.Controls.Add(this.panelHeader);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountPreviewForm";
            this.ShowInTaskbar = false;
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
