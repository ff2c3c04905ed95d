// Stands in for the Janus.Windows.CalendarCombo library: CalendarCombo, a date picker (a DateTimePicker).
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	public class CalendarCombo : DateTimePicker
	{
		public CalendarCombo()
		{
			Format = DateTimePickerFormat.Short;
		}

		public DropDownCalendar DropDownCalendar { get; } = new DropDownCalendar();
	}
}
