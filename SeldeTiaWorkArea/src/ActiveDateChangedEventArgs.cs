/*
 * Event data that carries a single date for the ActiveDateChanged event.
 */
namespace SeldeTia.WorkArea
{
	public class ActiveDateChangedEventArgs:System.EventArgs
	{
		public readonly System.DateTime Date;

		public ActiveDateChangedEventArgs(System.DateTime date)
		{
			Date = date;
		}

	}
}
