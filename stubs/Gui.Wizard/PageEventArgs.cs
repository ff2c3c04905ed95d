// Stands in for the Gui.Wizard library: arguments of CloseFromNext / CloseFromBack; a handler may set Page to jump elsewhere.
using System;

namespace Gui.Wizard
{
	public class PageEventArgs : EventArgs
	{
		public PageEventArgs(WizardPage page)
		{
			Page = page;
		}

		/// <summary>The page shown next.</summary>
		public WizardPage Page { get; set; }
	}
}
