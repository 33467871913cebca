using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Collections;
using System.Runtime.Serialization.Formatters.Soap;

using Infragistics.Win.UltraWinSchedule.Serialization;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{	
	public partial class UltraCalendarInfo : Component, IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
	{
		#region UltraCalendarInfoApplicationSettings 
		[SettingsGroupName("Infragistics.Win.UltraWinSchedule.UltraCalendarInfo")]
		public class UltraCalendarInfoApplicationSettings : UltraApplicationSettingsBase
		{
			public UltraCalendarInfoApplicationSettings(IComponent owner, string settingsKey)
				: base(owner, settingsKey)
			{
			}

			#region BinaryData
            [System.Configuration.UserScopedSetting()]
			public byte[] BinaryData
			{
				get
				{
					return ((byte[])(this["BinaryData"]));
				}
				set
				{
					this["BinaryData"] = value;
				}
			}
			#endregion //BinaryData

			#region XmlData
            [System.Configuration.UserScopedSetting()]
			public string XmlData
			{
				get
				{
					return ((string)(this["XmlData"]));
				}
				set
				{
					this["XmlData"] = value;
				}
			}
			#endregion //XmlData
		}
		#endregion //UltraCalendarInfoApplicationSettings 

		#region Events

		#region TaskDataInitialized

		/// <summary>
		/// Called after a task object is created.
		/// </summary>
		/// <param name="e">Event related parameters.</param>
		protected internal virtual void OnTaskDataInitialized(TaskDataInitializedEventArgs e)
		{
            if (this.cu == null)
                return;

			if (false == this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskDataInitialized))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskDataInitialized);

			try
			{
				cu(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskDataInitialized);
			}
		}
		#endregion //TaskDataInitialized

		#region ProjectDataInitialized

		/// <summary>
		/// Called after a project object is created.  
		/// </summary>
		/// <param name="e">Event related parameters.</param>
		protected internal virtual void OnProjectDataInitialized(ProjectDataInitializedEventArgs e)
		{
			if (this.cw == null)
				return;

			if (false == this.EventManager.CanFireEvent(CalendarInfoEventIds.ProjectDataInitialized))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.ProjectDataInitialized);

			try
			{
				cw(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.ProjectDataInitialized);
			}
		}
		#endregion //ProjectDataInitialized

		#region TaskDataError

		/// <summary>
		/// Called when there is an error with a task property.  
		/// </summary>
		/// <param name="e">Event related parameters.</param>
		protected internal virtual void OnTaskDataError(TaskDataErrorEventArgs e)
		{
			if (this.cv == null)
				return;

			if (false == this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskDataError))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskDataError);

			try
			{
				cv(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskDataError);
			}
		}
		#endregion //TaskDataError

		#region ProjectDataError
		/// <summary>
		/// Called when there is an error with a project property.  
		/// </summary>
		/// <param name="e">Event related parameters.</param>
		protected internal virtual void OnProjectDataError(ProjectDataErrorEventArgs e)
		{
			if (this.cx == null)
				return;

			if (false == this.EventManager.CanFireEvent(CalendarInfoEventIds.ProjectDataError))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.ProjectDataError);

			try
			{
				cx(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.ProjectDataError);
			}
		}
		#endregion //ProjectDataError

		#region TaskConstraintViolation

		/// <summary>
		/// Called when a constraint is violated.
		/// </summary>
		/// <param name="e">Event related parameters.</param>
		protected internal virtual void OnTaskConstraintViolation(TaskConstraintViolationEventArgs e)
		{
            if (this.cy == null)
                return;

			if (false == this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskConstraintViolation))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskConstraintViolation);

			try
			{
				cy(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskConstraintViolation);
			}
		}

		internal void FireTaskConstraintViolation(TaskConstraintViolationEventArgs args)
		{
			if (this.cy != null)
				this.cy(this, args);
		}
		#endregion //TaskConstraintViolation

		#endregion //Events

		#region Properities

		#region Serialization

		/// <summary>
		/// Returns/Sets the Category. 
		/// A value indicating the categories that should be persisted.
		/// </summary>
		[DefaultValue(
			CalendarInfoCategories.General | 
			CalendarInfoCategories.AppearancesCollection | 
			CalendarInfoCategories.DaysOfWeek | 
			CalendarInfoCategories.DaysOfMonth | 
			CalendarInfoCategories.DaysOfYear | 
			CalendarInfoCategories.MonthsOfYear | 
			CalendarInfoCategories.WeeksOfYear)]
		[LocalizedCategory("LC_Serialization")]
		[Editor(typeof(Infragistics.Shared.FlagsEnumUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_UltraCalendarInfo_P_SaveSettingsCategories")]
		public CalendarInfoCategories SaveSettingsCategories
		{
			get { return this.saveSettingsCatagories; }
			set { this.saveSettingsCatagories = value; }
		}

		private UltraCalendarInfoApplicationSettings Settings
		{
			get
			{
				if (this.settings == null)
				{
					this.settings = new UltraCalendarInfoApplicationSettings(this, this.settingsKey);
				}

				return this.settings;
			}
		}
		/// <summary>
		/// Method to load component specific settings.
		/// </summary>
		public void LoadComponentSettings()
		{
			bool didLoad = false;
			bool binaryFirst;

			switch (this.saveSettingsFormat)
			{
				case SaveSettingsFormat.BinaryFile:
					binaryFirst = true;
					break;

				case SaveSettingsFormat.XmlFile:
					binaryFirst = false;
					break;

				default:
					return;
			}

			// try the preferred format first and fall back to the other one
			for (int attempt = 0; attempt < 2 && !didLoad; attempt++)
			{
				bool loadBinary = (attempt == 0) == binaryFirst;

				if (loadBinary)
				{
					byte[] binaryData = this.Settings.BinaryData;

					if (binaryData != null && binaryData.Length > 0)
					{
						using (MemoryStream stream = new MemoryStream())
						{
							stream.Write(binaryData, 0, binaryData.Length);

							stream.Position = 0;
					
							try 
							{
								this.Load(stream, this .saveSettingsCatagories);
								didLoad = true;
							}
							catch 
							{
							}
						}
					}
				}
				else
				{
					string xmlData = this.Settings.XmlData;
			
					if (xmlData != null && xmlData.Length > 0)
					{
						using (MemoryStream stream = new MemoryStream())
						{
							StreamWriter writer = new StreamWriter(stream);

							writer.Write(xmlData);
							writer.Flush();
							stream.Position = 0;

							try 
							{
								this.LoadFromXml(stream, this .saveSettingsCatagories);
							
								didLoad = true;
							}
							catch 
							{
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Method to reset component specific settings.
		/// </summary>
		public void ResetComponentSettings()
		{
			this.Settings.Reset();
		}

		/// <summary>
		/// Method to save component specific settings.
		/// </summary>
		public void SaveComponentSettings()
		{
			using (MemoryStream stream = new MemoryStream())
			{
				switch (this.saveSettingsFormat)
				{
					case SaveSettingsFormat.BinaryFile:
					{
						this.Save(stream, this .saveSettingsCatagories);

						stream.Position = 0;

						byte[] data = new byte[stream.Length];
						stream.Read(data, 0, (int)stream.Length);

						this.Settings.BinaryData = data;
						this.Settings.Save();
						break;
					}

					case SaveSettingsFormat.XmlFile:
					{
						this.SaveAsXml(stream, this.saveSettingsCatagories);

						stream.Position = 0;
						StreamReader reader = new StreamReader(stream);
						this.Settings.XmlData = reader.ReadToEnd();
						this.Settings.Save();

						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns/Sets whether the setting should be saved.  
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_UltraWinSchedule_P_SaveSettings")]
		[LocalizedCategory("LC_Serialization")]
		public bool SaveSettings
		{
			get { return this.saveSettings; }
			set { this.saveSettings = value; }
		}

		/// <summary>
		/// Returns the Settings Key for this object.
		/// </summary>
		[LocalizedCategory("LC_Serialization")]
		[LocalizedDescription("LD_UltraWinSchedule_P_SettingsKey")]
		public string SettingsKey
		{
			get {return this.settingsKey;}
			set { this.settingsKey = value; }
		}
		#endregion //Serialization

		#region LogicalDayOffset, LogicalDayDuration

		/// <summary>
		/// The time that the logical day starts.  The default is TimeSpan.Zero which 
		/// corresponds to a time of 12:00 AM.
		/// </summary>
		[Editor(typeof(Infragistics.Win.UltraWinSchedule.LogicalDayOffsetTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(Infragistics.Win.UltraWinSchedule.LogicalDayOffsetTypeConverter))]
		[LocalizedDescription("LD_UltraCalendarInfo_P_LogicalDayOffset")]
		[LocalizedCategory("LC_Data")]
		public System.TimeSpan LogicalDayOffset
		{
			get { return this.logicalDayOffset; }
			set
			{
				if (value != this.logicalDayOffset)
				{
					int offsetMinutes = (int)Math.Abs(value.TotalMinutes);

					if (1439 < offsetMinutes)
						throw new Exception(SR.GetString("UltraCalendarInfo_Exception_InvalidLogicalDayOffset"));

					this.logicalDayOffset = System.TimeSpan.FromMinutes(Math.Floor(value.TotalMinutes));
					this.BumpLogicalDayVersion();
					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.LogicalDayOffset);
				}
			}
		}

		#region ShouldSerializeLogicalDayOffset

		/// <summary>
		/// Called by the property grid to determine whether to persist the LogicalDayOffset property.
		/// </summary>
		protected bool ShouldSerializeLogicalDayOffset()
		{
			return (this.logicalDayOffset != System.TimeSpan.Zero );
		}

		#endregion //ShouldSerializeLogicalDayOffset

		#region ResetLogicalDayOffset

		/// <summary>
		/// Returns the LogicalDayOffset property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLogicalDayOffset()
		{
			this.LogicalDayOffset = System.TimeSpan.Zero;
		}

		#endregion //ResetLogicalDayOffset

		/// <summary>
		/// The amount of time for the logical day.  The default is 24 hours.
		/// </summary>
		[Editor(typeof(Infragistics.Win.UltraWinSchedule.LogicalDayDurationTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(Infragistics.Win.UltraWinSchedule.LogicalDayDurationTypeConverter))]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraCalendarInfo_P_LogicalDayDuration")]
		public System.TimeSpan LogicalDayDuration
		{
			get { return this.logicalDayDuration; }
			set
			{
				if (value != this.logicalDayDuration)
				{
					int durationMinutes = (int)value.TotalMinutes;

					if (1 > durationMinutes || 1440 < durationMinutes)
						throw new Exception(SR.GetString("UltraCalendarInfo_Exception_InvalidLogicalDayDuration"));

					this.logicalDayDuration = System.TimeSpan.FromMinutes(Math.Floor(value.TotalMinutes));
					this.BumpLogicalDayVersion();
					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.LogicalDayDuration);
				}
			}
		}

		#region ShouldSerializeLogicalDayDuration

		/// <summary>
		/// Called by the property grid to determine whether to persist the LogicalDayDuration property.
		/// </summary>
		protected bool ShouldSerializeLogicalDayDuration()
		{
			return (this.logicalDayDuration != defaultLogicalDayDuration);
		}

		#endregion //ShouldSerializeLogicalDayDuration

		#region ResetLogicalDayDuration

		/// <summary>
		/// Returns the LogicalDayDuration property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLogicalDayDuration()
		{
			this.LogicalDayDuration = defaultLogicalDayDuration;
		}

		#endregion //ResetLogicalDayDuration

		#endregion //LogicalDayOffset, LogicalDayDuration

		#region ApplyLogicalDayOffset, GetLogicalDayExtent

		internal void ApplyLogicalDayOffset(ref System.DateTime date)
		{
			System.TimeSpan offset = this.LogicalDayOffset;
			double totalMinutes = Math.Abs(offset.TotalMinutes);

			if (totalMinutes < 1)
				return;
			
			date = date.Add(offset);
		}
		internal bool GetLogicalDayExtent(System.DateTime date, out System.DateTime startDateTime, out System.DateTime endDateTime)
		{
			return GetLogicalDayExtent(date, out startDateTime, out endDateTime, true);
		}

		// Returns the start and end dates for the logical day in which the specified date exists.
		// The return value indicates whether the logical day differs from the default day.
		// 
		internal bool GetLogicalDayExtent(System.DateTime date, out System.DateTime startDateTime, out System.DateTime endDateTime, bool adjustEndDateTime)
		{
			date = date.Date;
			startDateTime = date;
			this.ApplyLogicalDayOffset(ref startDateTime);

			if (adjustEndDateTime)
			{
				// Subtract one tick so the end of the logical day is inclusive.
				//
				long endTicks = startDateTime.Ticks + (-1) + this.LogicalDayDuration.Ticks;
				endDateTime = new System.DateTime( endTicks );
			}
			else
			{
				endDateTime = startDateTime.Add( this.LogicalDayDuration );
			}
			
			return this.logicalDayDuration != defaultLogicalDayDuration || 
				this.logicalDayOffset != System.TimeSpan.Zero;
		}
		#endregion //ApplyLogicalDayOffset, GetLogicalDayExtent

		#region LogicalDayVersion,BumpLogicalDayVersion

		/// <summary>
		/// Returns an int that represents a number that is incremented when the calendarinfo's logical day logic is modified.
		/// o when the Calendar Info's logical day start time is modified or
		/// o when the calendar info's logical day duration is modified.
		/// </summary>
		internal int LogicalDayVersion				
		{
			get { return this.logicalDayVersion; }
		} 

		internal void BumpLogicalDayVersion()
		{
			if( this.logicalDayVersion == Int32.MaxValue )
				this.logicalDayVersion = 0;
			else
				this.logicalDayVersion++;
		}
		#endregion //LogicalDayVersion,BumpLogicalDayVersion

		#region VerifyTimeForLogicalDayEnd

		// If the time lies before the logical day start, the time is moved
		// to the logical day start time, so the date is passed by reference.
		//
		internal void VerifyTimeForLogicalDayStart(ref System.DateTime dateTime)
		{
			System.DateTime logicalDayStartTime= dateTime.Date;
			this.ApplyLogicalDayOffset(ref logicalDayStartTime);

			if ( dateTime < logicalDayStartTime )
				dateTime = new System.DateTime(
					dateTime.Year, dateTime.Month, dateTime.Day, 
					logicalDayStartTime.Hour, 
					logicalDayStartTime.Minute, 
					0);
		}

		// If the time lies after the logical day end, the time is moved
		// to the logical day end time.
		// 
		internal void VerifyTimeForLogicalDayEnd( ref System.DateTime dateTime )
		{
			System.DateTime startTime = dateTime.Date;
			System.DateTime endTime = dateTime.Date;
			this.GetLogicalDayExtent( dateTime.Date, out startTime, out endTime );

			if ( dateTime > endTime )				
				dateTime = new System.DateTime(
					dateTime.Year, dateTime.Month, dateTime.Day, 
					endTime.Hour,
					endTime.Minute,
					0);
		}
		#endregion //VerifyTimeForLogicalDayEnd
		
		#region PopulateListWithAppointmentTimes (static - shared)

		internal static void PopulateListWithAppointmentTimes(UltraCalendarInfo calendarInfo, System.Collections.ArrayList times)
		{
			// Initialize a start time to midnight
			//
			System.DateTime dtStart = new System.DateTime(2005, 1, 1,0,0,0);

			// Since we always start at midnight, if the logical day info has been modified
			// then we need to base the list start on the logical day.
			if (calendarInfo == null || !calendarInfo.IsLogicalDayDifferent)
			{
				// if we don't have a logical day to base the combo
				// list on, just add 48 half-hours
				//
				for (int i = 0; i < 48; i++)
				{
					times.Add(dtStart.ToString(AppointmentDialog.TimeFormatString));
					dtStart = dtStart.AddMinutes(30);
				}
			}
			else
			{
				System.DateTime logicalDayStart = dtStart, checkTime = dtStart;

                calendarInfo.GetLogicalDayExtent(dtStart, out logicalDayStart, out checkTime, false);

                System.TimeSpan offset = calendarInfo.LogicalDayOffset;
                double numtoAdd = 0;

                // let's get the time of the logical day off the logical day offset.
                System.DateTime logicaldayTime = offset <= System.TimeSpan.Zero ? dtStart : dtStart.Add(offset);
                System.DateTime addFormattedTime = logicaldayTime;
                
                for (int i = 0; i < 48; i++)
                {
                    addFormattedTime = addFormattedTime.AddMinutes( numtoAdd );
					
                    times.Add(addFormattedTime.ToString(AppointmentDialog.TimeFormatString));

                    // after the first entry, continue on the next half hour slot
                    if (i == 0 && logicaldayTime.Minute % 30 != 0)
                        numtoAdd = 30 - logicaldayTime.Minute % 30;
                    else
                        numtoAdd = 30d;

                    if (addFormattedTime.AddMinutes(numtoAdd) >= checkTime)
                        break;
                }

                // If we have a negative logical day offset, let's jump to the start of the logical day
                // and iterate the list until we are at the start of the actual day.
                if (offset < System.TimeSpan.Zero)
                {
                    logicaldayTime = logicalDayStart;
                    addFormattedTime = logicaldayTime;
                    numtoAdd = 0;
                    
                    for (int i = 0; i < 48; i++)
                    {
                        addFormattedTime = addFormattedTime.AddMinutes( numtoAdd );
						
                        times.Add(addFormattedTime.ToString(AppointmentDialog.TimeFormatString));

                        if (i == 0 && logicaldayTime.Minute % 30 != 0)
                            numtoAdd = 30 - logicaldayTime.Minute % 30;
                        else
                            numtoAdd = 30d;

                        if (addFormattedTime.AddMinutes(numtoAdd) >= dtStart)
                            break;
                    }
                }
			}
		}
		#endregion //PopulateListWithAppointmentTimes (static - shared)

		#region IsTimeInLogicalDay

		internal bool IsTimeInLogicalDay(System.DateTime dateTime)
		{
			if (!this.IsLogicalDayDifferent)
				return true;

			System.DateTime logicalDayStartTime = dateTime.Date;
			System.DateTime logicalDayEndTime = dateTime.Date;
			this.GetLogicalDayExtent(dateTime.Date, out logicalDayStartTime, out logicalDayEndTime, true);

			return (dateTime >= logicalDayStartTime && dateTime <= logicalDayEndTime);
		}

		internal bool DoesDateIntersectWithAnyLogicalDay(System.DateTime dateToTest)
		{
			System.DateTime date = dateToTest.Date;

			System.DateTime currentLogicalDayStart = date, 
				currentLogicalDayEnd = date;
			this.GetLogicalDayExtent(date, out currentLogicalDayStart, out currentLogicalDayEnd, false);

			if (currentLogicalDayEnd.Subtract(currentLogicalDayStart) == defaultLogicalDayDuration)
				return true;

			if (dateToTest >= currentLogicalDayStart && dateToTest <= currentLogicalDayEnd)
				return true;

			System.DateTime logicalDayStart = currentLogicalDayStart.AddDays(-1),
				logicalDayEnd = currentLogicalDayEnd.AddDays(-1);

			if (dateToTest >= logicalDayStart && dateToTest <= logicalDayEnd)
				return true;

			logicalDayStart = currentLogicalDayStart.AddDays(1);
			logicalDayEnd = currentLogicalDayEnd.AddDays(1);

			if (dateToTest >= logicalDayStart && dateToTest <= logicalDayEnd)
				return true;

			return false;

		}

		internal bool DoesDateRangeIntersectWithAnyLogicalDay(System.DateTime startDate, System.DateTime endDate)
		{
			if (this.LogicalDayDuration == defaultLogicalDayDuration)
				return true;

			if (endDate.Subtract(startDate).Duration() > this.LogicalDayDuration)
				return true;

			return (this.DoesDateIntersectWithAnyLogicalDay(startDate) ||
				this.DoesDateIntersectWithAnyLogicalDay(endDate));
		}
		#endregion //IsTimeInLogicalDay
		
		#region Working Hours

		internal void GetResolvedWorkDayTimes(System.DayOfWeek dayOfTheWeek, Owner owner, bool adjustEndTime, out DateTime startTime, out DateTime endTime)
		{
			// set some defaults in case we're unable to get it from the object model.
			startTime = workDayStartTimeDefault;
			endTime = workDayEndTimeDefault;

			bool isStartSet = false;
			bool isEndSet = false;

			// first, check the setting for the day (ie. Monday).
			Infragistics.Win.UltraWinSchedule.DayOfWeekSettings settings = owner == null ? null : owner.DayOfWeekSettings[dayOfTheWeek];

			if (settings != null)
			{
				if (settings.ShouldSerializeWorkDayStartTime())
				{
					startTime = settings.WorkDayStartTime;
					isStartSet = true;
				}

				if (settings.ShouldSerializeWorkDayEndTime())
				{
					endTime = settings.WorkDayEndTime;
					isEndSet = true;
				}
			}

			// if we need to resolve the value, check the object model
			if (!isStartSet || !isEndSet)
			{
				Infragistics.Win.UltraWinSchedule.DayOfWeek calDayOfWeek = this.DaysOfWeek[dayOfTheWeek];

				if (!isStartSet)
					startTime = calDayOfWeek.WorkDayStartTime;

				if (!isEndSet)
					endTime = calDayOfWeek.WorkDayEndTime;
			}

			if (adjustEndTime)
				endTime = endTime.AddMinutes(-1d);

			// Remove the date portion up-front so we don't have to do it later.
			//
			startTime = RemoveDate(startTime);
			endTime = RemoveDate(endTime);
		}

		internal bool GetResolvedIsWorkDay(System.DayOfWeek dayOfTheWeek, Owner owner)
		{
			// first, check the setting for the day (ie. Monday).
			Infragistics.Win.UltraWinSchedule.DayOfWeekSettings settings = owner == null ? null : owner.DayOfWeekSettings[dayOfTheWeek];

			if (settings != null && settings.ShouldSerializeIsWorkDay())
				return settings.IsWorkDay == DefaultableBoolean.True;

			return this.DaysOfWeek[dayOfTheWeek].IsWorkDay;
		}

		#endregion // Working Hours

		#region Outlook2007ColorSchemeManager

		internal Outlook2007ColorSchemeManager Outlook2007ColorSchemeManager
		{
			get
			{
				if (null == this.colorSchemeManager)
					this.colorSchemeManager = new Outlook2007ColorSchemeManager( this );
				return this.colorSchemeManager;
			}
		}

		#endregion // Outlook2007ColorSchemeManager

		#endregion //Properities

		#region CheckAppointmentReminders

		/// <summary>
		/// This method is called to force the control to check for and fire reminder events.  By calling this method, one can have finer control on the firing of reminder event.
		/// </summary>
		public void CheckAppointmentReminders()
		{
			TimerServer.CheckAppointmentReminders(RemoveSeconds(DateTime.Now));
		}

		#endregion // CheckAppointmentReminders

		#region IsPopulatingCollectionFromDataSource

		internal bool IsPopulatingCollectionFromDataSource
		{
			get
			{
				return this.DataBindingsForAppointments.IsSynchronizingWithDataSource ||
					this.DataBindingsForOwners.IsSynchronizingWithDataSource ||
					this.DataBindingsForNotes.IsSynchronizingWithDataSource;
			}
		}

        #endregion //IsPopulatingCollectionFromDataSource

		#region VisibleActivityVersion

		/// <summary>
		/// Returns an int that represents the visible activity version used to know when the visible activities need to be refreshed
		/// </summary>
		internal int VisibleActivityVersion	{ get { return visibleActivityVersion; } }

		#endregion //VisibleActivityVersion

        #region MinDateMaxDateVersion

		/// <summary>
		/// Returns an integer that represents the versioning of the min\max date.  The version gets incremented whenever the result 
		/// of getting the min date or max date changes
		/// </summary>
		internal int MinDateMaxDateVersion { get { return this.minDateMaxDateVersion; } }

        /// <summary>
		/// Increments the version of the minimum and maximum dates.
		/// </summary>
		private void BumpMinDateMaxDateVersion()
		{
			this.minDateMaxDateVersion++;

			if (this.minDateMaxDateVersion == 0) // skip 0
				this.minDateMaxDateVersion++;
		}

		#endregion MinDateMaxDateVersion

		#region DeserializationBinder

		internal Infragistics.Win.UltraWinSchedule.Serialization.Binder DeserializationBinder
		{
			get
			{
				if (this.deserializationBinder == null)
					this.deserializationBinder = new Infragistics.Win.UltraWinSchedule.Serialization.Binder();

				return this.deserializationBinder;
			}
		}

		#endregion //DeserializationBinder

		#region IsInWorkingHours

		/// <summary>
		/// Checks whether the given date is a work day and if the start and end time is within the working hours.
		/// </summary>
		/// <param name="date">The date to check.</param>
		/// <param name="timeSlot"><see cref="TimeSlot"/> that is used to determine the start and end time of the date to check.</param>
		/// <returns>True if the given date is a work day and if the start and end time is within the working hours.</returns>
		/// <seealso cref="DayOfWeek.IsWorkDay"/>
		/// <seealso cref="DayOfWeek.WorkDayEndTime"/>
		/// <seealso cref="DayOfWeek.WorkDayStartTime"/>
		/// <seealso cref="TimeRange.IsTimeSpanInRange"/>
		internal bool IsInWorkingHours ( System.DateTime date, TimeSlot timeSlot )
		{
			if ( timeSlot == null )
				return false;

			DayOfWeek dayOfWeek = this.DaysOfWeek[date.DayOfWeek];

			if ( ! dayOfWeek.IsWorkDay )
				return false;
			
			System.TimeSpan startTime = dayOfWeek.WorkDayStartTime.TimeOfDay;
			System.TimeSpan endTime = dayOfWeek.WorkDayEndTime.TimeOfDay;

			return TimeRange.IsTimeSpanInRange( timeSlot.StartTime.TimeOfDay, timeSlot.EndTime.TimeOfDay, 
				startTime, endTime );
		}


		/// <summary>
		/// Checks whether the given date and time is a work day and if the start and end time is within working hours.
		/// </summary>
		/// <param name="startTime">Start time of the date to check.</param>
		/// <param name="endTime">End time of the date to check</param>
		/// <param name="observeTime">When false, the function just checks the start and end days (i.e. only the date is considered, time is ignored.)</param>
		/// <returns>True if the given date and time is a work day and if the start and end time is within working hours.</returns>
		/// <seealso cref="DayOfWeek.IsWorkDay"/>
		/// <seealso cref="DayOfWeek.WorkDayEndTime"/>
		/// <seealso cref="DayOfWeek.WorkDayStartTime"/>
		/// <seealso cref="DayOfWeek.IsInWorkingHours"/>
		internal bool IsInWorkingHours ( System.DateTime startTime, System.DateTime endTime, bool observeTime )
		{
			System.DayOfWeek dayOfWeek = startTime.DayOfWeek;

			DayOfWeek day = this.DaysOfWeek[dayOfWeek];

			System.TimeSpan startTimeSpan = startTime.TimeOfDay, endTimeSpan = endTime.TimeOfDay;
			
			return DefaultableBoolean.True == day.IsInWorkingHours( ref startTimeSpan, ref endTimeSpan, observeTime, true, true );
		}
		#endregion // IsInWorkingHours

		#region Tasks and Projects

		/// <summary>
		/// Returns the collection of projects.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ProjectsCollection Projects
		{
			get
			{
				if (this.projects == null)
				{
					this.projects = new ProjectsCollection(this);
					this.projects.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.dataBindingsForProjects != null && !this.dataBindingsForProjects.IsInOnBindingListChanged)
					this.dataBindingsForProjects.SyncCallback();

				return this.projects;
			}
		}

		/// <summary>
		/// Returns a value indicating whether the Projects property should be persisted.
		/// </summary>
		protected internal bool ShouldSerializeProjects()
		{
			return this.projects != null && this.projects.ShouldSerialize();
		}

		/// <summary>
		/// Resets the Projects collection.
		/// </summary>
		public void ResetProjects()
		{
			if (this.projects != null)
				this.projects.Reset(true, this.isDisposing);
		}

		/// <summary>
		/// Returns the collection of root tasks.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RootTasksCollection Tasks
		{
			get
			{
				if (this.tasks == null)
				{
					this.tasks = new RootTasksCollection(this);
					this.tasks.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.dataBindingsForTasks != null && !this.dataBindingsForTasks.IsInOnBindingListChanged)
					this.dataBindingsForTasks.SyncCallback();

				return this.tasks;
			}
		}

		/// <summary>
		/// Returns a value indicating whether the Tasks property should be persisted.
		/// </summary>
		protected internal bool ShouldSerializeTasks()
		{
			return this.tasks != null && this.tasks.ShouldSerialize();
		}

		/// <summary>
		/// Resets the Tasks collection.
		/// </summary>
		public void ResetTasks()
		{
			if (this.tasks != null)
				this.tasks.Reset(TasksCollection.Notification.All, this.isDisposing);
		}

		/// <summary>
		/// Returns the data binding information used to populate the tasks.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TasksDataBinding DataBindingsForTasks
		{
			get
			{
				if (this.dataBindingsForTasks == null)
				{
					this.dataBindingsForTasks = new TasksDataBinding(this);
					this.dataBindingsForTasks.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForTasks;
			}
		}

		/// <summary>
		/// Returns a value indicating whether the DataBindingsForTasks property should be persisted.
		/// </summary>
		protected bool ShouldSerializeDataBindingsForTasks()
		{
			return this.dataBindingsForTasks != null && this.dataBindingsForTasks.ShouldSerialize();
		}

		/// <summary>
		/// Resets the DataBindingsForTasks property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForTasks()
		{
			if (this.dataBindingsForTasks != null)
				this.dataBindingsForTasks.Reset();
		}

		/// <summary>
		/// Returns the data binding information used to populate the projects.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ProjectsDataBinding DataBindingsForProjects
		{
			get
			{
				if (this.dataBindingsForProjects == null)
				{
					this.dataBindingsForProjects = new ProjectsDataBinding(this);
					this.dataBindingsForProjects.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForProjects;
			}
		}

		/// <summary>
		/// Returns a value indicating whether the DataBindingsForProjects property should be persisted.
		/// </summary>
		protected bool ShouldSerializeDataBindingsForProjects()
		{
			return this.dataBindingsForProjects != null && this.dataBindingsForProjects.ShouldSerialize();
		}

		/// <summary>
		/// Resets the DataBindingsForProjects property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForProjects()
		{
			if (this.dataBindingsForProjects != null)
				this.dataBindingsForProjects.Reset();
		}

		internal ValueList TaskContraintValueList
		{
			get
			{
				if (this.taskContraintValueList == null)
					this.taskContraintValueList = Task.GetValueList(TaskPropertyIds.Constraint);

				return this.taskContraintValueList;
			}
		}

		internal ValueList TaskContraintValueListSummary
		{
			get
			{
				if (this.taskContraintValueListSummary == null)
					this.taskContraintValueListSummary = Task.GetValueList(TaskPropertyIds.Constraint, true);

				return this.taskContraintValueListSummary;
			}
		}

		internal ValueList TaskDependencyTypeValueList
		{
			get
			{
				if (this.taskDependencyTypeValueList == null)
					this.taskDependencyTypeValueList = Task.GetValueList(TaskPropertyIds.DependencyType);

				return this.taskDependencyTypeValueList;
			}
		}

		#endregion //Tasks and Projects
	}

	#region CalendarInfoConverter Class
	/// <summary>
	/// Converter that hides all properties.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class CalendarInfoConverter : ComponentConverter
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public CalendarInfoConverter() : base( typeof(UltraCalendarInfo) ) { }

		/// <summary>
		/// Returns a value indicating whether the GetProperties will return properties for this component
		/// </summary>
		/// <param name="context">ITypeDescriptorContext</param>
		/// <returns>A value indicating whether the GetProperties will return properties for this component</returns>
		public override bool GetPropertiesSupported( System.ComponentModel.ITypeDescriptorContext context )
		{
			return false;
		}
	}
	#endregion // CalendarInfoConverter Class

}
