using System;
using System.Text;
using Infragistics.Shared;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// A data structure that represents a range of dates.
    /// </summary>
    public class DateRange : SubObjectBase
    {
        private UltraCalendarInfo owningCalendarInfo = null;
        private DateTime startDate = DateTime.MinValue;
        private DateTime endDate = DateTime.MaxValue;
        private Day firstDay = null;
        private Day lastDay = null;
        private DaysCollection days = null;

        internal DateRange(UltraCalendarInfo owningCalendarInfo, DateTime startDate, DateTime endDate)
            : base()
        { 
            if (owningCalendarInfo == null)
            {
                throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_7") );
            }

            this.owningCalendarInfo = owningCalendarInfo;

            Reset(startDate, endDate);
        }

        /// <summary>
        /// Gets the start date for the calendar. The calendar will show no dates 
        /// before this date, including  partial dates in the first week.
        /// </summary>
        public Day FirstDay
        {
            get
            {
                if (this.firstDay == null)
                {
                    this.firstDay = this.owningCalendarInfo.GetDay(this.startDate, true);
                }

                return this.firstDay;
            }
        }

        /// <summary>
        /// Gets the end date for the calendar. The calendar will show no dates after
        /// this date, including partial dates in the last week.
        /// </summary>
        public Day LastDay
        {
            get
            {
                if (this.lastDay == null)
                {
                    this.lastDay = this.owningCalendarInfo.GetDay(this.endDate, true);
                }

                return this.lastDay;
            }
        }

        /// <summary>
        /// Gets the end date.
        /// </summary>
        public DateTime EndDate { get { return this.endDate; } }

        /// <summary>
        /// Gets the start date.
        /// </summary>
        public DateTime StartDate { get { return this.startDate; } }

        internal void Reset(DateTime startDate, DateTime endDate)
        {
            if (startDate < endDate)
            {
                this.startDate = UltraCalendarInfo.RemoveTime(startDate);
                this.endDate = UltraCalendarInfo.RemoveTime(endDate);
            }
            else
            {
                this.endDate = UltraCalendarInfo.RemoveTime(startDate);
                this.startDate = UltraCalendarInfo.RemoveTime(endDate);
            }

            this.firstDay = null;
            this.lastDay = null;
            this.days = null;
        }

        /// <summary>
        /// Gets the days that the <see cref="DateRange"/> considers as selected.
        /// </summary>
        public DaysCollection Days
        {
            get
            {
                if (this.days == null)
                {
                    this.days = new DaysCollection(this.CalendarInfo);

                    for (DateTime startDate = this.startDate, endDate = this.endDate; startDate <= endDate; startDate = startDate.AddDays(1.0))
                    {
                        if (this.CalendarInfo.IsDateSelectable(startDate))
                        {
                            this.days.Add(this.CalendarInfo.GetDay(startDate, true));
                        }
                    }

                    this.NotifyPropChange(PropertyIds.SelectedDays);
                }

                return this.days;
            }
        }

        internal bool IsDateInRange(DateTime date)
        {
            DateTime newDate = UltraCalendarInfo.RemoveTime(date);

            if (newDate >= this.startDate && newDate <= this.endDate)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the <see cref="UltraCalendarInfo"/> instance that the <see cref="DateRange"/> is associated with.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
        public UltraCalendarInfo CalendarInfo
        {
            get { return this.owningCalendarInfo; }
        }

        /// <summary>
        /// Clears the <see cref="Days"/> collection. The next time <see cref="Days"/> is retrieved,
        /// it will be recreated and the days will be calculated once again.
        /// </summary>
        internal void ClearDaysCollection()
        {
            this.days = null;
        }
    }
}
