using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FIBUExport.Configuration;

namespace FIBUGUI.GUI.Configuration
{
    /// <summary>
    /// Shows an HTML overview (a rule, an account, a tab's contents) as text: block ends become
    /// line breaks, table cells are separated by tabs.
    /// </summary>
    public class HTMLBoxControl : UserControl
    {
        private readonly TextBox textBox;

        public HTMLBoxControl()
        {
            textBox = new TextBox();
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.WordWrap = false;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.BackColor = SystemColors.Window;
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
        }

        public void showHTML(string html)
        {
            show(html, string.Empty);
        }

        public void showHTML(string html, string title, CSSStyle style)
        {
            show(html, title);
        }

        private void show(string html, string title)
        {
            html = html ?? string.Empty;
            title = title ?? string.Empty;
            string text = toText(html);
            textBox.Text = title.Length > 0 ? title + "\r\n\r\n" + text : text;
        }

        private static string toText(string html)
        {
            string text = Regex.Replace(html, @"<(head|style|script)\b.*?</\1\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</(p|tr|h\d|div|li|table|caption)\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            text = Regex.Replace(text, @"[ \t]*\r?\n[ \t\r\n]*", "\r\n");
            return WebUtility.HtmlDecode(text).Trim();
        }

        /// <summary>
        /// Prints the shown text, one page after another, on the printer the user picks.
        /// </summary>
        public void showPrintDialog()
        {
            string[] lines = textBox.Lines;
            int next = 0;
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    float lineHeight = Font.GetHeight(e.Graphics);
                    while (next < lines.Length && y + lineHeight <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], Font, Brushes.Black, e.MarginBounds.Left, y);
                        y += lineHeight;
                    }
                    e.HasMorePages = next < lines.Length;
                };
                dialog.Document = document;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    document.Print();
            }
        }
    }
}
