// The calendar objects behind the calendar info component (UltraCalendarInfo, in folder InfragisticsWinUltraWinSchedule):
// years, months and days made when first asked for, the days of the week and the selected date
// ranges. Written from InfragisticsWinUltraWinSchedule's calls and the app's use (GetDay, ActiveDay, SelectedDateRanges).
using System;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    public partial class Year : SubObjectBase
    {
        private readonly Month[] months = new Month[12];
        private Hashtable weeks;

        public Year(UltraCalendarInfo calendarInfo, int year) { CalendarInfo = calendarInfo; YearNumber = year; }
        public UltraCalendarInfo CalendarInfo { get; }
        public int YearNumber { get; }
        public bool Enabled { get; set; } = true;

        public Month GetMonth(int month) => months[month - 1] ?? (months[month - 1] = new Month(this, month));
        public bool MonthExists(int month) => months[month - 1] != null;

        public YearWeek GetWeek(int week)
        {
            if (weeks == null) weeks = new Hashtable();
            if (!(weeks[week] is YearWeek w)) weeks[week] = w = new YearWeek(CalendarInfo, this, week);
            return w;
        }
        public bool WeekExists(int week) => weeks != null && weeks.ContainsKey(week);

        internal void VerifyInitializeEventWasInvoked() { }
        internal void InitCalendarInfo(UltraCalendarInfo calendarInfo) { }
        public void Reset(bool resetChildren) => Enabled = true;
    }

    public partial class Month : YearMonth
    {
        private readonly Day[] days;

        public Month(Year year, int month)
        {
            Year = year;
            MonthNumber = month;
            days = new Day[DateTime.DaysInMonth(year.YearNumber, month)];
        }
        public Year Year { get; }
        public int MonthNumber { get; }

        public Day GetDay(int day, bool create)
        {
            var d = days[day - 1];
            if (d == null && create) days[day - 1] = d = new Day(this, day);
            return d;
        }

        public bool DoesDayHaveActivity(DateTime date, bool includeHidden) => false;
        public IEnumerable Appointments => new Appointment[0];
        public IEnumerable Notes => new Note[0];
        public IEnumerable Holidays => new Holiday[0];
        internal void VerifyInitializeEventWasInvoked() { }
    }

    public partial class Day : SubObjectBase
    {
        public Day(Month month, int day)
        {
            Month = month;
            Date = new DateTime(month.Year.YearNumber, month.MonthNumber, day);
        }
        public DateTime Date { get; }
        public Month Month { get; }
        public bool Enabled { get; set; } = true;
        public bool EnabledResolved => Enabled && Month.Enabled && Month.Year.Enabled;
        public AppointmentsSubsetCollection Appointments { get; set; }
        internal void VerifyInitializeEventWasInvoked() { }
    }

    // Settings of one day of the week (enabled, visible, working hours).
    public partial class DayOfWeek : SubObjectBase
    {
        public DayOfWeek() { }
        internal DayOfWeek(DayOfWeekEnum day)
        {
            DayOfTheWeek = day;
            IsWorkDay = day != DayOfWeekEnum.Saturday && day != DayOfWeekEnum.Sunday;
            WorkDayStartTime = new DateTime(2001, 12, 31, 8, 0, 0);
            WorkDayEndTime = new DateTime(2001, 12, 31, 17, 0, 0);
        }
        public DayOfWeekEnum DayOfTheWeek { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsWorkDay { get; set; }
        public DateTime WorkDayStartTime { get; set; }
        public DateTime WorkDayEndTime { get; set; }
        public DefaultableBoolean IsInWorkingHours(ref TimeSpan start, ref TimeSpan end, bool observeTime, bool includeStart, bool includeEnd)
            => IsWorkDay && (!observeTime || (start < WorkDayEndTime.TimeOfDay && end > WorkDayStartTime.TimeOfDay)) ? DefaultableBoolean.True : DefaultableBoolean.False;

        public static implicit operator DayOfWeek(DayOfWeekEnum day) => new DayOfWeek(day);
        public static explicit operator int(DayOfWeek day) => (int)day.DayOfTheWeek;
    }

    // The seven days of the week.
    public partial class DaysOfWeekCollection : SubObjectsCollectionBase
    {
        private readonly DayOfWeek[] days = new DayOfWeek[7];

        public DaysOfWeekCollection(UltraCalendarInfo calendarInfo) { InitCalendarInfo(calendarInfo); }
        internal void InitCalendarInfo(UltraCalendarInfo calendarInfo) { }
        public DayOfWeek this[DayOfWeekEnum day] => days[(int)day] ?? (days[(int)day] = new DayOfWeek(day));
        public DayOfWeek this[System.DayOfWeek day] => this[(DayOfWeekEnum)day];
        public bool Exists(int day) => day >= 0 && day < 7;
        public override int Count => 7;
        internal void ResetExistingItems() { for (int i = 0; i < 7; i++) days[i] = null; }
    }

    // The date ranges selected in the calendar.
    public partial class SelectedDateRanges : SubObjectsCollectionBase
    {
        public SelectedDateRanges(UltraCalendarInfo calendarInfo, bool alternate) { }
        public int SelectedDaysCount => 0;
        public bool Exists(DateTime date, bool checkEnabled) => false;
        public void Clear() => InternalClear();
    }
}
