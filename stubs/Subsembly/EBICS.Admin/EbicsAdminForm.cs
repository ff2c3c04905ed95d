// Stands in for Subsembly.EBICS.Admin.EbicsAdminForm, the EBICS bank client's contact administration window.
using System.Windows.Forms;

namespace Subsembly.EBICS.Admin
{
	/// <summary>Lists the contacts of the folder it is given (file name and last change).</summary>
	public class EbicsAdminForm : Form
	{
		public EbicsAdminForm(EbicsContactFolder folder, bool flag)
		{
			Text = folder.Path;
			ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
			list.Columns.Add("Contact", 250);
			list.Columns.Add("Changed", 150);
			foreach (System.IO.FileInfo contact in folder.GetContacts())
				list.Items.Add(new ListViewItem(new[] { contact.Name, contact.LastWriteTime.ToString() }));
			Controls.Add(list);
		}
	}
}
