/*
 * Tests a regular expression against text that is typed in or loaded from a SWIFT file, counting
 * the matches and highlighting them. Pattern edits validate the pattern and rerun it in live mode,
 * and the control button forces a run. Each run is a new below-normal worker thread that reads
 * pattern, inputText and isForcedAnalyse, which the UI thread sets before starting it. The worker
 * sends label, highlight and button changes back through Invoke. A running worker is aborted
 * before a new one starts, when the user presses Stop, or when the form closes.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using FIBUExport.Transformation.Import;

using FIBUGUI.Classes;
using FIBUGUI.CustomControls;
using FIBUGUI.GUI.Export;

namespace FIBUGUI.GUI.Misc
{
	public partial class RegExAnalyzer : Form
	{
		private string pattern = String.Empty;
		private string inputText = String.Empty;
		private bool isForcedAnalyse;
		private bool liveModeOn = true;
		/// <summary>
		/// Volatile because FormClosing sets it on the UI thread and the worker's finally block
		/// reads it.
		/// </summary>
		private volatile bool isClosingForm;
		private Thread transformThread;
		/// <summary>
		/// Example: a live run with 1500 matches shows the count in red and highlights only the
		/// first 1001 matches.
		/// </summary>
		private int maxCount4LiveUpdate = 1000;
		/// <summary>
		/// Created once and reused for every help click, and disposed by the close button.
		/// </summary>
		private BookingTextHelpForm bookingTextHelpForm = new BookingTextHelpForm(BookingTextHelpForm.HelpText.REGEX);

		public RegExAnalyzer()
		{
			InitializeComponent();
			this.labelHeader.Text = this.Text;
			this.labelHeader.Location = new System.Drawing.Point(this.Width - this.labelHeader.Width - 6, this.labelHeader.Location.Y - 3);
		}

		private void controlButton_Click(object sender, EventArgs e)
		{
			// While a worker is alive the button reads Stop and aborts it; otherwise it starts a
			// forced run.
			if (IsAnalyzing)
			{
				transformThread.Abort();
			}
			else
			{
				ValidateAndAnalyze(true);
			}
		}

		#region controls

		private delegate void ControlStartStopCallBack(bool isStart);

		private void ControlStartStop(bool isStart)
		{
			// Called from both threads; from the worker, Invoke blocks until the UI thread has
			// applied the change.
			if (this.InvokeRequired)
			{
				ControlStartStopCallBack d = new ControlStartStopCallBack(this.ControlStartStop);
				this.Invoke(d, new object[] { isStart });
			}
			else
			{
				if (isStart)
				{
					controlButton.Text = Resource.GetString("S487"); //Stop               
					controlButton.Image = Properties.Resources.media_stop_red_24;
					// Close and the input box stay disabled during a run, so the text cannot
					// change under the match indexes taken from inputText.
					closeButton.Enabled = false;
					this.richTextBoxInput.Enabled = false;
				}
				else
				{
					controlButton.Text = Resource.GetString("S279"); //Analyze
					controlButton.Image = Properties.Resources.media_play_green;
					closeButton.Enabled = true;
					this.richTextBoxInput.Enabled = true;
				}
			}

		}

		#endregion controls

		#region background process

		private delegate void ProgrressBarStartStoppCallBack(bool isStart);

		/// <summary>
		/// Worker-thread body. The finally block restores the buttons and input box even when the
		/// thread is aborted, unless the form is closing.
		/// </summary>
		private void startAnalyzing()
		{
			try
			{
				ControlStartStop(true);
				Thread.Sleep(100);

				Regex r = new Regex(pattern);
				// Reading Count evaluates every match, so the matching work runs on the worker
				// thread and not on the UI thread.
				MatchCollection mc = r.Matches(inputText);
				updateMatchCount(mc.Count);
				clearText();

				// Checked again here because the live-mode box may have been cleared after the run
				// started; without highlighting, only the count is updated.
				if (isForcedAnalyse || liveModeOn)
				{
					Thread.Sleep(100);
					analyseText(mc);
				}
				Thread.Sleep(100);
			}
			finally
			{
				if (!isClosingForm)
					ControlStartStop(false);
			}
		}

		private delegate void UpdateCount(int count);

		private void updateMatchCount(int count)
		{
			if (this.labelMatches.InvokeRequired)
			{
				UpdateCount d = new UpdateCount(updateMatchCount);
				this.Invoke(d, new object[] { count });
			}
			else
			{
				// A count of -1 is shown as "-", which ValidateAndAnalyze uses when nothing was
				// analysed.
				string text = count < 0 ? "-" : count.ToString();
				string baseText = Resource.GetString("S915");
				// If the resource string has no {0} placeholder, the label keeps its previous
				// text.
				if (baseText.Contains("{0}"))
					this.labelMatches.Text = String.Format(baseText, text); // "Matches: {0}"

				if (liveModeOn && count > maxCount4LiveUpdate)
				{
					this.labelMatches.ForeColor = System.Drawing.Color.Red;
				}
				else
				{
					this.labelMatches.ForeColor = System.Drawing.SystemColors.WindowText;
				}
			}
		}

		private delegate void ClearText();

		private void clearText()
		{
			if (this.richTextBoxInput.InvokeRequired)
			{
				ClearText d = new ClearText(this.clearText);
				this.Invoke(d);
			}
			else
			{
				// Resets all of the text to regular Tahoma 8 with the default colour on white, so
				// no highlight is left from an earlier run.
				this.richTextBoxInput.SelectAll();
				this.richTextBoxInput.SelectionFont = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
				this.richTextBoxInput.SelectionColor = System.Drawing.SystemColors.WindowText;
				this.richTextBoxInput.SelectionBackColor = System.Drawing.Color.White;
			}
		}

		private delegate void UpdateText(MatchCollection matches);

		/// <summary>
		/// Each match is located by its index relative to the end of the previous match, and start
		/// adds up the characters skipped. Example: "ab12cd34" with matches "12" and "34" selects
		/// 2..4, moves start to 4, then selects 6..8.
		/// </summary>
		private void analyseText(MatchCollection matches)
		{
			if (this.InvokeRequired)
			{
				UpdateText d = new UpdateText(this.analyseText);
				this.Invoke(d, new object[] { matches });
			}
			else
			{
				System.Drawing.Font f = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
				int start = 0;
				int c = 0;
				foreach (Match match in matches)
				{
					// Only live runs are capped: c runs from 0 to maxCount4LiveUpdate, so at most
					// 1001 matches are coloured on the UI thread.
					if (!isForcedAnalyse && c > maxCount4LiveUpdate) break;

					// start + currentStart always equals match.Index.
					int currentStart = match.Index - start;
					this.richTextBoxInput.Select(start + currentStart, match.Value.Length);
					this.richTextBoxInput.SelectionFont = f;
					// Alternates the two colours so that adjacent matches can be told apart.
					this.richTextBoxInput.SelectionBackColor = c++ % 2 == 0 ? System.Drawing.Color.LightSkyBlue : System.Drawing.Color.LightSeaGreen;

					int delta = currentStart + match.Value.Length;
					start += delta;
				}
			}
		}

		private bool IsAnalyzing
		{
			get
			{
				if (transformThread != null && transformThread.IsAlive)
				{
					return true;
				}
				return false;
			}
		}

		private void startRegExProcess()
		{
			if (IsAnalyzing)
			{
				// The old run is aborted so that only one worker runs and the latest pattern wins.
				transformThread.Abort();
			}
			transformThread = new Thread(new ThreadStart(this.startAnalyzing));
			transformThread.Priority = ThreadPriority.BelowNormal;
			transformThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
			transformThread.Start();
		}

		#endregion background process

		#region controls events

		private void ValidateAndAnalyze(bool forcedAnalyse)
		{
			bool isValid = false;
			bool analyze = false;
			// An empty pattern leaves isValid false and keeps the previous pattern field, so the
			// box turns MistyRose and the count shows "-".
			if (this.patternTextBox.Text.Length > 0)
			{
				isValid = RegExHelper.IsValid(this.patternTextBox.Text);
				this.pattern = this.patternTextBox.Text;
			}

			if (isValid)
			{
				this.patternTextBox.BackColor = System.Drawing.SystemColors.Window;

				// Needs some input and either live mode or a forced run; the single | gives the
				// same result on bools.
				if (this.richTextBoxInput.Text.Length > 0 && (liveModeOn | forcedAnalyse))
				{
					this.inputText = this.richTextBoxInput.Text;
					this.isForcedAnalyse = forcedAnalyse;
					startRegExProcess();
					analyze = true;
				}
			}
			else
			{
				this.patternTextBox.BackColor = System.Drawing.Color.MistyRose;
			}

			// Reached for an invalid pattern, empty input, or a live edit with live mode off.
			if (!analyze)
			{
				updateMatchCount(-1);
				clearText();
			}
		}

		private void pictureBoxRegExHelp_Click(object sender, EventArgs e)
		{
			if (!bookingTextHelpForm.Visible)
			{
				bookingTextHelpForm.Show(this);
			}
			bookingTextHelpForm.BringToFront();
		}

		private void chooseInputDataFileButton_Click(object sender, EventArgs e)
		{
			// Loading only fills the input box; no analysis runs until the pattern changes or
			// Analyze is pressed.
			openFileDialog1.Filter = Constants.SWIFT_FILTER;
			if (openFileDialog1.ShowDialog().Equals(DialogResult.OK))
			{
				inputDataFileTextBox.Text = openFileDialog1.FileName;
				var swift = ImportSWIFTData.getMT940StreamFromFiles(new string[] { openFileDialog1.FileName });
				StreamReader sr = new StreamReader(swift.SWIFTStream);
				this.richTextBoxInput.Text = sr.ReadToEnd();
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			bookingTextHelpForm.Dispose();
			this.Close();
		}

		private void patternTextBox_TextChanged(object sender, EventArgs e)
		{
			ValidateAndAnalyze(false);
		}

		private void RegExAnalyzer_FormClosing(object sender, FormClosingEventArgs e)
		{
			// isClosingForm is set before the abort so that the worker's finally block leaves the
			// closing form's controls alone.
			if (IsAnalyzing && !e.Cancel)
			{
				isClosingForm = true;
				transformThread.Abort();
			}
		}

		#endregion controls events

		#region property events

		private void liveModeCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Affects only the next run and the red count check.
			this.liveModeOn = liveModeCheckBox.Checked;
		}

		#endregion property events
	}
}
