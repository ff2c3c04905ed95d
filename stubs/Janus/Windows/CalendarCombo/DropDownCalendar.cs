// Stands in for the Janus.Windows.CalendarCombo library: the settings of a CalendarCombo's drop-down calendar.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	/// <summary>
	/// Only stored in this stub: nothing applies these settings to the calendar shown, as Janus
	/// does.
	/// </summary>
	public class DropDownCalendar
	{
		public string AccessibleDescription { get; set; }

		public string AccessibleName { get; set; }

		public AnchorStyles Anchor { get; set; }

		public Image BackgroundImage { get; set; }

		public ImageLayout BackgroundImageLayout { get; set; }

		public DayOfWeekAbbreviation DayOfWeekAbbreviation { get; set; }

		public DockStyle Dock { get; set; }

		public CalendarDayOfWeek FirstDayOfWeek { get; set; } = CalendarDayOfWeek.Default;

		public Font Font { get; set; }

		public ImeMode ImeMode { get; set; }

		public RightToLeft RightToLeft { get; set; }

		public bool Visible { get; set; } = true;

		public bool WeekNumbers { get; set; }

		public CalendarWeekRule WeekRule { get; set; }
	}
}
