/*
 * Picks, from a date array that the comparisons expect newest first, the entry nearest a target,
 * either by plain distance or relative to a start date. GetClosestDate chooses the strategy. Each
 * strategy clamps targets outside the array's span, then walks adjacent pairs to the first entry
 * on or before the target and decides between it and its later neighbour. Misses return
 * InvalidDate.
 */
using System;

namespace SeldeTia.SharedTypes
{
    public enum DateSearchType {Absolute,Directional};
    public static class DateHelper
    {
        /// <summary>
        /// default(DateTime), equal to DateTime.MinValue; callers compare against InvalidDate to
        /// detect not-found.
        /// </summary>
        private static DateTime invalidDate = new DateTime();

        public static DateTime InvalidDate { get { return invalidDate; } }

        public static DateTime GetClosestDate( DateTime targetDate, DateTime startDate, 
                                                 DateSearchType dateSearchType, DateTime[] dates )                                                
        {
            if( dates == null || dates.Length == 0 )
                return DateHelper.InvalidDate;      // indicates error/not found

            if ( dateSearchType == DateSearchType.Absolute)
                return CloserDateAbsolute( targetDate, dates );
            else
                return CloserDateDirectional( startDate,targetDate, dates );
        }

        private static DateTime CloserDateAbsolute( DateTime targetDate, DateTime[] dates )
        {
            int dateCount = dates.Length;

            if( targetDate >= dates[0] )
                return dates[0];

            if( targetDate <= dates[dateCount-1] )
                return dates[dateCount-1];

            DateTime cursor;
            DateTime previous = dates[0];
            for (int i = 1; i < dateCount; i++)
            {
                cursor = dates[i];
                if (cursor <= targetDate)
                    return CloserDateAbsolute(targetDate, cursor, previous);
                previous = cursor;
            }

            return DateHelper.InvalidDate;      // indicates "not-found"
        }

        /// <summary>
        /// Ties go to previous, the later date. Example: with dates day 10, day 5, day 1 and target
        /// day 7, cursor is day 5 and previous is day 10; 2 days is less than 3, so day 5 wins.
        /// </summary>
        private static DateTime CloserDateAbsolute( DateTime target, DateTime cursor, DateTime previous)
        {
          if( target - cursor < previous - target )   
                return cursor;
          else
                return previous;         
        }

        private static DateTime CloserDateDirectional(DateTime startDate, DateTime targetDate, DateTime[] dates)
        {
            int dateCount = dates.Length;

            if( targetDate >= dates[0] )
            {
                // Target at or past the newest date: return that date only when start is on or
                // after the target or on or before that date, else InvalidDate.
                if( startDate >= targetDate || startDate <= dates[0] )
                    return  dates[0];
                else
                    return DateHelper.InvalidDate;
            }
            else if (targetDate <= dates[dateCount-1] )
            {
                if( startDate <= targetDate || startDate >= dates[dateCount-1] )
                    return  dates[dateCount-1];
                else
                    return DateHelper.InvalidDate;
            }
               
            DateTime cursor;
            DateTime previous = dates[0];
            for (int i = 1; i < dateCount; i++)
            {
                cursor = dates[i];
                if (cursor <= targetDate)
                    return CloserDateDirectional(startDate, targetDate, cursor, previous);
                previous = cursor;
            }

            return DateHelper.InvalidDate;      // indicates "not-found"
        }

        /// <summary>
        /// hours is one second short of a day. Going back (start on or after target), the later
        /// neighbour wins only if it lies more than that after the target and more than that before
        /// the start. Going forward, the earlier neighbour wins only under the mirrored test.
        /// Example: start day 20, target day 7, neighbours day 10 and day 5 gives day 10, since day
        /// 10 is after day 7 23:59:59 and before day 19 00:00:01.
        /// </summary>
        private static DateTime CloserDateDirectional(DateTime start, DateTime target, DateTime cursor, DateTime previous )
        {
            TimeSpan hours = new TimeSpan(23,59,59);       

            
            if (start >= target)
            {
                if (previous > target + hours && previous < start - hours)
                    return previous;    //.. which is closer than cursor
                else
                    return cursor;
            }
            else
            {
                if( cursor < target - hours && cursor > start + hours)
                    return cursor;
                else
                    return previous;
            }
        }
    }
}
