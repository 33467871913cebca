/*
 * Per logical column, records which all-day event rows are taken.
 */
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	internal class LogicalColumnHelper
	{
		internal BitArray RowsUsed = new BitArray(UltraDayView.MAX_ALL_DAY_EVENT_ROWS);
	}
}
