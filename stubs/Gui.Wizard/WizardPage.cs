// Stands in for the Gui.Wizard library: WizardPage, one page of a Wizard (a panel).
using System;
using System.Windows.Forms;

namespace Gui.Wizard
{
	public class WizardPage : Panel
	{
		/// <summary>Next on this page finishes the wizard.</summary>
		public bool IsFinishPage { get; set; }

		/// <summary>Leaving the page with Next (or Finish).</summary>
		public event PageEventHandler CloseFromNext;

		/// <summary>Leaving the page with Back.</summary>
		public event PageEventHandler CloseFromBack;

		/// <summary>The page was shown by Next.</summary>
		public event EventHandler ShowFromNext;

		/// <summary>The page was shown by Back.</summary>
		public event EventHandler ShowFromBack;

		internal void OnCloseFromNext(Wizard wizard, PageEventArgs e)
		{
			CloseFromNext?.Invoke(wizard, e);
		}

		internal void OnCloseFromBack(Wizard wizard, PageEventArgs e)
		{
			CloseFromBack?.Invoke(wizard, e);
		}

		internal void OnShowFromNext(Wizard wizard)
		{
			ShowFromNext?.Invoke(wizard, EventArgs.Empty);
		}

		internal void OnShowFromBack(Wizard wizard)
		{
			ShowFromBack?.Invoke(wizard, EventArgs.Empty);
		}
	}
}
