/*
 * Decides whether dates, weeks, months and years are enabled or selectable by layering checks that
 * can only disable. The layers are the MinDate..MaxDate range, a table of individually disabled
 * dates, day-of-week settings, month and week objects kept per year, and year-independent month,
 * week, day-of-month and day-of-year settings; week, month and year answers then ask whether any
 * of their days survive. Week numbering rests on GetFirstWeekOfYearDate, which places the start of
 * week 1 from the week rule and the resolved first day of week, and GetWeekNumberForDate, which
 * counts seven-day blocks from the latest such start not after a date. Appointments move between
 * two instances by removal, clearing and re-adding, and this calendar's appearances are restored
 * when any step fails. The rest lazily builds the selection collections and the reminder window,
 * and raises events only when a handler is attached and EventManager allows it, with the event
 * marked in progress while handlers run.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Resources;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Text;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using System.Reflection.Emit;
using System.Runtime.Serialization.Formatters.Soap;
using Infragistics.Win.Misc;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraCalendarInfo : Component, 
									 System.Configuration.IPersistComponentSettings, 
									 IUltraLicensedComponent
	{	
                #region SelectedHolidays
                /// <summary>
                /// Indicates the Holidays that are currently selected in the calendar control
                /// </summary>
                /// <remarks>returns a collection of calendar Holidays that represents the holidays currently selected in the calendar control.</remarks>
                [Browsable(false)]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
                public SelectedHolidaysCollection SelectedHolidays
                {
                    get
                    {
                        // Built on first read, so an instance that never touches selected holidays
                        // allocates nothing; because the handler is attached only inside this null
                        // check, it is hooked once per collection.
                        if (this.selectedHolidays == null)
                        {
                            this.selectedHolidays = new SelectedHolidaysCollection(this);
                            // Property changes inside the collection are passed on to
                            // SubObjectPropChangeHandler on this instance.
                            this.selectedHolidays.SubObjectPropChanged += new SubObjectEventHandler(this.SubObjectPropChangeHandler);
                        }

                        // Every later read returns the same instance, so a caller holding the
                        // collection sees later selection changes.
                        return this.selectedHolidays;
                    }
                }
                #endregion SelectedHolidays
							
                #region SelectedNotes

                /// <summary>
                /// Indicates the notes that are currently selected in the calendar control
                /// </summary>
                /// <remarks>returns a collection of calendar notes that represents the notes currently selected in the calendar control.</remarks>
                [Browsable(false)]
                [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
                public SelectedNotesCollection SelectedNotes
                {
                    get
                    {
                        // Same lazy, hook-once pattern as SelectedHolidays: the notes collection
                        // exists only after the first read and passes its property changes to
                        // SubObjectPropChangeHandler.
                        if (this.selectedNotes == null)
                        {
                            this.selectedNotes = new SelectedNotesCollection(this);
                            this.selectedNotes.SubObjectPropChanged += new SubObjectEventHandler(this.SubObjectPropChangeHandler);
                        }

                        return this.selectedNotes;
                    }
                }

                #endregion SelectedNotes

		#region GetDateForFirstDayOfWeek


		/// <summary>
		/// Returns the date for the first day of the specified date's week.
		/// </summary>
		/// <param name="date">Date to get the week date for.</param>
		/// <returns>Returns the date for the first day of the specified date's week.</returns>
		public DateTime GetDateForFirstDayOfWeek( DateTime date )
		{
			// The year comes from the week calculation rather than date.Year because a date near a
			// year boundary can belong to a week owned by the neighbouring year; e.g. under
			// FirstDay with a Sunday start, when January 1 is a Wednesday, December 29 to 31 of
			// the year before report week 1 of the new year.
			int year;
			int week = this.GetWeekNumberForDate( date, out year );

			// Feeding the pair back yields the date itself when it already falls on the first day
			// of week, otherwise one to six days earlier, because every first-week start is
			// aligned to that weekday.
			return this.GetDateForFirstDayOfWeek( week, year );
		}

		/// <summary>
		/// Returns the week date for the first day of the specified week and year.
		/// </summary>
		/// <param name="week">Week number to get week date for.</param>
		/// <param name="year">Year that the week number occurs in.</param>
		/// <returns>Returns the date for the first day of the specified week in the given year.</returns>
		public DateTime GetDateForFirstDayOfWeek( int week, int year )
		{
			// Week numbers from 1 to 54 are accepted; a number in range but past the year's last
			// week still produces a date, in the following year, so IsWeekNumberValid is the check
			// for whether the week exists.
			if ( week < 1 || week > 54 )
			{
				string errorMsg = SR.GetString("LE_ArgumentOutOfRangeException_49" );
				throw new ArgumentOutOfRangeException( errorMsg, week, SR.GetString("LE_V2_Exception_137") );				
			}

			// Each week adds seven days to the start of week 1; e.g. week 3 starts 14 days after
			// GetFirstWeekOfYearDate(year), which itself may lie in December of the previous year.
			DateTime date = this.GetFirstWeekOfYearDate( year ).AddDays( 7 * ( week - 1 ) );

			return date;
		}
		#endregion // GetDateForFirstDayOfWeek

		
		#region IsWeekEnabled

		/// <summary>
		/// Returns if the week is enabled based on the week, month, year and day settings.
		/// </summary>
		/// <param name="week">Week number to check if its enabled or not.</param>
		/// <param name="year">Year the week is in.</param>
		/// <returns>Returns a boolean indicating if the week is enabled or not.</returns>
		internal bool IsWeekEnabled( int week, int year )
		{
			// First check if the week has been explicitely disabled.
			//
			if ( null != this.weeksOfYear
				&& this.weeksOfYear.Exists( week )
				&& ! this.WeeksOfYear[week].Enabled )
				return false;

			// Next check individual years for week disablement
			//
			if ( this.YearExists( year )
				&& this.GetYear( year ).WeekExists( week )
				&& ! this.GetWeek( week, year ).Enabled )
				return false;

			// The two checks above can only rule the week out; past them the week counts as
			// enabled when any of its seven days passes IsDateEnabled, so a week whose days all
			// sit outside MinDate..MaxDate or are each disabled is reported as disabled.
			DateTime dt = this.GetDateForFirstDayOfWeek( week, year );

			// check if any of the days of the week are enabled.
			//
			for ( int j = 0; j < 7; j++ )
				if ( this.IsDateEnabled( dt.AddDays( j ) ) )
					return true;

			// All seven days failed, for example every one disabled through DaysOfWeek or through
			// the disabled-date table.
			return false;
		}
		#endregion // IsWeekEnabled

		#region IsMonthEnabled

		/// <summary>
		/// Returns if the month is enabled based on the month, year and day settings.
		/// </summary>
		/// <param name="month">Month to check if its enabled or not.</param>
		/// <param name="year">Year the month is in.</param>
		/// <returns>Returns a boolean indicating if the month is enabled or not.</returns>
		internal bool IsMonthEnabled( int month, int year )
		{
			// First check if the month has been explicited disabled
			//
			if ( null != this.monthsOfYear &&
				this.monthsOfYear.Exists( month ) &&
				! this.MonthsOfYear[(YearMonthEnum)month].Enabled )
				return false;


			// Next check individual years for month disablement
			//
			if ( this.YearExists( year )
				&& this.GetYear( year ).MonthExists( month )
				&& ! this.GetMonth( month, year ).Enabled )
				return false;

			// verify if atleast 1 day in the month is enabled
			DateTime dt = new DateTime( year, month, 1 );

			// Every day of the month is tried, e.g. 29 days for February in a leap year, stopping
			// at the first enabled one; year and month must form a valid date or the DateTime
			// constructor above throws ArgumentOutOfRangeException.
			for ( int j = 0; j < System.DateTime.DaysInMonth( year, month ); j++ )
				if ( this.IsDateEnabled( dt.AddDays( j ) ) )
					return true;

			// No day of the month is enabled, so the month is reported disabled even when its own
			// Enabled flags are true.
			return false;
		}
		#endregion IsMonthEnabled

		#region IsYearEnabled

		/// <summary>
		/// Returns if the year is enabled based on the year and day settings.
		/// </summary>
		/// <param name="year">Year to check if it's enabled or not.</param>
		/// <returns>Returns a boolean indicating if the year is enabled or not.</returns>
		internal bool IsYearEnabled( int year )
		{
			//first check if the year has been explicitely disabled
			if ( this.YearExists( year ) && ! this.GetYear( year ).Enabled )
				return false;			

			// verify if atleast 1 month in the year is enabled

			for ( int i = 1; i <= 12; i++)
				if ( this.IsMonthEnabled( i, year ) )
					return true;

			// Only reached after all twelve months, up to 366 IsDateEnabled calls, found no
			// enabled day; an explicitly disabled Year object short-circuits before any of that
			// work.
			return false;
		}
		#endregion IsYearEnabled

		#region IsDateEnabled

		/// <summary>
		/// Returns if the specified date is enabled or not based on the day, month, year and week States.
		/// </summary>
		/// <param name="date">Date that is to be checked for validate.</param>
		/// <returns>Returns a boolean indicating whether this date is currently enabled or not.</returns>
		internal bool IsDateEnabled( DateTime date )
		{
			//first check if date is in the valid min and max range
			if ( DateTime.Compare( date, this.MinDate ) < 0 || DateTime.Compare( date, this.MaxDate ) > 0 )
				return false;
			
			//check if the date is explicitely disabled
			if ( this.IsDateDisabled( date ) )
				return false;

			// check the day of the week.
			//
			if ( this.DaysOfWeek.Exists( (int)date.DayOfWeek ) &&
				! this.DaysOfWeek[(DayOfWeekEnum)date.DayOfWeek].Enabled )
				return false;

			// The week number is computed once under the current week rule and first day of week,
			// and reused by both the per-year week lookup and the year-independent WeeksOfYear
			// check below.
			int week = this.GetWeekNumberForDate( date );

			// Then check individual years for any day, month or week disablement
			//
			if ( this.YearExists( date.Year ) )
			{
				// A Year object exists only if something was set for that year; through it a
				// disabled year, a disabled month of that year or a disabled week of that year
				// each rule the date out.
				Year yearObj = this.GetYear( date.Year );

				if ( ! yearObj.Enabled )
					return false;

				// Missing month or week entries become null and are skipped, so only an entry that
				// exists and has Enabled false can disable the date.
				YearMonth yearMonth = yearObj.MonthExists( date.Month )
					? yearObj.GetMonth( date.Month )
					: null;

				if ( null != yearMonth && ! yearMonth.Enabled )
					return false;

				YearWeek yearWeek = yearObj.WeekExists( week )
					? yearObj.GetWeek( week )
					: null;

				if ( null != yearWeek && ! yearWeek.Enabled )
					return false;
			}

			// check the month of the year
			//
			if ( null != this.monthsOfYear &&
				this.MonthsOfYear.Exists( date.Month ) &&
				! this.MonthsOfYear[ (YearMonthEnum)date.Month ].Enabled )
				return false;

			// check the week of the year
			//
            if (null != this.weeksOfYear &&
                this.WeeksOfYear.Exists(week) &&
                !this.weeksOfYear[week].Enabled)
                return false;

			// check the day of the month
			//
			if ( null != this.daysOfMonth &&
				this.DaysOfMonth.Exists( date.Day ) &&
				! this.DaysOfMonth[date.Day].Enabled )
				return false;
            
            // check the day of the year
            //
            if (null != daysOfYear &&
                daysOfYear.Exists(date.Month, date.Day) &&
                !daysOfYear[date.Month, date.Day].Enabled)
                return false;

            // Every layer either had no entry or left the date enabled; because each layer can
            // only return false, an entry marked enabled in one layer never overrides a disable
            // from another.
            return true;
        }
		#endregion IsDateEnabled


		#region IsDateDisabled
		/// <summary>
		/// A null table means no date was ever explicitly disabled; otherwise the lookup matches
		/// DateTime keys exactly, to the tick, so the time part of the stored and queried values
		/// must agree.
		/// </summary>
		internal bool IsDateDisabled( DateTime date )
		{
			return null != this.disabledDates &&
				this.disabledDates.ContainsKey( date );
		}
		#endregion // IsDateDisabled

		#region ProcessDayEnabledStateChanged
		/// <summary>
		/// Keeps disabledDates holding exactly the explicitly disabled dates: disabling adds a key,
		/// enabling removes it, repeating either is a no-op, and the table returns to null once
		/// empty so IsDateDisabled stays a null check in the common case.
		/// </summary>
		internal void ProcessDayEnabledStateChanged( DateTime date, bool enabled )
		{
			// if this date has never been explicitly disabled 
			// and we are tying to enable it we can skip any work
			//
			if ( null == this.disabledDates )
			{
				// Enabling a date when nothing is tracked has nothing to undo, so the table is
				// only created for a disable.
				if ( enabled )
					return;

				this.disabledDates = new Hashtable(10);
			}

			// The stored value is false, and the lookups in this class test only the key. Trace:
			// disabling D adds D, a second disable of D returns at the next check, enabling D
			// removes it, the count drops to 0 and the table is released.
			bool exists = this.disabledDates.ContainsKey( date );

			// If date is already disabled and we now want to disable it
			// no work needs to be done as we are just calling SetDayEnabled(date,false)
			// more than once.
			//
			if ( exists && ! enabled )
				return;

			// If date is disabled and we want to enable it
			// then we must remove it from the collection.
			//
			if ( exists && enabled != false )
				this.disabledDates.Remove( date );

			// if the date was not tracked and we are explicitly disabling it.. Track it.
			//
			if ( ! exists && ! enabled )
				this.disabledDates.Add( date, false );

			// if all dates are enabled, destroy the hash to save memory
			//
			if ( this.disabledDates.Count == 0 )
				this.disabledDates = null;
		}
		#endregion // ProcessDayEnabledStateChanged
		
		#region IsDateSelectable

		/// <summary>
		/// Returns whether the specified date is 
		/// selectable and thus able to be selected
		/// in the calendar.
		/// </summary>
		/// <param name="date">Date that is to be checked for validate.</param>
		/// <returns>Returns a boolean indicating whether this date is currently selectable.</returns>
		internal bool IsDateSelectable( DateTime date )
		{
			//first check if date is in the valid min and max range
			if ( DateTime.Compare( date, this.MinDate ) < 0 || DateTime.Compare( date, this.MaxDate ) > 0 )
				return false; 	
			
			//check if the day of week is visible
			if ( !( this.DaysOfWeek )[ (DayOfWeekEnum)date.DayOfWeek ].Visible ||
				! this.IsDateEnabled( date ) )
				return false;

			// A date is selectable only inside MinDate..MaxDate, on a visible day of week and when
			// enabled; IsDateEnabled repeats the range check, so the first test just exits
			// earlier.
			return true;
		}
		#endregion IsDateSelectable

		#region YearExists

		// This is private because ultraCalendarInfo Years
		// cannot be randomly deleted like VB collections can be
		// The only way you can delete ultraCalendarInfo year objects is
		// by assigning yearMonth, yearWeek or yearDay to another parent year
		// or by deleting yearMonth, yearWeek or yearDay
		//
		private bool YearExists( int year )
		{
			// Keys are the year number in string form, e.g. year 5 under "5", so every lookup must
			// build the key the same way; a null yearHash means no Year entry exists yet.
			return this.yearHash != null &&
				this.yearHash.ContainsKey( year.ToString() );
		}
		#endregion YearExists


		#region LastWeekNumberInYear

		/// <summary>
		/// Returns the numeric value of the last week in the specified year considering the currently set Week Rule.
		/// </summary>
		/// <param name="year">The year to get the last week number.</param>
		/// <returns>A numeric value representing the Week Number of the last week in the year.</returns>
		/// <seealso cref="WeekRule"/>
		/// <seealso cref="GetWeekNumberForDate(DateTime)"/>
		public int LastWeekNumberInYear( int year )
		{
			// Walks back from December 31 past days that GetWeekNumberForDate assigns to week 1 of
			// the next year, and returns the number of the first day that is not; e.g. if December
			// 29 to 31 open next year's week 1, December 28's number, such as 52, is the result.
			DayOfWeek firstDayOfWeek = this.FirstDayOfWeekResolved;
			Calendar calendar = CultureInfo.CurrentCulture.Calendar;

			DateTime date = new DateTime( year, 12, 31 );
			// Under FirstFullWeek, week 1 never starts before January 1, so the loop does not run;
			// under FirstDay it can step back up to six days and under FirstFourDayWeek up to
			// three.
			while (this.GetWeekNumberForDate(  date  ) == 1)
				date = date.AddDays( -1 );
			
			return this.GetWeekNumberForDate(  date  );
		}
		#endregion //LastWeekNumberInYear

		#region GetFirstWeekOfYearDate

		/// <summary>
		/// Returns the first week of the specified year
		/// </summary>
		/// <param name="year">Year the first week date is to be returned for considering the currently set Week Rule.</param>
		/// <returns>DateTime value representing the date of the first week in the specified year.</returns>
		public DateTime GetFirstWeekOfYearDate( int year )
		{
			CalendarWeekRule weekRule = this.weekRule;
			DayOfWeek firstDayOfWeek = (DayOfWeek)this.FirstDayOfWeekResolved;
			Calendar calendar = CultureInfo.CurrentCulture.Calendar;
			// A year outside 1 to 9999 throws here, before the try block, and the exception
			// reaches the caller.
			DateTime firstWeekOfYearDate = new DateTime( year, 1, 1 );
			// The difference runs from -6 to 6, January 1's weekday minus the first day of week
			// with both numbered 0 for Sunday to 6 for Saturday; each rule below moves January 1
			// to a date that falls on the first day of week.
			int dayOfWeekDifference = (int)( firstWeekOfYearDate.DayOfWeek ) - (int)firstDayOfWeek;
			try
			{
				// We use the information the end user provided to mimic
				// the algorithm in the System.Globalization.GregorianCalendar class.
				switch ( weekRule ) 
				{
					// Week 1 is the first week with at least four January days. A difference of 0
					// to 3 means January 1 sits at most three days into its week, so that week
					// qualifies and starts -difference days earlier; e.g. a Monday start with
					// January 1 on a Thursday gives 3 and a start of December 29.
					case CalendarWeekRule.FirstFourDayWeek:
						if ( dayOfWeekDifference > 3 ) 
						{
							// Above 3, the week holding January 1 has fewer than four January
							// days, so week 1 begins at the next week start; e.g. January 1 on a
							// Saturday with a Monday start gives 5 and moves forward 2 days to
							// January 3.
							firstWeekOfYearDate = firstWeekOfYearDate.AddDays( 7 - dayOfWeekDifference );
						}
						else if ( dayOfWeekDifference < -3 )
						{
							// Below -3, the week start is 7 + difference days before January 1 and
							// that week keeps at least four January days; e.g. January 1 on a
							// Sunday with a Friday start gives -5, so week 1 starts December 30
							// and holds January 1 to 5.
							firstWeekOfYearDate = firstWeekOfYearDate.AddDays( -( 7 + dayOfWeekDifference ) );
						} 
						else
						{
							// Covers -3 to 3. For -3 to -1 the week holding January 1 has only one
							// to three January days, so adding -difference moves forward to the
							// next week start; e.g. January 1 on a Sunday with a Monday start
							// gives -1 and week 1 starts January 2.
							firstWeekOfYearDate = firstWeekOfYearDate.AddDays( -dayOfWeekDifference );
						}
						break;
					// Week 1 is the first week that starts on or after January 1, so the date only
					// moves forward: 7 - difference days when positive, -difference when negative,
					// and not at all on zero; e.g. January 1 on a Wednesday with a Sunday start
					// moves forward 4 days to January 5.
					case CalendarWeekRule.FirstFullWeek:
						if ( dayOfWeekDifference > 0 )
						{
							firstWeekOfYearDate = firstWeekOfYearDate.AddDays( 7 - dayOfWeekDifference );
						}
						else if ( dayOfWeekDifference < 0 ) 
						{
							firstWeekOfYearDate = firstWeekOfYearDate.AddDays( -dayOfWeekDifference );
						}
						break;
					// Week 1 is the week holding January 1, so the date moves back to the
					// preceding week start, and any other rule value also lands here; e.g. January
					// 1 on a Sunday with a Monday start gives -1 and moves back 6 days to December
					// 26.
					case CalendarWeekRule.FirstDay:
					default:
						if ( dayOfWeekDifference < 0 )
						{
							firstWeekOfYearDate = firstWeekOfYearDate.AddDays( -( 7 + dayOfWeekDifference  ) );
						} 
						else
						{
							firstWeekOfYearDate = firstWeekOfYearDate.AddDays( -dayOfWeekDifference );
						}
						break;
				}
			} 
			catch
			{
				// AddDays throws when the result would fall before DateTime.MinValue, which a
				// backward move from January 1 of year 1 can cause; week 1 of year 1 then starts
				// on January 1 itself, and for any other failing year the unadjusted January 1 is
				// returned.
				if ( year == 1 )
				{
					firstWeekOfYearDate = new DateTime( 1, 1, 1 );
				}
			}
			return firstWeekOfYearDate;
		}
		#endregion // GetFirstWeekOfYearDate

		#region GetWeekNumberForDate

		/// <summary>
		/// Returns the Week Number for the specified date.
		/// </summary>
		/// <param name="date">The date to check.</param>
		/// <returns>A numeric value representing the Week Number the date falls in.</returns>
		/// <remarks>Returns a value between 1 to 54. 54 is only used when FirstDayOfWeek is equal to Friday, Saturday or Sunday and the currently set culture has only 12 months i.e. 52 weeks.</remarks>
		public int GetWeekNumberForDate( DateTime date )
		{
			// Same calculation as the overload below, with the owning year discarded.
			int yearContainingWeek;
			return this.GetWeekNumberForDate( date, out yearContainingWeek );
		}

		/// <summary>
		/// Returns the Week Number for the specified date and outputs the calculated year the date falls in.
		/// </summary>
		/// <param name="date">The date to check.</param>
		/// <param name="yearContainingWeek">The year that contains the week the date falls in.</param>
		/// <returns>A numeric value representing the Week Number the date falls in.</returns>
		/// <remarks>Returns a value between 1 to 54. 54 is only used when FirstDayOfWeek is equal to Friday, Saturday or Sunday and the currently set culture has only 12 months i.e. 52 weeks.</remarks>
		public int GetWeekNumberForDate( DateTime date, out int yearContainingWeek )
		{
			// The search starts one year ahead because a late-December date can already belong to
			// week 1 of the next year; for year 9999 it starts at 9999, since DateTime cannot hold
			// year 10000.
			int year;
			if ( date.Year < DateTime.MaxValue.Year )
				year = date.Year + 1;
			else
				year = date.Year;

			// The result is whole weeks since the found start plus one; e.g. a date 17 days after
			// it gives 17 / 7 = 2 and week 3, and the start date itself is week 1.
			DateTime firstWeekOfYearDate = GetFirstWeekOfYearDate( year );

			// Steps back a year at a time until week 1 starts on or before the date, usually one
			// or two iterations; an early-January date that precedes its own year's week 1 ends up
			// in the previous year with a high number such as 52 or 53.
			while ( firstWeekOfYearDate > date )
				firstWeekOfYearDate = GetFirstWeekOfYearDate( --year );

			// Set the year out parameter to the year containing the week date falls in.
			yearContainingWeek = year;

			// Get the difference in days between the date and the beginning of the week
			TimeSpan dif = date.Subtract( firstWeekOfYearDate );

			// Return the number of weeks from the first week of the year to the date's week.
			return (dif.Days / 7) + 1;
		}
		#endregion //GetWeekNumberForDate

		#region IsDateFirstDayOfWeek
		internal bool IsDateFirstDayOfWeek( DateTime date )
		{
			// True when the date's weekday equals the resolved first day of week, compared by
			// their numeric values.
			return (int)this.FirstDayOfWeekResolved == (int)date.DayOfWeek;
		}
		#endregion // IsDateFirstDayOfWeek

		#region GetWeekNumberForFirstDayOfMonth

		/// <summary>
		/// Returns the Week Number occured on first day of the specified month and year.
		/// </summary>
		/// <param name="month">Month of the year.</param>
		/// <param name="year">Year.</param>
		/// <returns>A numeric value representing the Week Number.</returns>
		public int GetWeekNumberForFirstDayOfMonth( int month, int year )
		{
			// The month and year must form a valid date or the constructor throws; the week may
			// belong to the previous year, e.g. under FirstFullWeek January 1 reports the previous
			// year's last week unless it falls on the first day of week.
			DateTime firstDate = new DateTime( year, month, 1 );
			return GetWeekNumberForDate( firstDate );
		}
		#endregion //GetWeekNumberForFirstDayOfMonth

		#region GetWeekNumberForLastDayOfMonth

		/// <summary>
		/// Returns the Week Number occured on last day of the specified month and year .
		/// </summary>
		/// <param name="month">Month of the year.</param>
		/// <param name="year">Year.</param>
		/// <returns>A numeric value representing the Week Number.</returns>
		public int GetWeekNumberForLastDayOfMonth( int month, int year )
		{
			// DaysInMonth gives the last day, e.g. 29 for February in a leap year; for December
			// the result can be week 1 of the next year under FirstDay or FirstFourDayWeek.
			DateTime lastDate = new DateTime( year, month, DateTime.DaysInMonth( year, month ) );
			return GetWeekNumberForDate( lastDate );
		}
		#endregion //GetWeekNumberForLastDayOfMonth

		#region IsWeekNumberValid
		internal bool IsWeekNumberValid( int week, int year )
		{
			// Valid means not past the year's last week under the current rule and first day of
			// week; e.g. in a year whose last week is 52, week 53 is invalid. Each call walks back
			// from December 31 through LastWeekNumberInYear.
			return week <= this.LastWeekNumberInYear(year);
		}
		#endregion // IsWeekNumberValid
		
		#region WeekDoesNotExistErrorString
		internal string WeekDoesNotExistErrorString( int week, int year )
		{
			// Builds a fixed English message, not read from resources, naming the week, the year,
			// the week rule and the resolved first day of week.
			StringBuilder sb = new StringBuilder();
			sb.Append( "Week #" );
			sb.Append( week );
			sb.Append( " does not exist in year ");
			sb.Append( year );
			sb.Append( " based on the current week rule [" );
			sb.Append( this.WeekRule.ToString() );
			sb.Append( "] and starting day of week [");
			sb.Append( this.FirstDayOfWeekResolved.ToString() );
			sb.Append( "].");
			return sb.ToString();
		}
		#endregion WeekDoesNotExistErrorString

		#region ReparentAppointment

		/// <summary>
		/// Moves the appointment from the this calendar to the destination calendar.
		/// </summary>
		/// <param name="appointment">Appointment instance to move</param>
		/// <param name="destination">Destination UltraCalendarInfo object instance to move the appointment instance to.</param>
		/// <returns>Returns a boolean indicating whether the operation was successful.</returns>
		internal bool ReparentAppointment( Appointment appointment, UltraCalendarInfo destination )
		{
			// Null, disposed, null-destination and same-calendar requests all return false before
			// any state changes.
			if ( appointment == null )
				return false;

			if ( appointment.Disposed )
				return false;

			if ( destination == null )
				return false;

			if ( destination == this )
				return false;

			// Declared here so we could restore the appearances in the event the
			// reparenting failed.
			//
			bool resetAppearance = false;

			// Selection is captured before removal so that, if the destination rejects the
			// appointment and it is added back here, the returned instance can be reselected.
			bool wasSelected = appointment.Selected;

			// Every step sits inside the try, so the finally block always clears IsBeingReparented
			// and rechecks reminders, even when a step throws.
			try
			{
				// Set the IsBeingReparented flag.
				//
				appointment.IsBeingReparented = true;

				// Any open appointment dialog or reminder dialog of this appointment is closed
				// before it leaves this calendar.
				if ( null != appointment.apptDialog )
					appointment.apptDialog.Close( );

				if ( null != appointment.reminderDialog )
					appointment.reminderDialog.Close( );

				// Also reset the appointment's appearances collection before reparenting
				// it so the appointment can do so based on the new calendar's settings.
				// 
				appointment.SetAppearancesCollection( null );

				// Removal is verified with Contains rather than assumed; if the appointment is
				// still here the move stops, and resetAppearance makes the finally block give back
				// this calendar's appearances.
				this.Appointments.Remove( appointment );

				if ( this.Appointments.Contains( appointment ) )
				{
					resetAppearance = true;
					return false;
				}

				// Runs only after removal was confirmed, and before the destination's Add.
				appointment.ClearCalendarInfo( );

				// Acceptance is verified the same way; on rejection the appointment is added back
				// to this calendar, its earlier selection restored and its appearances reset, so
				// it returns to where it started.
				destination.Appointments.Add( appointment );

				if ( ! destination.Appointments.Contains( appointment ) )
				{
					appointment = this.Appointments.Add( appointment );
					if ( wasSelected )
						appointment.Selected = wasSelected;
					resetAppearance = true;
					return false;
				}

				// On success resetAppearance stays false, so the appointment keeps the null
				// appearances collection set above.
				return true;
			}
			catch ( Exception )
			{
				// Any exception is swallowed, and the method returns false after the finally block
				// restores this calendar's appearances.
				resetAppearance = true;
			}
			finally
			{
				// If the reparenting operation failed then reset the appearances back
				// to the old calendar. Otherwise the appointment will end up not
				// being associated with any calendar at all.
				// 
				if ( resetAppearance )
					appointment.SetAppearancesCollection( this.Appearances );

				// Reset the IsBeingReparented flag.
				//
				appointment.IsBeingReparented = false;

				// Runs on every outcome after the flag is cleared, so the reminder timer is
				// rechecked whether the appointment moved or stayed.
				if ( appointment.HasReminder )
					appointment.CheckTimer( );
			}

			// Reached only when the catch block ran; every other path returns from inside the try.
			return false;
		}	
		#endregion	// ReparentAppointment

		#region DoDateRangesIntersect 

		/// <summary>
		/// Returns a boolean indicating whether the specified date ranges intersect.
		/// </summary>
		/// <param name="rangeStart1">Start of the first date range.</param>
		/// <param name="rangeEnd1">End of the first date range.</param>
		/// <param name="rangeStart2">Start of the second date range.</param>
		/// <param name="rangeEnd2">End of the second date range.</param>
		/// <returns>Returns a boolean indicating whether the specified date ranges intersect.</returns>
		internal static bool DoDateRangesIntersect( DateTime rangeStart1, DateTime rangeEnd1, DateTime rangeStart2, DateTime rangeEnd2 )
		{
			// Ranges are treated as closed, so touching at an endpoint counts as intersecting;
			// e.g. day 1-5 and day 5-9 intersect, day 1-5 and day 6-9 do not, and swapping the two
			// ranges gives the same answer.
			return ! ( rangeEnd1 < rangeStart2 || rangeStart1 > rangeEnd2 );
		}	
		#endregion	// DoDateRangesIntersect 

		#region AreDateRangesAdjacent

		/// <summary>
		/// Exclusive or means exactly one pair of endpoints must coincide; e.g. day 1-5 and day 5-9
		/// are adjacent, but two identical zero-length ranges, where both pairs coincide, are not.
		/// </summary>
		internal static bool AreDateRangesAdjacent( DateTime rangeStart1, DateTime rangeEnd1, DateTime rangeStart2, DateTime rangeEnd2 )
		{
			// Return true if either rangeEnd2 is the same as rangeStart1 or rangeStart2 is same as rangeEnd1,
			// but not both.
			//
			
			return ( rangeEnd2 == rangeStart1 ) ^ ( rangeStart2 == rangeEnd1 );
		}	
		#endregion	// AreDateRangesAdjacent
	
		#region DisplayReminderDialog

		/// <summary>
		/// private property ReminderDialog which is returned
		/// lazily
		/// </summary>
		private ReminderDialog ReminderDialog
		{
			// A new form replaces one that was never built or is already disposed, for instance
			// after the window was closed, so callers always get an undisposed instance.
			get
			{
				if ( this.reminderDialog == null || this.reminderDialog.IsDisposed )
					reminderDialog = new ReminderDialog( this );

				return reminderDialog;
			}
		}
	  
		internal void DisplayReminderDialog( Appointment appointment )
		{
			// The whole display is wrapped so any exception, including one from an event handler,
			// is swallowed; a handler that sets Cancel keeps the appointment out of the window.
			try
			{
				CancelableAppointmentEventArgs e = new CancelableAppointmentEventArgs( appointment );

				this.OnBeforeDisplayReminderDialog( e );

				if ( ! e.Cancel )
				{
					// The appointment joins the window whether or not it is visible; window state
					// and Show are applied only when it is hidden, so an open window keeps its
					// current state.
					this.ReminderDialog.AddAppointmentReminder( appointment );

					if ( !this.ReminderDialog.Visible )
					{
						// Check to see if the currently active form is modal and in that
						// case minimize the reminder window.
						//
						Form activeForm = ScheduleUtilities.ActiveForm;
						// Reads the reminderDialog field directly, which the ReminderDialog getter
						// just used has already set; the window starts minimized when the active
						// form is modal or is itself minimized, otherwise Normal.
						if ( null != activeForm && activeForm.Modal
							|| null != activeForm && activeForm.WindowState == System.Windows.Forms.FormWindowState.Minimized )
							this.reminderDialog.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						else
							this.reminderDialog.WindowState = System.Windows.Forms.FormWindowState.Normal;

						// Show opens the window modeless, so the call returns at once.
						this.reminderDialog.Show( );
					}
				}
			}
			catch
			{
				// In terms of error handling this is considered a low priority
				// operation. If this fails ( such as in the case of the control
				// having been disposed ), It should fail quietly
			}
		}
		#endregion DisplayReminderDialog

		#region OnCalendarInfoChanged
		/// <summary>
		/// Occurs whenever any properties of the CalendarInfo object changes causing it to become dirty (i.e. modified).
		/// </summary>
		protected virtual void OnCalendarInfoChanged( CalendarInfoChangedEventArgs e )
		{
			// Raising pattern shared by every On method below: with no subscriber, or when
			// EventManager.CanFireEvent refuses this id, no handler is called; otherwise the id is
			// counted in progress around the handler call and uncounted in finally, even if a
			// handler throws.
			if ( null == this.onCalendarInfoChanged )
				return;

			// When firing is refused, the args come back untouched, so a caller reading them sees
			// the values it built.
			if ( !EventManager.CanFireEvent( CalendarInfoEventIds.CalendarInfoChanged ) )
				return;

			EventManager.IncrementInProgress( CalendarInfoEventIds.CalendarInfoChanged );
			try
			{
				this.onCalendarInfoChanged( this, e );
			}
			finally
			{
				EventManager.DecrementInProgress( CalendarInfoEventIds.CalendarInfoChanged );
			}
		}
		#endregion OnCalendarInfoChanged


		#region OnInitializeDay
		/// <summary>
		/// Indicates that a ultraCalendarInfo day object has been created.
		/// </summary>
		/// <remarks>Use the event to override the states of the day objects</remarks>
		protected virtual void OnInitializeDay( InitializeDayEventArgs e )
		{
			// Nested form of the same guard: handler check first, then CanFireEvent for
			// InitializeDay, with the in-progress count held only while the handlers run.
			if ( null != this.onInitializeDay )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.InitializeDay ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.InitializeDay );
				try
				{
					this.onInitializeDay( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.InitializeDay );
				}
			}
		}
		#endregion OnInitializeDay

		#region OnInitializeWeek
		/// <summary>
		/// Indicates that a ultraCalendarInfo week object has been created.
		/// </summary>
		/// <remarks>Use the event to override the states of the week objects</remarks>
		protected virtual void OnInitializeWeek( InitializeWeekEventArgs e )
		{
			// Same guard under the InitializeWeek id; when refused, no handler sees the week's
			// args.
			if ( null != this.onInitializeWeek )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.InitializeWeek ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.InitializeWeek );
				try
				{
					this.onInitializeWeek( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.InitializeWeek );
				}
			}
		}
		#endregion OnInitializeWeek

		#region OnInitializeMonth
		/// <summary>
		/// Indicates that a ultraCalendarInfo month object has been created.
		/// </summary>
		/// <remarks>Use the event to override the states of the day objects</remarks>
		protected virtual void OnInitializeMonth( InitializeMonthEventArgs e )
		{
			// Same guard under the InitializeMonth id; the decrement in finally keeps the count
			// balanced if a handler throws.
			if ( null != this.onInitializeMonth )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.InitializeMonth ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.InitializeMonth );
				try
				{
					this.onInitializeMonth( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.InitializeMonth );
				}
			}
		}
		#endregion OnInitializeMonth

		#region OnInitializeYear
		/// <summary>
		/// Indicates that a ultraCalendarInfo year object has been created.
		/// </summary>
		/// <remarks>Use the event to override the states of the day objects</remarks>
		protected virtual void OnInitializeYear( InitializeYearEventArgs e )
		{
			// Same guard under the InitializeYear id.
			if ( null != this.onInitializeYear )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.InitializeYear ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.InitializeYear );
				try
				{
					this.onInitializeYear( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.InitializeYear );
				}
			}
		}
		#endregion OnInitializeYear

		#region OnAfterActiveDayChanged

		/// <summary>
		/// Occurs after the active day of a Calendar widget has changed.
		/// </summary>
		protected virtual void OnAfterActiveDayChanged( AfterActiveDayChangedEventArgs e )
		{
			// Same guard under AfterActiveDayChanged; each method passes one id to all three
			// EventManager calls, and those must match for the count to balance.
			if ( null != this.onAfterActiveDayChanged )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.AfterActiveDayChanged ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.AfterActiveDayChanged );
				try
				{
					this.onAfterActiveDayChanged( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.AfterActiveDayChanged );
				}
			}
		}
		#endregion OnAfterActiveDayChanged

		#region OnBeforeActiveDayChanged
		/// <summary>
		/// Occurs before the active day of a Calendar widget has changed.
		/// </summary>
		protected virtual void OnBeforeActiveDayChanged( BeforeActiveDayChangedEventArgs e )
		{
			// Same guard; if firing is refused, the caller sees the BeforeActiveDayChanged args
			// exactly as it built them.
			if ( null != this.onBeforeActiveDayChanged )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.BeforeActiveDayChanged ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.BeforeActiveDayChanged );

				try
				{
					this.onBeforeActiveDayChanged( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.BeforeActiveDayChanged );
				}
			}
		}
		#endregion OnBeforeActiveDayChanged

		#region OnBeforeDisplayAppointmentDialog

		/// <summary>
		/// Fires when before appointment dialog is about to be displayed.
		/// </summary>
		protected virtual void OnBeforeDisplayAppointmentDialog( DisplayAppointmentDialogEventArgs e )
		{
			// Guarded by the beforeDisplayAppointmentDialog delegate and the
			// BeforeDisplayAppointmentDialog id.
			if ( null != this.beforeDisplayAppointmentDialog )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.BeforeDisplayAppointmentDialog ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.BeforeDisplayAppointmentDialog );

				try
				{
					this.beforeDisplayAppointmentDialog( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.BeforeDisplayAppointmentDialog );
				}
			}
		}
		#endregion OnBeforeDisplayAppointmentDialog

		#region OnAfterCloseAppointmentDialog

		/// <summary>
		/// Occurs after the appointment dialog box is closed when the End User clicks a button in the dialog.
		/// </summary>
		protected virtual void OnAfterCloseAppointmentDialog( AppointmentEventArgs e )
		{
			// Raised through afterCloseAppointmentDialog under the AfterCloseAppointmentDialog id,
			// with the same count bracket.
			if ( null != this.afterCloseAppointmentDialog )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.AfterCloseAppointmentDialog ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.AfterCloseAppointmentDialog );

				try
				{
					this.afterCloseAppointmentDialog( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.AfterCloseAppointmentDialog );
				}
			}
		}
		#endregion OnAfterCloseAppointmentDialog

		#region OnBeforeDisplayAppointmentRecurrenceDialog

		/// <summary>
		/// Occurs before the appointment recurrence dialog is about to be displayed.
		/// </summary>
		protected virtual void OnBeforeDisplayAppointmentRecurrenceDialog( DisplayAppointmentRecurrenceDialogEventArgs e )
		{
			// Same guard for the recurrence dialog; a refused event leaves the args as they were
			// passed in.
			if ( null != this.beforeDisplayAppointmentRecurrenceDialog )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.BeforeDisplayAppointmentRecurrenceDialog ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.BeforeDisplayAppointmentRecurrenceDialog );

				try
				{
					this.beforeDisplayAppointmentRecurrenceDialog( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.BeforeDisplayAppointmentRecurrenceDialog );
				}
			}
		}
		#endregion OnBeforeDisplayAppointmentRecurrenceDialog

		#region OnAfterCloseAppointmentRecurrenceDialog
		
		/// <summary>
		/// Occurs after the appointment recurrence dialog box is closed when the End User clicks a button in the dialog.
		/// </summary>
		protected virtual void OnAfterCloseAppointmentRecurrenceDialog( AppointmentEventArgs e )
		{
			// Same guard under AfterCloseAppointmentRecurrenceDialog.
			if ( null != this.afterCloseAppointmentRecurrenceDialog )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.AfterCloseAppointmentRecurrenceDialog ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.AfterCloseAppointmentRecurrenceDialog );

				try
				{
					this.afterCloseAppointmentRecurrenceDialog( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.AfterCloseAppointmentRecurrenceDialog );
				}
			}
		}
		#endregion OnAfterCloseAppointmentRecurrenceDialog


		#region OnBeforeDisplayReminderDialog

		/// <summary>
		/// Occurs before the reminder dialog is about to be displayed.
		/// </summary>
		protected virtual void OnBeforeDisplayReminderDialog( CancelableAppointmentEventArgs e )
		{
			// DisplayReminderDialog calls this and reads Cancel afterwards; with no handler
			// attached or firing refused, Cancel keeps the value it had when the args were
			// constructed.
			if ( null != this.beforeDisplayReminderDialog )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.BeforeDisplayReminderDialog ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.BeforeDisplayReminderDialog );

				try
				{
					this.beforeDisplayReminderDialog( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.BeforeDisplayReminderDialog );
				}
			}
		}
		#endregion OnBeforeDisplayReminderDialog

		#region OnAfterCloseReminderDialog

		/// <summary>
		/// Occurs after the reminder dialog box is closed when the End User clicks a button in the dialog.
		/// </summary>
		protected virtual void OnAfterCloseReminderDialog( System.EventArgs e )
		{
			// Plain EventArgs; same guard under AfterCloseReminderDialog.
			if ( null != this.afterCloseReminderDialog )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.AfterCloseReminderDialog ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.AfterCloseReminderDialog );

				try
				{
					this.afterCloseReminderDialog( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.AfterCloseReminderDialog );
				}
			}
		}
		#endregion OnAfterCloseReminderDialog

		#region OnBeforeInvokeAppointmentAction

		/// <summary>
		/// Notifies before an appointment action is invoked.
		/// </summary>
		protected virtual void OnBeforeInvokeAppointmentAction( CancelableAppointmentEventArgs e )
		{
			// Cancelable args: handlers may set Cancel, and a refused event leaves it as the
			// caller set it.
			if ( null != this.beforeInvokeAppointmentAction )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.BeforeInvokeAppointmentAction ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.BeforeInvokeAppointmentAction );

				try
				{
					this.beforeInvokeAppointmentAction( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.BeforeInvokeAppointmentAction );
				}
			}
		}
		#endregion OnBeforeInvokeAppointmentAction

		#region OnAfterInvokeAppointmentAction
		/// <summary>
		/// Notifies after an appointment action was invoked.
		/// </summary>
		protected virtual void OnAfterInvokeAppointmentAction( AppointmentEventArgs e )
		{
			// Same guard under AfterInvokeAppointmentAction.
			if ( null != this.afterInvokeAppointmentAction )
			{
				if ( !EventManager.CanFireEvent( CalendarInfoEventIds.AfterInvokeAppointmentAction ) )
					return;

				EventManager.IncrementInProgress( CalendarInfoEventIds.AfterInvokeAppointmentAction );

				try
				{
					this.afterInvokeAppointmentAction( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress( CalendarInfoEventIds.AfterInvokeAppointmentAction );
				}
			}
		}
		#endregion OnAfterInvokeAppointmentAction

		#region OnBeforeSelectedNotesChange

		/// <summary>
		/// Fired before selected notes change.
		/// </summary>
		protected virtual void OnBeforeSelectedNotesChange( BeforeSelectedNotesEventArgs e )
		{
			// Same guard under BeforeSelectedNotesChange; handlers get the args instance the
			// caller passed.
			if ( null != this.beforeSelectedNotesChange )
			{
				if (!EventManager.CanFireEvent(CalendarInfoEventIds.BeforeSelectedNotesChange) )
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeSelectedNotesChange );

				try
				{
					this.beforeSelectedNotesChange(this, e);
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeSelectedNotesChange);
				}
			}
		}
		#endregion OnBeforeSelectedNotesChange

		#region OnAfterSelectedNotesChange

		/// <summary>
		/// Fired after the Notes change.
		/// </summary>
		protected virtual void OnAfterSelectedNotesChange( EventArgs e)
		{
			// Same guard under AfterSelectedNotesChange, with plain EventArgs.
			if (null != this.afterSelectedNotesChange )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.AfterSelectedNotesChange))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.AfterSelectedNotesChange);
				try
				{
					this.afterSelectedNotesChange(this, e);
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.AfterSelectedNotesChange);
				}
			}
		}
		#endregion OnAfterSelectedNotesChange

		#region OnBeforeSelectedHolidaysChange

		/// <summary>
		/// Fired before Holiday date range changes.
		/// </summary>
		protected virtual void OnBeforeSelectedHolidaysChange( BeforeSelectedHolidaysEventArgs e )
		{
			// Same guard under BeforeSelectedHolidaysChange; a refused event returns the args
			// unchanged.
			if (null != this.beforeSelectedHolidaysChange )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.BeforeSelectedHolidaysChange))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeSelectedHolidaysChange);
				try
				{
					this.beforeSelectedHolidaysChange( this, e);
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeSelectedHolidaysChange);
				}
			}
		}
		#endregion OnBeforeSelectedHolidaysChange

		#region OnAfterSelectedHolidaysChange

		/// <summary>
		/// Fired after the Holiday date range changes.
		/// </summary>
		protected virtual void OnAfterSelectedHolidaysChange( EventArgs e)
		{
			// Same guard under AfterSelectedHolidaysChange.
			if (null != this.afterSelectedHolidaysChange )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.AfterSelectedHolidaysChange))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.AfterSelectedHolidaysChange);
				try
				{
					this.afterSelectedHolidaysChange(this, e);
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.AfterSelectedHolidaysChange);
				}
			}
		}
		#endregion OnAfterSelectedHolidaysChange

		#region OnBeforeSelectedAppointmentsChange

		/// <summary>
		/// Fired before the selected Appointments change.
		/// </summary>
		protected virtual void OnBeforeSelectedAppointmentsChange( BeforeSelectedAppointmentsEventArgs e )
		{
			// Same guard under BeforeSelectedAppointmentsChange; the caller's args are the ones
			// handlers see and may change.
			if (null != this.beforeSelectedAppointmentsChange )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.BeforeSelectedAppointmentsChange))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeSelectedAppointmentsChange);
				try
				{
					this.beforeSelectedAppointmentsChange( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeSelectedAppointmentsChange);
				}
			}
		}
		#endregion OnBeforeSelectedAppointmentsChange

		#region OnAfterSelectedAppointmentsChange

		/// <summary>
		/// Fired after the selected Appointments change.
		/// </summary>
		protected virtual void OnAfterSelectedAppointmentsChange( EventArgs e )
		{
			// Same guard under AfterSelectedAppointmentsChange.
			if (null != this.afterSelectedAppointmentsChange )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.AfterSelectedAppointmentsChange))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.AfterSelectedAppointmentsChange);
				try
				{
					this.afterSelectedAppointmentsChange( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.AfterSelectedAppointmentsChange);
				}
			}
		}
		#endregion OnAfterSelectedAppointmentsChange

		#region OnBeforeAppointmentAdded

		/// <summary>
		/// Fired when before appointment is added in design mode (allows to cancel appointments)
		/// </summary>
		protected virtual void OnBeforeAppointmentAdded( CancelableAppointmentEventArgs e )
		{
			// Cancelable args under BeforeAppointmentAdded; a refused event leaves Cancel
			// untouched.
			if (null != this.beforeAppointmentAdded )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.BeforeAppointmentAdded))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeAppointmentAdded);
				try
				{
					this.beforeAppointmentAdded( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeAppointmentAdded);
				}
			}
		}
		#endregion OnAppointmentAdded

		#region OnAfterAppointmentAdded

		/// <summary>
		/// Fired after appointment is added in design mode
		/// </summary>
		protected virtual void OnAfterAppointmentAdded( AppointmentEventArgs e )
		{
			// Same guard under AfterAppointmentAdded.
			if (null != this.afterAppointmentAdded )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.AfterAppointmentAdded))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.AfterAppointmentAdded);
				try
				{
					this.afterAppointmentAdded( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.AfterAppointmentAdded);
				}
			}
		}
		#endregion OnAfterAppointmentAdded

		#region OnBeforeAppointmentRemoved

		/// <summary>
		/// Fired before appointment is removed
		/// </summary>
		protected virtual void OnBeforeAppointmentRemoved( CancelableAppointmentEventArgs e )
		{
			// Cancelable args under BeforeAppointmentRemoved; handlers run inside the in-progress
			// bracket.
			if (null != this.beforeAppointmentRemoved)
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.BeforeAppointmentRemoved))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeAppointmentRemoved);
				try
				{
					this.beforeAppointmentRemoved( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeAppointmentRemoved);
				}
			}
		}
		#endregion OnBeforeAppointmentRemoved

		#region OnAfterAppointmentRemoved

		/// <summary>
		/// Fired after appointment is removed
		/// </summary>
		protected virtual void OnAfterAppointmentRemoved( EventArgs e )
		{
			// Plain EventArgs under AfterAppointmentRemoved.
			if (null != this.afterAppointmentRemoved )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.AfterAppointmentRemoved))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.AfterAppointmentRemoved);
				try
				{
					this.afterAppointmentRemoved( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.AfterAppointmentRemoved);
				}
			}
		}
		#endregion OnAfterAppointmentRemoved

		#region OnBeforeNoteAdded

		/// <summary>
		/// Fired before the Notes are added.
		/// </summary>
		protected virtual void OnBeforeNoteAdded( CancelableNoteEventArgs e )
		{
			// Cancelable note args under BeforeNoteAdded; same guard and count bracket.
			if (null != this.beforeNoteAdded )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.BeforeNoteAdded))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeNoteAdded);
				try
				{
					this.beforeNoteAdded( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeNoteAdded);
				}
			}
		}
		#endregion OnBeforeNoteAdded

		#region OnAfterNoteAdded

		/// <summary>
		/// Fired after a Note object was added.
		/// </summary>
		protected virtual void OnAfterNoteAdded( NoteEventArgs e  )
		{
			// Same guard under AfterNoteAdded.
			if (null != this.afterNoteAdded )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.AfterNoteAdded))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.AfterNoteAdded);
				try
				{
					this.afterNoteAdded( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.AfterNoteAdded);
				}
			}
		}
		#endregion OnAfterNoteAdded

		#region OnBeforeNoteRemoved

		/// <summary>
		/// Fired before the Notes is removed
		/// </summary>
		protected virtual void OnBeforeNoteRemoved( CancelableNoteEventArgs e  )
		{
			// Cancelable note args under BeforeNoteRemoved.
			if (null != this.beforeNoteRemoved )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.BeforeNoteRemoved))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeNoteRemoved);
				try
				{
					this.beforeNoteRemoved( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeNoteRemoved);
				}
			}
		}
		#endregion OnBeforeNoteRemoved

		#region OnAfterNoteRemoved
		/// <summary>
		/// Fired after a Note object was removed.
		/// </summary>
		protected virtual void OnAfterNoteRemoved( EventArgs e )
		{
			// Plain EventArgs under AfterNoteRemoved.
			if (null != this.afterNoteRemoved )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.AfterNoteRemoved))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.AfterNoteRemoved);
				try
				{
					this.afterNoteRemoved( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.AfterNoteRemoved);
				}
			}
		}
		#endregion OnAfterNoteRemoved

		#region OnBeforeHolidayAdded

		/// <summary>
		/// Fired before a Holiday is added.
		/// </summary>
		protected virtual void OnBeforeHolidayAdded( CancelableHolidayEventArgs e )
		{
			// Cancelable holiday args under BeforeHolidayAdded; a refused event leaves Cancel as
			// passed.
			if ( null != this.beforeHolidayAdded )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.BeforeHolidayAdded))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeHolidayAdded);
				try
				{
					this.beforeHolidayAdded( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeHolidayAdded);
				}
			}
		}
		#endregion OnBeforeHolidayAdded

		#region OnAfterHolidayAdded
		/// <summary>
		/// Fired after a Holliday has been added
		/// </summary>
		protected virtual void OnAfterHolidayAdded( HolidayEventArgs e )
		{
			// Same guard under AfterHolidayAdded.
			if (null != this.afterHolidayAdded )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.AfterHolidayAdded))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.AfterHolidayAdded);
				try
				{
					this.afterHolidayAdded( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.AfterHolidayAdded);
				}
			}
		}
		#endregion OnAfterHolidayAdded

		#region OnBeforeHolidayRemoved

		/// <summary>
		/// Fired before a Holiday in the holiday manager is removed.
		/// </summary>
		protected virtual void OnBeforeHolidayRemoved( CancelableHolidayEventArgs e )
		{
			// Cancelable holiday args under BeforeHolidayRemoved.
			if (null != this.beforeHolidayRemoved )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.BeforeHolidayRemoved))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeHolidayRemoved);
				try
				{
					this.beforeHolidayRemoved( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeHolidayRemoved);
				}
			}
		}
		#endregion OnBeforeHolidayRemoved

		#region OnAfterHolidayRemoved

		/// <summary>
		/// Fired after a Holiday was removed from the manager.
		/// </summary>
		protected virtual void OnAfterHolidayRemoved( EventArgs e )
		{
			// Plain EventArgs under AfterHolidayRemoved.
			if (null != this.afterHolidayRemoved )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.AfterHolidayRemoved))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.AfterHolidayRemoved);
				try
				{
					this.afterHolidayRemoved( this, e );
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.AfterHolidayRemoved);
				}
			}
		}		
		#endregion OnAfterHolidayRemoved

		#region OnBeforeSelectedDateRangeChange

		/// <summary>
		/// Fired before the Selected Date Range changes.
		/// </summary>
		protected virtual void OnBeforeSelectedDateRangeChange( BeforeSelectedDateRangeChangeEventArgs e )
		{
			// Same guard under BeforeSelectedDateRangeChange; the caller sees any changes handlers
			// made to the args once this returns.
			if (null != this.beforeSelectedDateRangeChange )
			{
				if (!EventManager.CanFireEvent( CalendarInfoEventIds.BeforeSelectedDateRangeChange))
					return;

				EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeSelectedDateRangeChange);
				try
				{
					this.beforeSelectedDateRangeChange( this, e);
				}
				finally
				{
					EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeSelectedDateRangeChange);
				}
			}
		}
		#endregion OnBeforeSelectedDateRangeChange
	}
}
