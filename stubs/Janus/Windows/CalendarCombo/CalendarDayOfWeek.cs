// Stands in for the Janus.Windows.CalendarCombo library: the first day of the week shown by the calendar.
namespace Janus.Windows.CalendarCombo
{
	public enum CalendarDayOfWeek
	{
		Sunday,
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday,
		Default
	}
}
