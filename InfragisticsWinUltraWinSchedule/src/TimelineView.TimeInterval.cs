using System;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A class to represent a <see cref="DateTimeInterval"/> whose units are minutes or hours.
	/// </summary>
	/// <remarks>
	/// <para class="body">The <see cref="IntervalUnits"/> property is normally set to <see cref="TimeIntervalUnits.Minutes"/>. It can be set to <see cref="TimeIntervalUnits.Hours"/> to use hour-sized increments.</para>
	/// </remarks>
	/// <seealso cref="DateTimeInterval"/>
	/// <seealso cref="IntervalUnits"/>
	/// <seealso cref="TimeIntervalUnits"/>
	[Serializable()]
	[TypeConverter(typeof(Infragistics.Win.UltraWinSchedule.TimelineView.Design.DateTimeIntervalTypeConverter))]
	public class TimeInterval : DateTimeInterval, ISerializable, ICloneable
	{
		#region Private Members
		private const TimeIntervalUnits defaultIntervalUnits = TimeIntervalUnits.Minutes;
		internal const int defaultIntervalActual = 15;

		private TimeIntervalUnits intervalUnits = TimeIntervalUnits.Minutes;

		private TimeZoneInfo timeZoneInfo;

		private string timeZoneInfoStandardName;

		#endregion //Private Members	
    
		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public TimeInterval()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public TimeInterval(int interval, TimeIntervalUnits intervalUnits) :
			base(interval)
		{
			this.intervalUnits = intervalUnits;
		}
		#endregion //Constructor	

		#region Base Class Overrides

		#region DefaultInterval

		/// <summary>
		/// Returns the default <see cref="DateTimeInterval.Interval"/> of 1 if <b>not</b> expressed in minutes. Otherwise, returns a value that represents 15 minutes.
		/// </summary>
		/// <value>
		/// Returns the default <see cref="DateTimeInterval.Interval"/> of 1 if <b>not</b> expressed in minutes. Otherwise, returns a value that represents 15 minutes.
		/// </value>
		protected internal override int DefaultInterval
		{
			get
			{

				if (this.intervalUnits != TimeIntervalUnits.Minutes)
					return base.DefaultInterval;
				else
					return TimeInterval.defaultIntervalActual;
			}
		}
		#endregion //DefaultInterval

		#region NormalSpan
		/// <summary>
		/// Returns a <see cref="System.TimeSpan"/> value that represents the time represented by this <see cref="DateTimeInterval"/> instance. 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override System.TimeSpan NormalSpan
		{
			get
			{
				int minutes = TimeIntervalUnits.Minutes == this.intervalUnits
					? this.Interval
					: this.Interval * 60;
                
				return TimeSpan.FromMinutes(minutes);
			}
		}
		#endregion //NormalSpan		
    
		#region HorizontalScrollRange

		/// <summary>
		/// Returns the amount of time used to calculate the horizontal scroll range.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		protected internal override TimeSpan HorizontalScrollRange
		{
			get
			{
				return TimeSpan.Zero;
			}
		}
		#endregion //HorizontalScrollRange

		#region TimeScaleResolution

		/// <summary>
		/// Returns the <see cref="TimeScaleResolution"/> to for the increments displayed along the horizontal axis of a timeline.
		/// </summary>
		/// <value>
		/// Returns the <see cref="TimeScaleResolution"/> to for the increments displayed along the horizontal axis of a timeline.
		/// </value>
		protected internal override TimeScaleResolution TimeScaleResolution
		{
			get
			{
				if ( this.intervalUnits != TimeIntervalUnits.Minutes )
					return TimeScaleResolution.Hour;
				else
					return TimeScaleResolution.Minute;
			}
		}

		#endregion //TimeScaleResolution

		#region GetTimeSlotAppearanceResolutionContext

		internal override Timeline.TimeSlotAppearanceResolutionContext GetTimeSlotAppearanceResolutionContext( Owner owner, DateTime startTime, DateTime endTime )
		{
			TimeScaleResolution resolution = this.TimeScaleResolution;

			switch ( resolution )
			{
				case TimeScaleResolution.Minute:
				case TimeScaleResolution.Hour:
					{
						if ( owner != null )
						{
							TimeSpan startTimeSpan = startTime.TimeOfDay;
							TimeSpan endTimeSpan = endTime.TimeOfDay;
							TimeSpan timeBetweenCells = endTimeSpan.Subtract( startTimeSpan );
							if ( timeBetweenCells.TotalDays <= 1 )
							{
								if ( false == owner.IsInWorkingHours( startTime.Date, startTime.TimeOfDay, endTime.TimeOfDay, true ) )
									return Timeline.TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour;
								else
									return Timeline.TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour;
							}
						}
						// We are only bothering if there is an owner, but its possible that we are in scenario where we just have
						// schedule info hooked up (which is used to apply the calendar settings), so query the calendar
						// info of the schedule info.
						// 
						else
						{
							UltraScheduleControlBase control = this.Control;
							UltraCalendarInfo calendarInfo = control != null ? control.CalendarInfo : null;
							if ( null != calendarInfo )
							{
								bool isInWorkingHours = calendarInfo.IsInWorkingHours( startTime, endTime, true );
								if ( false == isInWorkingHours )
									return Timeline.TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour;
								else
									return Timeline.TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour;
							}
						}

						break;
					}
			}

			return base.GetTimeSlotAppearanceResolutionContext( owner, startTime, endTime );
		}

		#endregion //GetTimeSlotAppearanceResolutionContext

		#region HasFixedDuration

		/// <summary>
		/// Returns true if multiple instances are normally always the same length.
		/// </summary>
		/// <value>Returns true if multiple instances are normally always the same length.</value>
		protected internal override bool HasFixedDuration
		{
			get { return true; }
		}
		#endregion //HasFixedDuration

		#region TimeZone

		/// <summary>
		/// Gets/sets the <see cref="TimeZoneInfo"/> which is associated with the time interval.
		/// </summary>
		[Editor( typeof( Infragistics.Win.UltraWinSchedule.TimeZoneInfoTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[TypeConverter( typeof( TimeZoneStandardNameTypeConverter ) )]
		[Infragistics.Shared.LocalizedDescription( "LD_TimeInterval_TimeZone" )]
		[Infragistics.Shared.LocalizedCategory( "LC_DateTimeInterval_TimeZone" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TimeZoneInfo TimeZone
		{
			get
			{
				if ( null == this.timeZoneInfo && false == string.IsNullOrEmpty( this.timeZoneInfoStandardName ) )
					this.timeZoneInfo = TimeZoneInfo.FromStandardName( this.timeZoneInfoStandardName, false );

				return this.timeZoneInfo;

			}
			set
			{
				if ( value != this.timeZoneInfo )
				{
					this.timeZoneInfoStandardName = value != null ? value.StandardName : string.Empty;
					this.timeZoneInfo = value;

					this.NotifyPropChange( TimelineViewPropertyIds.TimeZone );
				}
			}
		}

		/// <summary>
		/// Determines if the <see cref="TimeZone"/> property is not equal to the default value.
		/// </summary>
		/// <returns>True if the property value != default value</returns>
		protected internal bool ShouldSerializeTimeZone()
		{
			return this.TimeZone != null;
		}

		/// <summary>
		/// Resets the <see cref="TimeZone"/> property to its default value.
		/// </summary>
		public void ResetTimeZone()
		{
			this.TimeZone = null;
		}

		#region TimeZoneInfo Serialization Support

		/// <summary>
		/// Gets/sets the standard name of the <see cref="TimeZone"/>.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public string TimeZoneInfoStandardName
		{
			get { return this.timeZoneInfoStandardName; }
			set
			{
				if ( value != this.timeZoneInfoStandardName )
				{
					this.timeZoneInfoStandardName = value;
					this.timeZoneInfo = null;

					this.NotifyPropChange( TimelineViewPropertyIds.TimeZone );
				}
			}
		}

		/// <summary>
		/// Determines if the <see cref="TimeZoneInfoStandardName"/> property is not equal to the default value.
		/// </summary>
		/// <returns>True if the property value != default value</returns>
		protected internal bool ShouldSerializeTimeZoneInfoStandardName( )
		{
			return !string.IsNullOrEmpty( this.timeZoneInfoStandardName );
		}

		#endregion //TimeZoneInfo Serialization Support
		#endregion //TimeZone

		#region ColumnHeaderAppStylingRole

		internal override TimelineViewApplicationStylingRole ColumnHeaderAppStylingRole
		{
			get
			{
				if ( this.intervalUnits == TimeIntervalUnits.Minutes )
					return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderMinutes;
				else
					return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderHours;
			}
		}

		#endregion //ColumnHeaderAppStylingRole

		#endregion //Base Class Overrides

		#region Properties
		
		#region IntervalUnits
		/// <summary>
		/// Returns or sets the <see cref="TimeIntervalUnits"/> that this <see cref="TimeInterval"/> represents.
		/// </summary>
		/// <value>
		/// <para class="body">The value of the IntervalUnits property indicates the <see cref="TimeIntervalUnits"/> that the multiplier associated with the <see cref="DateTimeInterval.Interval"/> property will represent. For example, a value of <b>Minutes</b> specifies that the Interval property represents a number of minutes.</para>
		/// 
		/// </value>
		[LocalizedDescription("LD_TimeInterval_IntervalUnits")]
		[LocalizedCategory("LC_DateTimeInterval_Interval")]
		public TimeIntervalUnits IntervalUnits
		{
			get
			{
				return this.intervalUnits;
			}
			set
			{
				if (value != this.intervalUnits)
				{
					this.intervalUnits = value;

					this.ResetDefaultHeaderTextFormat();

					this.NotifyPropChange(TimelineViewPropertyIds.IntervalUnits);
				}
			}
		}

		/// <summary>
		/// Determines if the <see cref="IntervalUnits"/> property is not equal to the default value.
		/// </summary>
		/// <returns>True if the property value != default value</returns>
		protected internal bool ShouldSerializeIntervalUnits()
		{
			return !(this.intervalUnits == TimeIntervalUnits.Minutes);
		}

		/// <summary>
		/// Resets the <see cref="IntervalUnits"/> property to its default value.
		/// </summary>
		public void ResetIntervalUnits()
		{
			this.IntervalUnits= TimeIntervalUnits.Minutes;
		}
		#endregion //IntervalUnits

		#region NormalSpanMinutes
		internal static TimeSpan NormalSpanMinute
		{
			get { return TimeSpan.FromMinutes(defaultIntervalActual); }
		}
		#endregion //NormalSpanMinutes

		#region NormalSpanHour
		internal static TimeSpan NormalSpanHour
		{
			get { return TimeSpan.FromHours(1); }
		}
		#endregion //NormalSpanHour
		#endregion //Properties

		#region Methods

		#region GetDefaultHeaderTextFormat

		/// <summary>
		/// Called when we need to get the default column header text format.
		/// </summary>
		/// <returns></returns>
		protected override string GetDefaultHeaderTextFormat()
		{
			TimeIntervalUnits units = this.IntervalUnits;

			string defaultHeaderFormat = string.Empty;

			switch (units)
			{
				case TimeIntervalUnits.Hours:
					{
						string temp = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;

						temp = temp.Replace(":s", string.Empty);
						temp = temp.Replace("s", string.Empty);
						temp = temp.Replace(":m", string.Empty);
						temp = temp.Replace("m", string.Empty);

						defaultHeaderFormat = temp;
						break;
					}
				default:
					{
						string temp = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;

						temp = temp.Replace( ":s", string.Empty );
						temp = temp.Replace( "s", string.Empty );

						defaultHeaderFormat = temp;
					}

					break;
			}

			if ( string.Equals( defaultHeaderFormat, "H", StringComparison.InvariantCulture ) )
				defaultHeaderFormat = "HH";

			try
			{
				DateTime.Today.ToString( defaultHeaderFormat );
			}
			catch
			{
				defaultHeaderFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
			}

			return defaultHeaderFormat;
		}

		#endregion //GetDefaultHeaderTextFormat	

		#region Floor

		/// <summary>
		/// Returns a new DateTime that is the floor of the passed in DateTime.
		/// </summary>
		protected override DateTime Floor(DateTime dateTime, out TimeSpan duration)
		{
			duration = TimeSpan.Zero;
			DateTime result = dateTime.Date;

			// If it's logical, make sure that the DateTime we're working with falls
			// within the known range for this LogicalDay
			Timeline.ITimelineControl control = this.Control as Timeline.ITimelineControl;
			if (this.SupportsLogicalDay && control != null)
			{
				DateTime logicalDayStart = result;
				DateTime logicalDayEnd = dateTime;
				TimeSpan logicalDayOffset = TimeSpan.Zero;
				TimeSpan logicalDayDuration = UltraCalendarInfo.defaultLogicalDayDuration;

				if (UltraScheduleControlBase.GetLogicalDayExtent(control.CalendarInfo, control.PrimaryInterval, result, out logicalDayStart, out logicalDayEnd, out logicalDayOffset, out logicalDayDuration))
				{
					VerifyLogicalDay(result, ref logicalDayStart, ref logicalDayEnd, logicalDayDuration);
					result = logicalDayStart;
				}
			}

			int normalSpanInMinutes = (int)this.NormalSpan.TotalMinutes;
			TimeSpan difference = dateTime.Subtract(result);
			int differenceInMinutes = (int)difference.TotalMinutes;
			int spansFromLogicalDayStart = normalSpanInMinutes > 0 ? differenceInMinutes / normalSpanInMinutes : 0;

			DateTime floor = result.Add(TimeSpan.FromMinutes(spansFromLogicalDayStart * normalSpanInMinutes));

			int secondsSpan = normalSpanInMinutes * 60;

			// less one second so we can round the timespan
			duration = TimeSpan.FromSeconds(secondsSpan - 1);

			return floor;
		}
		#endregion //Floor

		#region GetNextDate

		/// <summary>
		/// Returns the next DateTime for a particular DateTime moving in the indicated direction.
		/// </summary>
		/// <param name="date">The date that is used to determine the next date.</param>
		/// <param name="forward">True to indicate that we're moving to a later DateTime. False to move to an earlier DateTime.</param>
		public override System.DateTime GetNextDate(System.DateTime date, bool forward)
		{
			TimeSpan normalSpan = this.NormalSpan;
			int normalSpanInMinutes = (int)normalSpan.TotalMinutes;

			Timeline.ITimelineControl control = this.Control as Timeline.ITimelineControl;

			DateTime result = date;

			bool isShortLogicalDay = false;
			bool hasLogicalDay = false;
			DateTime logicalDayStart = DateTime.MinValue;
			DateTime logicalDayEnd = DateTime.MinValue;
			TimeSpan logicalDayOffset = TimeSpan.Zero;
			TimeSpan logicalDayDuration = UltraCalendarInfo.defaultLogicalDayDuration;

			// If it's logical, make sure that the DateTime we're working with falls
			// within the known range for this LogicalDay
			if (this.SupportsLogicalDay && control != null)
				hasLogicalDay = UltraScheduleControlBase.GetLogicalDayExtent(control.CalendarInfo, control.PrimaryInterval, result, out logicalDayStart, out logicalDayEnd, out logicalDayOffset, out logicalDayDuration);

			bool adjusted = false;
			if (hasLogicalDay)
			{
				isShortLogicalDay = logicalDayDuration < UltraCalendarInfo.defaultLogicalDayDuration;

				if (isShortLogicalDay)
				{
					adjusted = VerifyForLogicalDay(ref result, logicalDayStart, logicalDayEnd, logicalDayOffset, logicalDayDuration, forward, normalSpan);
				}
				else
				{
					VerifyLogicalDay(result.Date, ref logicalDayStart, ref logicalDayEnd, logicalDayDuration);
				}
			}

			if (adjusted)
				return result;

			DateTime dayToUse = hasLogicalDay ? logicalDayStart : date.Date;

			TimeSpan difference = result.Subtract(dayToUse);
			int differenceInMinutes = (int)difference.TotalMinutes;

			int extraMinutes = 0;
			int multiplesOfCellSpan = Math.DivRem(differenceInMinutes, normalSpanInMinutes, out extraMinutes);
			if (extraMinutes > 0)
			{
				differenceInMinutes = multiplesOfCellSpan * normalSpanInMinutes;
				if (forward)
					differenceInMinutes += normalSpanInMinutes;

				normalSpan = TimeSpan.FromMinutes(differenceInMinutes);
				result = dayToUse.Add(normalSpan);
			}
			else
				result = base.GetNextDate(result, forward);

			if (isShortLogicalDay)
				VerifyForLogicalDay(ref result, logicalDayStart, logicalDayEnd, logicalDayOffset, logicalDayDuration, forward, normalSpan);

			return result;
		}

		internal static void VerifyLogicalDay(DateTime date, ref DateTime logicalStart, ref DateTime logicalEnd, TimeSpan logicalDayDuration)
		{
			// A logical day shorter than a full day is left as is.
			if (logicalDayDuration < UltraCalendarInfo.defaultLogicalDayDuration)
				return;

			int compareDates = date < logicalStart ? -1 : date > logicalEnd ? 1 : 0;
			if (compareDates != 0)
			{
				logicalStart = logicalStart.AddDays(compareDates);
				logicalEnd = logicalEnd.AddDays(compareDates);
			}
		}

		/// <summary>
		/// Determines whether the indicated date would occur within the logical day. If not, the date is adjusted to the last/first interval before/after the logical day is determined.
		/// </summary>
		/// <param name="date">The date that is to be verified.</param>
		/// <param name="logicalStart">The datetime when the logical day begins.</param>
		/// <param name="logicalEnd">The datetime when the logical day ends.</param>
		/// <param name="logicalDayOffset">The offset used to indicate which portion of the logical day would be included within the range.</param>
		/// <param name="logicalDayDuration">The length of the logical day.</param>
		/// <param name="forward">Indicates if we're moving forward.</param>
		/// <param name="intervalSpan">The length of the normal span based on the interval value specified.</param>
		internal static bool VerifyForLogicalDay(ref DateTime date, DateTime logicalStart, DateTime logicalEnd, TimeSpan logicalDayOffset, TimeSpan logicalDayDuration, bool forward, TimeSpan intervalSpan)
		{
			DateTime nowStart = date;
			DateTime nowEnd = date.Add(intervalSpan).AddSeconds(-1);

			if (nowStart >= logicalStart && nowEnd <= logicalEnd)
				return false;

			Nullable<DateTime> attemptedDate = null;

			if (logicalDayDuration < UltraCalendarInfo.defaultLogicalDayDuration)
			{
				DateTime followingLogicalStart = logicalStart.AddDays(1);
				DateTime priorLogicalEnd = logicalEnd.AddDays(-1);
				DateTime followingLogicalEnd = logicalEnd.AddDays(1);

				if (forward)
				{
					// if the end would extend past the logical day, move to the following logical start
					if (nowEnd > logicalEnd)
					{
						attemptedDate = followingLogicalStart;
					}
					// if the end extends past the prior logical day's end, move to the logical start
					else if (nowEnd > priorLogicalEnd)
					{
						attemptedDate = logicalStart;
					}
				}
				else
				{
					if (logicalDayOffset < TimeSpan.Zero)
					{
						if (nowStart > priorLogicalEnd && nowEnd < logicalStart)
						{
							attemptedDate = priorLogicalEnd.Subtract(intervalSpan);
						}
						else if (nowStart > logicalEnd && nowEnd < followingLogicalStart)
						{
							attemptedDate = logicalEnd.Subtract(intervalSpan);
						}
						else if (nowStart > followingLogicalEnd)
						{
							attemptedDate = followingLogicalEnd.Subtract(intervalSpan);
						}
					}
					else
					{
						if (nowStart < logicalStart)
						{
							attemptedDate = priorLogicalEnd.Subtract(intervalSpan);
						}
						else if (nowEnd > logicalEnd)
						{
							attemptedDate = logicalEnd.Subtract(intervalSpan);
						}
					}
				}
			}

			if (attemptedDate.HasValue)
				date = attemptedDate.Value;

			return attemptedDate.HasValue;
		}
		#endregion //GetNextDate	

		#region ShouldSerialize

		/// <summary>
		/// Returns true if any of properties of the object should be persisted.
		/// </summary>
		/// <returns>True if the object's properties have been changed to something other than the default value.</returns>
		public override bool ShouldSerialize()
		{
			return 
				base.ShouldSerialize() ||
				this.ShouldSerializeIntervalUnits() ||
				this.ShouldSerializeTimeZone();
		}
		#endregion //ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets the properties to their initial values.
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			this.ResetIntervalUnits( );
			this.ResetTimeZone();
		}

		#endregion //Reset	

    	#region ToString
		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>Returns a string representation of this instance.</returns>
		public override String ToString()
		{
			return string.Format("{0}: {1} {2}", this.GetType().Name, this.Interval, this.IntervalUnits);
		}
		#endregion //ToString

		#region TranslateRangeForTimeZone

		/// <summary>
		/// Called before processing the supplied start and end dates.
		/// </summary>
		protected internal override void TranslateRangeForTimeZone( ref DateTime start, ref DateTime end )
		{
			if ( this.HasUtcOffset )
			{
				start = this.timeZoneInfo.ToLocalTime( start, DateTimeKind.Utc );
				end = this.timeZoneInfo.ToLocalTime( end, DateTimeKind.Utc );
			}
		}

		#endregion //TranslateRangeForTimeZone

		#endregion //Methods

		#region Internal

		#region HasUtcOffset
		internal override bool HasUtcOffset
		{
			get
			{
				// If this is the primary interval, the time zone is not applied to the data.
				return this.IsPrimaryInterval == false && null != this.TimeZone;
			}
		}
		#endregion //HasUtcOffset	

		#endregion //Internal
    
		#region Static

		#region ShortTimePattern

		/// <summary>
		/// Returns the short time pattern based on the current culture.
		/// </summary>
		public static string ShortTimePattern
		{
			get
			{
				string pattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

				pattern = pattern.Replace(":s", string.Empty);
				pattern = pattern.Replace("s", string.Empty);

				return pattern;
			}
		}
		#endregion //ShortTimePattern

		#endregion //Static

		#region ISerializable Members

		/// <summary>
		/// Constructor for ISerializable support
		/// </summary>
		protected TimeInterval(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while (enumerator.MoveNext())
			{
				SerializationEntry entry = enumerator.Current;

				switch (entry.Name)
				{
					case "IntervalUnits":
						this.intervalUnits = (TimeIntervalUnits)Utils.DeserializeProperty(entry, typeof(TimeIntervalUnits), TimeIntervalUnits.Minutes);
						break;

					case "TimeZone":
						{
							string standardName = (string)Utils.DeserializeProperty( entry, typeof( string ), string.Empty );

							this.timeZoneInfo = !string.IsNullOrEmpty( standardName )
								? TimeZoneInfo.FromStandardName( standardName, false )
								: null;

							break;
						}
				}
			}
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);

			if (this.ShouldSerializeIntervalUnits())
				Utils.SerializeProperty(info, "IntervalUnits", this.intervalUnits);

			if ( this.ShouldSerializeTimeZone() )
			{
				string standardName = this.TimeZone.StandardName;
				Utils.SerializeProperty( info, "TimeZone", standardName );
			}
		}

		#endregion

		#region InitializeFrom

		/// <summary>
		/// Initializes the interval from another instance.
		/// </summary>
		/// <param name="source">The instance whose values are to be copied.</param>
		public void InitializeFrom(TimeInterval source)
		{
			this.InitializeFrom( (DateTimeInterval)source, false );
			this.intervalUnits = source.intervalUnits;
			this.timeZoneInfoStandardName = source.timeZoneInfo != null ? source.timeZoneInfo.StandardName : source.timeZoneInfoStandardName;
			this.timeZoneInfo = source.timeZoneInfo;

			this.NotifyPropChange( TimelineViewPropertyIds.DateTimeInterval_InitializeFrom );
		}

		#endregion //InitializeFrom

		#region Clone

		/// <summary>
		/// Create a copy of this instance.
		/// </summary>
		/// <returns></returns>
		public override DateTimeInterval Clone()
		{
			TimeInterval interval = new TimeInterval();
			interval.InitializeFrom( this );

			return interval;
		}
		#endregion //Clone

		#region ICloneable Members

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion //ICloneable Members
	}
}
