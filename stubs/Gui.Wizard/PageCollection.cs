// Stands in for the Gui.Wizard library: the pages of a wizard in navigation order.
using System.Collections.ObjectModel;

namespace Gui.Wizard
{
	public class PageCollection : Collection<WizardPage>
	{
		private readonly Wizard wizard;

		internal PageCollection(Wizard wizard)
		{
			this.wizard = wizard;
		}

		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage page in pages)
			{
				Add(page);
			}
		}

		protected override void InsertItem(int index, WizardPage item)
		{
			base.InsertItem(index, item);
			wizard.PageAdded(item);
		}

		protected override void RemoveItem(int index)
		{
			WizardPage page = this[index];
			base.RemoveItem(index);
			wizard.PageRemoved(page);
		}
	}
}
