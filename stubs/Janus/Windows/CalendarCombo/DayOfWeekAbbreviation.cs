// Stands in for the Janus.Windows.CalendarCombo library: how day names are abbreviated in the calendar.
namespace Janus.Windows.CalendarCombo
{
	public enum DayOfWeekAbbreviation
	{
		Default,
		FirstLetter,
		FirstTwoLetters,
		Full
	}
}
