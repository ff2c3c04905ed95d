// Stands in for the Gui.Wizard library: Wizard, shows its pages one at a time with Back / Next (Finish) / Cancel.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
	public class Wizard : UserControl
	{
		private readonly Panel buttonPanel = new Panel();
		private readonly Button backButton = new Button();
		private readonly Button nextButton = new Button();
		private readonly Button cancelButton = new Button();
		private WizardPage activePage;
		private bool nextEnabled = true;

		public Wizard()
		{
			Pages = new PageCollection(this);
			Dock = DockStyle.Fill;
			buttonPanel.Height = 40;
			backButton.Text = "< Back";
			nextButton.Text = "Next >";
			cancelButton.Text = "Cancel";
			foreach (Button button in new[] { backButton, nextButton, cancelButton })
			{
				button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				button.Size = new Size(80, 24);
				buttonPanel.Controls.Add(button);
			}
			backButton.Click += (s, e) => Back();
			nextButton.Click += (s, e) => Next();
			cancelButton.Click += (s, e) => Cancel();
			Controls.Add(buttonPanel);
			PlaceControls();
		}

		public PageCollection Pages { get; }

		/// <summary>The page shown.</summary>
		public WizardPage Page
		{
			get { return activePage; }
		}

		public int PageIndex
		{
			get { return activePage == null ? -1 : Pages.IndexOf(activePage); }
		}

		public bool NextEnabled
		{
			get { return nextEnabled; }
			set { nextEnabled = value; nextButton.Enabled = value; }
		}

		public bool CancelEnabled
		{
			get { return cancelButton.Enabled; }
			set { cancelButton.Enabled = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (activePage == null && Pages.Count > 0)
			{
				ActivatePage(Pages[0]);
			}
		}

		/// <summary>Shows this page (without raising page events).</summary>
		public void ActivatePage(WizardPage page)
		{
			if (page == null || !Pages.Contains(page))
			{
				return;
			}
			if (page.Parent != this)
			{
				Controls.Add(page);
			}
			foreach (WizardPage other in Pages)
			{
				other.Visible = other == page;
			}
			page.BringToFront();
			activePage = page;
			// As in the library, every page starts with Next enabled; its ShowFromNext may close it.
			nextEnabled = true;
			UpdateButtons();
		}

		public void ActivatePage(int index)
		{
			ActivatePage(Pages[index]);
		}

		/// <summary>Leaves the page forward: CloseFromNext, then the page it names (ShowFromNext), or Finish.</summary>
		public void Next()
		{
			EnsureActive();
			if (activePage == null || !nextEnabled)
			{
				return;
			}
			int index = Pages.IndexOf(activePage);
			bool finish = IsFinish(activePage);
			var args = new PageEventArgs(finish ? null : Pages[index + 1]);
			activePage.OnCloseFromNext(this, args);
			if (finish)
			{
				if (args.Page == null || args.Page == activePage)
				{
					CloseForm(DialogResult.OK);
					return;
				}
			}
			if (args.Page == null || args.Page == activePage)
			{
				return;
			}
			ActivatePage(args.Page);
			args.Page.OnShowFromNext(this);
		}

		/// <summary>Goes to the page before: CloseFromBack, then ShowFromBack on the page shown.</summary>
		public void Back()
		{
			EnsureActive();
			int index = PageIndex;
			if (index <= 0)
			{
				return;
			}
			var args = new PageEventArgs(Pages[index - 1]);
			activePage.OnCloseFromBack(this, args);
			if (args.Page == null || args.Page == activePage)
			{
				return;
			}
			ActivatePage(args.Page);
			args.Page.OnShowFromBack(this);
		}

		/// <summary>Closes the form without OK.</summary>
		public void Cancel()
		{
			if (cancelButton.Enabled)
			{
				CloseForm(DialogResult.Cancel);
			}
		}

		internal void PageAdded(WizardPage page)
		{
			if (page.Parent != this)
			{
				Controls.Add(page);
			}
			page.Visible = page == activePage;
			PlaceControls();
			UpdateButtons();
		}

		internal void PageRemoved(WizardPage page)
		{
			if (page == activePage)
			{
				activePage = null;
				if (Pages.Count > 0 && IsHandleCreated)
				{
					ActivatePage(Pages[0]);
				}
			}
			UpdateButtons();
		}

		private void EnsureActive()
		{
			if (activePage == null && Pages.Count > 0)
			{
				ActivatePage(Pages[0]);
			}
		}

		private bool IsFinish(WizardPage page)
		{
			return page.IsFinishPage || Pages.IndexOf(page) == Pages.Count - 1;
		}

		private void CloseForm(DialogResult result)
		{
			Form form = FindForm();
			if (form == null)
			{
				return;
			}
			form.DialogResult = result;
			if (!form.Modal)
			{
				form.Close();
			}
		}

		private void UpdateButtons()
		{
			backButton.Enabled = PageIndex > 0;
			nextButton.Enabled = nextEnabled;
			nextButton.Text = activePage != null && IsFinish(activePage) ? "Finish" : "Next >";
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			PlaceControls();
		}

		/// <summary>Every page, shown or not, fills the area above the buttons.</summary>
		private void PlaceControls()
		{
			Size area = ClientSize;
			buttonPanel.Bounds = new Rectangle(0, Math.Max(area.Height - 40, 0), area.Width, 40);
			foreach (WizardPage page in Pages)
			{
				page.Bounds = new Rectangle(0, 0, area.Width, Math.Max(area.Height - 40, 0));
			}
			int right = area.Width - 8;
			cancelButton.Location = new Point(right - 80, 8);
			nextButton.Location = new Point(right - 176, 8);
			backButton.Location = new Point(right - 260, 8);
		}
	}
}
