using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUGUI.CustomControls;

namespace FIBUGUI.GUI.Configuration.Language
{
	/// <summary>
	/// Offers the cultures the system knows, by their own name; OK returns the chosen culture name
	/// (e.g. "de-CH") as Util.setDefaultLanguage takes it. The stored language is preselected.
	/// </summary>
	public class LanguageSelectForm : Form
	{
		private ComboBox languageComboBox;
		private AppButton okButton;
		private AppButton cancelButton;

		public LanguageSelectForm()
		{
			Text = Util.SoftwareName;
			ClientSize = new Size(300, 80);
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;

			languageComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Size = new Size(276, 21) };
			okButton = new AppButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(132, 44), Size = new Size(75, 24) };
			cancelButton = new AppButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 44), Size = new Size(75, 24) };
			Controls.AddRange(new Control[] { languageComboBox, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;

			languageComboBox.DisplayMember = "NativeName";
			CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
				.OrderBy(culture => culture.NativeName, StringComparer.CurrentCultureIgnoreCase).ToArray();
			languageComboBox.Items.AddRange(cultures);
			string current = string.IsNullOrEmpty(MasterConfiguration.Instance.Language)
				? CultureInfo.CurrentUICulture.Name : MasterConfiguration.Instance.Language;
			languageComboBox.SelectedItem = cultures.FirstOrDefault(culture => culture.Name == current);
		}

		/// <summary>Culture name of the chosen language.</summary>
		public string SelectedLanguage
		{
			get { return ((CultureInfo)languageComboBox.SelectedItem)?.Name; }
		}
	}
}
