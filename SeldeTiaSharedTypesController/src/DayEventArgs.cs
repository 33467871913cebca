/*
 * Carries the calendar date of a day-related event to subscribers.
 */
namespace SeldeTia.SharedTypes
{
	using System;

	public class DayEventArgs : EventArgs
	{
		public readonly DateTime Date;
		public DayEventArgs(DateTime date)
		{
			Date = date;
		}
	}
}
