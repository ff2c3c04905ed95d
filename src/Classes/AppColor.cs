using System;
using System.Drawing;

namespace FIBUGUI.Classes
{
	/// <summary>
    /// Farben für den GUI
	/// </summary>
	public struct AppColor
	{
        // Attributes
        private static Color mainColor = GetColor(FIBUGUI.Properties.Settings.Default.MainColor);
        private static Color lightTextColor = GetColor(FIBUGUI.Properties.Settings.Default.LightTextColor);
        private static Color darkTextColor = GetColor(FIBUGUI.Properties.Settings.Default.DarkTextColor);
        private static Color hooverColor = GetColor(FIBUGUI.Properties.Settings.Default.HooverColor);

        /// <summary>
        /// "#" takes hex ARGB, a six-digit value being read as opaque RGB; "r;g;b"
        /// takes three decimals; anything else is a colour name. Malformed input throws during
        /// static initialisation.
        /// </summary>
        private static Color GetColor(string code)
        {
            if (code.StartsWith("#"))
                return Color.FromArgb((code.Length == 7 ? unchecked((int)0xFF000000) : 0) | Convert.ToInt32(code.Substring(1), 16));
            else if (code.Contains(";"))
            {
                var parts = code.Split(new char[] { ';' });
                return Color.FromArgb(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
            }
            else
                return Color.FromName(code);
        }

		// Properties
		public static Color LightTextColor
		{ get { return lightTextColor; } }
        public static Color DarkTextColor
        { get { return darkTextColor; } }
        public static Color HeaderBackColor
        { get { return mainColor; } }
        public static Color ButtonBorderColor
        { get { return mainColor; } }
        public static Color MouseOverBackColor
        { get { return hooverColor; } }
	}
}
