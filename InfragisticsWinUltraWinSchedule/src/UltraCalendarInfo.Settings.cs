namespace Infragistics.Win.UltraWinSchedule
{
    #region Using directives

    // **************************************************************************
    //      UltraCalendarInfo.cs
    // **************************************************************************

    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Configuration;
    using Infragistics.Shared;
    using System.Drawing.Design;
    using Infragistics.Win;
    using Infragistics.Win.Misc;

    using System.IO;


    using Infragistics.Shared.Serialization;

    using System.Security;
    using System.Reflection;


    using System.Runtime.Serialization;


    // Added using for SoapFormatter.
    // 
    using System.Runtime.Serialization.Formatters.Soap;
    using Infragistics.Win.UltraWinSchedule.Serialization;


    #endregion Using directives


    public partial class UltraCalendarInfo : Component, Infragistics.Shared.IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
    {
        #region Methods

        #region IPersistComponentSettings Interface Impplementation

        // ------------------------------------------------------------------------
        //  IPersistComponentSettings Interface Impplementation
        // ------------------------------------------------------------------------

        #region SaveSettings

        /// <summary>
        /// Serializes the UltraCalendarInfo's properties as according to the specified categories. 
        /// </summary>
        /// <param name="filename">Specifies the file to save settings.</param>
        /// <param name="categories">Specifies the settings categories to save.</param>
        public void SaveAsXml( string filename, CalendarInfoCategories categories )
        {
            this.SaveAsXml(filename, categories, false);
        }


        /// <summary>
        /// Serializes the UltraCalendarInfo's properties as according to the specified categories. 		
        /// </summary>
        /// <param name="filename">Specifies the file to save settings.</param>
        /// <param name="categories">Specifies the settings categories to save.</param>
        /// <param name="serializeDatesAsUniversalTime">Specifies whether date time properties are serialized as universal time. This is false by default to ensure that the time serialized by IMGCAL is the same as when used in the designer. This may be set to true if performance is a concern as it avoids converting the date times to universal time. If dates are serialized and deserialized on the same machine with the same timezone offset and dst rule, then he deserialized dates should be identical but if this property is set to true, the deserialized dates may be different than the original dates</param>
        public void SaveAsXml(string filename, CalendarInfoCategories categories, bool serializeDatesAsUniversalTime)
        {
            FileStream file = new FileStream( filename, FileMode.Create, FileAccess.Write );				

            try
            {
                this.SaveAsXml( file , categories, serializeDatesAsUniversalTime );
            }
            finally
            {
                file.Close( );
            }
        }


        #endregion SaveSettings

        #region LoadSettings

        /// <summary>
        /// Deserializes the CalendarInfo's properties from a stream as according to the specified categories. 
        /// </summary>
        /// <param name="stream">Specififes the stream that will be used to deserialize the properties.</param>
        /// <param name="categories">Specifies the settings categories to save.</param>
        public void LoadFromXml( System.IO.Stream stream, CalendarInfoCategories categories )
        {
            if (categories == CalendarInfoCategories.None)
                return; // nothing to do.

            CalendarInfoStreamerAllProps cis = null;

            SoapFormatter formatter = new SoapFormatter();
            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            formatter.Binder = new Infragistics.Win.UltraWinSchedule.Serialization.Binder();            

            cis = formatter.Deserialize( stream ) as CalendarInfoStreamerAllProps;

            if ( cis != null )
                this.DeSerializationHelper( cis, categories );

            this.FireCalendarInfoChangedEventHelper( null, PropertyIds.CalendarInfoStreamer );
        }


        /// <summary>
        /// Deserializes the CalendarInfo's properties from an xml file as according to the specified categories. 
        /// </summary>
        /// <param name="filename">Specifies the xml file to load settings from.</param>
        /// <param name="categories">Specifies the settings categories to save.</param>
        public void LoadFromXml( string filename, CalendarInfoCategories categories )
        {
            FileStream file = new FileStream( filename, FileMode.Open, FileAccess.Read );				

            try
            {
                this.LoadFromXml( file , categories );
            }
            finally
            {
                 file.Close( );
            }
        }


        #endregion LoadSettings

        #region DeSerializationHelper

        /// <summary>
        /// Applies the deserialized properties of the specified categories to this UltraCalendarInfo.
        /// </summary>
        /// <param name="cis">The object holding the deserialized properties.</param>
        /// <param name="categories">Specifies the settings categories to apply.</param>
        protected internal virtual void DeSerializationHelper( CalendarInfoStreamerAllProps cis, CalendarInfoCategories categories )
        {
            if ( categories == CalendarInfoCategories.None )
                return;

            bool initTasks = false;
            bool initProjects = false;

            if ( ( categories & CalendarInfoCategories.General ) != 0 )
            {
                this.logicalDayOffset = cis.logicalDayOffset;
                this.logicalDayDuration = cis.logicalDayDuration;
            }

            this.loadingDeserializedProps = true;

            if ( ( categories & CalendarInfoCategories.AppearancesCollection ) != 0 )
            {
                if ( null != this.appearances )
                    this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.appearances = cis.appearances;

                if ( null != this.appearances )
                    this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }

            if ( ( categories & CalendarInfoCategories.Appointments ) != 0 )
            {
                if ( null != this.appointments )
                    this.appointments.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.appointments = cis.appointments;

                if ( null != this.appointments )
                {
                    this.appointments.InitCalendarInfo( this );
                    this.appointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.Years ) != 0 )
                this.CalendarInfoStreamer = cis.calendarInfoStreamer;

            if ( ( categories & CalendarInfoCategories.DaysOfWeek ) != 0 )
            {
                if ( null != this.daysOfWeek )
                    this.daysOfWeek.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.daysOfWeek = cis.daysOfWeek;

                if ( null != this.daysOfWeek )
                {
                    this.daysOfWeek.InitCalendarInfo( this );
                    this.daysOfWeek.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.DaysOfMonth ) != 0 )
            {
                if ( null != this.daysOfMonth )
                    this.daysOfMonth.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.daysOfMonth = cis.daysOfMonth;

                if ( null != this.daysOfMonth )
                {
                    this.daysOfMonth.InitCalendarInfo( this );
                    this.daysOfMonth.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.DaysOfYear ) != 0 )
            {
                if ( null != this.daysOfYear )
                    this.daysOfYear.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.daysOfYear = cis.daysOfYear;

                if ( null != this.daysOfYear )
                {
                    this.daysOfYear.InitCalendarInfo( this );
                    this.daysOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.WeeksOfYear ) != 0 )
            {
                if ( null != this.weeksOfYear )
                    this.weeksOfYear.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.weeksOfYear = cis.weeksOfYear;

                if ( null != this.weeksOfYear )
                {
                    this.weeksOfYear.InitCalendarInfo( this );
                    this.weeksOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.MonthsOfYear ) != 0 )
            {
                if ( null != this.monthsOfYear )
                    this.monthsOfYear.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.monthsOfYear = cis.monthsOfYear;

                if ( null != this.monthsOfYear )
                {
                    this.monthsOfYear.InitCalendarInfo( this );
                    this.monthsOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.Holidays ) != 0 )
            {
                if ( null != this.holidays )
                    this.holidays.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.holidays = cis.holidays;

                if ( null != this.holidays )
                {
                    this.holidays.InitCalendarInfo( this );
                    this.holidays.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.Notes ) != 0 )
            {
                if ( null != this.notes )
                    this.notes.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.notes = cis.notes;

                if ( null != this.notes )
                {
                    this.notes.InitCalendarInfo( this );
                    this.notes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.Owners ) != 0 )
            {
                if ( null != this.owners )
                    this.owners.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.owners = cis.owners;

                if ( null != this.owners )
                {
                    this.owners.InitCalendarInfo( this );
                    this.owners.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            // Tasks and projects are initialized after all the other categories 
            // have been loaded.
            // 
            if ( ( categories & CalendarInfoCategories.Tasks ) == CalendarInfoCategories.Tasks )
            {
                if ( null != this.tasks )
                    this.tasks.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.tasks = cis.tasks;

                if ( null != this.tasks )
                {
                    initTasks = true;
                    this.tasks.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.Projects ) == CalendarInfoCategories.Projects )
            {
                if ( null != this.projects )
                    this.projects.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.projects = cis.projects;

                if ( null != this.projects )
                {
                    initProjects = true;
                    this.projects.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.General ) != 0 )
            {
                this.appointmentActionsEnabled = cis.appointmentActionsEnabled;
                this.allowRecurringAppointments = cis.allowRecurringAppointments;
                this.FirstDayOfWeek = cis.firstDayOfWeek;
                this.MaxDate = cis.maxDate;
                this.MaxSelectedDays = cis.maxSelectedDays;
                this.MinDate = cis.minDate;
                this.SelectTypeActivity = cis.selectTypeActivity;
                this.SelectTypeDay = cis.selectTypeDay;
                this.Tag = cis.tagValue;
                this.WeekRule = cis.weekRule;
                this.reminderImage = cis.reminderImage;
                this.allowAllDayEvents = cis.allowAllDayaEvents;
            }

            if ( initProjects )
                this.projects.InitCalendarInfo( this );

            if ( initTasks )
                this.tasks.InitCalendarInfo( this, true );

            this.loadingDeserializedProps = false;
        }

        #endregion DeSerializationHelper

        #region SerializationHelper

        /// <summary>
        /// Adds the properties of the specified categories that need to be serialized to the SerializationInfo.
        /// </summary>
        /// <param name="info">The SerializationInfo to populate.</param>
        /// <param name="context">The destination for this serialization.</param>
        /// <param name="categories">Specifies the settings categories to save.</param>
        protected internal virtual void SerializationHelper( SerializationInfo info, StreamingContext context, CalendarInfoCategories categories )
        {
            if ( categories == CalendarInfoCategories.None )
                return;

            bool serializeGeneral = ( categories & CalendarInfoCategories.General ) != 0;

            if ( serializeGeneral )
            {
                if ( this.ShouldSerializeLogicalDayOffset() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "LogicalDayOffset", this.logicalDayOffset );

                if ( this.ShouldSerializeLogicalDayDuration() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "LogicalDayDuration", this.logicalDayDuration );
            }

            if ( this.ShouldSerializeAppearances() && ( categories & CalendarInfoCategories.AppearancesCollection ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Appearances", this.appearances );

            if ( this.ShouldSerializeAppointments() && ( categories & CalendarInfoCategories.Appointments ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Appointments", this.appointments );

            if ( this.ShouldSerializeCalendarInfoStreamer() && ( categories & CalendarInfoCategories.Years ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CalendarInfoStreamer", this.CalendarInfoStreamer );

            if ( this.ShouldSerializeDaysOfWeek() && ( categories & CalendarInfoCategories.DaysOfWeek ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "DaysOfWeek", this.daysOfWeek );

            if ( this.ShouldSerializeDaysOfMonth() && ( categories & CalendarInfoCategories.DaysOfMonth ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "DaysOfMonth", this.daysOfMonth );

            if ( this.ShouldSerializeDaysOfYear() && ( categories & CalendarInfoCategories.DaysOfYear ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "DaysOfYear", this.daysOfYear );

            if ( this.ShouldSerializeMonthsOfYear() && ( categories & CalendarInfoCategories.MonthsOfYear ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MonthsOfYear", this.monthsOfYear );

            if ( this.ShouldSerializeWeeksOfYear() && ( categories & CalendarInfoCategories.WeeksOfYear ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "WeeksOfYear", this.weeksOfYear );

            if ( this.ShouldSerializeHolidays() && ( categories & CalendarInfoCategories.Holidays ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Holidays", this.holidays );

            if ( this.ShouldSerializeNotes() && ( categories & CalendarInfoCategories.Notes ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Notes", this.notes );

            if ( null != this.owners && this.owners.ShouldSerialize() && ( categories & CalendarInfoCategories.Owners ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Owners", this.owners );

            if ( null != this.tasks && this.tasks.ShouldSerialize() && ( categories & CalendarInfoCategories.Tasks ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Tasks", this.tasks );

            if ( null != this.projects && this.projects.ShouldSerialize() && ( categories & CalendarInfoCategories.Projects ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Projects", this.projects );

            if ( serializeGeneral )
            {
                if ( !this.appointmentActionsEnabled )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AppointmentActionsEnabled", this.appointmentActionsEnabled );

                if ( this.allowRecurringAppointments )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowRecurringAppointments", this.allowRecurringAppointments );

                if ( this.ShouldSerializeFirstDayOfWeek() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "FirstDayOfWeek", (int)this.firstDayOfWeek );

                if ( this.ShouldSerializeMaxDate() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MaxDate", this.maxDate );

                if ( this.ShouldSerializeMaxSelectedDays() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MaxSelectedDays", this.maxSelectedDays );

                if ( this.ShouldSerializeMinDate() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MinDate", this.minDate );

                if ( this.ShouldSerializeSelectTypeActivity() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SelectTypeActivity", (int)this.selectTypeActivity );

                if ( this.ShouldSerializeSelectTypeDay() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SelectTypeDay", (int)this.selectTypeDay );

                if ( this.ShouldSerializeTag() )
                    Infragistics.Shared.Serialization.Utils.SerializeObjectProperty( info, "Tag", this.Tag );

                if ( this.ShouldSerializeWeekRule() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "WeekRule", (int)this.weekRule );

                if ( this.ShouldSerializeReminderImage() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ReminderImage", this.reminderImage );

                if ( this.ShouldSerializeAllowAllDayEvents() )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowAllDayEvents", this.allowAllDayEvents );
            }
        }

        #endregion SerializationHelper

        #endregion IPersistComponentSettings Interface Impplementation


        #region Methods that take DateTime arg

        /// <summary>
        /// Returns an AppointmentsSubsetCollection object containing all Appointments that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <returns>An AppointmentsSubsetCollection object containing all Appointments that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Appointments from Appointments collection as well as the Appointments from project and task collections of the owners. If the startDateTime is greater then endDateTime, then this method swaps the date times.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Appointment use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// <p class="body">This method does not return recurring appointments. To get recurring appointments use GetAppointmentsInRange method overload that takes in owners array or one that take owner.</p>
        /// </remarks>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, bool, bool)"/>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, Owner)"/>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, Owner[], bool)"/>
        public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime, DateTime endDateTime )
        {
            return GetAppointmentsInRange( startDateTime, endDateTime, false, true );
        }

        /// <summary>
        /// Returns an AppointmentsSubsetCollection object containing all Appointments that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <param name="includeNonVisibleOwners">Specifies whether the owners whose Visible property is false are included.</param>
        /// <returns>An AppointmentsSubsetCollection object containing all Appointments that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Appointments from Appointments collection as well as the Appointments from project and task collections of the owners. If the startDateTime is greater then endDateTime, then this method swaps the date times.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Appointment use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// <p class="body">This method does not return recurring appointments. To get recurring appointments use GetAppointmentsInRange method overload that takes in owners array or one that take owner.</p>
        /// </remarks>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, bool, bool)"/>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, Owner)"/>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, Owner[], bool)"/>
        public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime, DateTime endDateTime, bool includeNonVisibleOwners )
        {
            return GetAppointmentsInRange( startDateTime, endDateTime, includeNonVisibleOwners, true );
        }

        /// <summary>
        /// Returns an AppointmentsSubsetCollection object containing all Appointments that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <param name="includeNonVisibleOwners">Specifies whether the owners whose Visible property is false are included.</param>
        /// <param name="includeVisibleOwners">Specifies whether the owners whose Visible property is true are included.</param>
        /// <returns>An AppointmentsSubsetCollection object containing all Appointments that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Appointments from Appointments collection as well as the Appointments from project and task collections of the owners. If the startDateTime is greater then endDateTime, then this method swaps the date times.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Appointment use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// <p class="body">This method does not return recurring appointments. To get recurring appointments use GetAppointmentsInRange method overload that takes in owners array or one that take owner.</p>
        /// </remarks>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, bool, bool)"/>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, Owner)"/>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, Owner[], bool)"/>
        public AppointmentsSubsetCollection GetAppointmentsInRange( DateTime startDateTime, DateTime endDateTime, bool includeNonVisibleOwners, bool includeVisibleOwners )
        {
            return startDateTime <= endDateTime ? new AppointmentsSubsetCollection( this, startDateTime, endDateTime, false, includeVisibleOwners, includeNonVisibleOwners, null ) :
                                                  new AppointmentsSubsetCollection( this, endDateTime, startDateTime, false, includeVisibleOwners, includeNonVisibleOwners, null );
        }

        /// <summary>
        /// Returns an AppointmentsSubsetCollection object containing all Appointments that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <param name="owner">Specifies Owner whose appointments to include.</param>
        /// <returns>An AppointmentsSubsetCollection object containing all Appointments that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Appointments from Appointments collection as well as the Appointments from project and task collections of the owners. If the startDateTime is greater then endDateTime, then this method swaps the date times.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Appointment use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// </remarks>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, Owner, bool)"/>
        public AppointmentsSubsetCollection GetAppointmentsInRange(DateTime startDateTime, DateTime endDateTime, Owner owner)
        {
            return this.GetAppointmentsInRange(startDateTime, endDateTime, owner, false);
        }

        /// <summary>
        /// Returns an AppointmentsSubsetCollection object containing all Appointments that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <param name="owner">Specifies Owner whose appointments to include.</param>
        /// <param name="adjustAllDayEvents">Specifies whether to include all day events that occur in specified time range but would start the following day. For example for an all day event that lasts for one day and occurs on Dec 11th, 11:59 PM - Dec 12th, 12:00 AM, range Dec 11, 12:00 AM - Dec 11, 11:59 PM, 12:00 AM will be included since the all day event happens to be within the range.</param>
        /// <returns>An AppointmentsSubsetCollection object containing all Appointments that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Appointments from Appointments collection as well as the Appointments from project and task collections of the owners. If the startDateTime is greater then endDateTime, then this method swaps the date times.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Appointment use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// </remarks>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, Owner)"/>
        public AppointmentsSubsetCollection GetAppointmentsInRange(
            DateTime startDateTime, DateTime endDateTime, Owner owner, bool adjustAllDayEvents )
        {
            return GetAppointmentsInRange( startDateTime, endDateTime, owner != null ? new Owner[] { owner } : null, adjustAllDayEvents );
        }

        /// <summary>
        /// Returns an AppointmentsSubsetCollection object containing all Appointments that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <param name="owners">Optional array of owners to includes appointments or tasks whose Owners are included in the array of owners.</param>
        /// <returns>An AppointmentsSubsetCollection object containing all Appointments that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Appointments from Appointments collection as well as the Appointments from project and task collections of the owners. If the startDateTime is greater then endDateTime, then this method swaps the date times.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Appointment use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// </remarks>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, Owner[], bool)"/>
        public AppointmentsSubsetCollection GetAppointmentsInRange(DateTime startDateTime, DateTime endDateTime, Owner[] owners)
        {
            return this.GetAppointmentsInRange(startDateTime, endDateTime, owners, false);
        }

        /// <summary>
        /// Returns an AppointmentsSubsetCollection object containing all Appointments that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <param name="owners">Optional array of owners to includes appointments or tasks whose Owners are included in the array of owners.</param>
        /// <param name="adjustAllDayEvents">Specifies whether to include all day events that occur in specified time range but would start the following day. For example for an all day event that lasts for one day and occurs on Dec 11th, 11:59 PM - Dec 12th, 12:00 AM, range Dec 11, 12:00 AM - Dec 11, 11:59 PM, 12:00 AM will be included since the all day event happens to be within the range.</param>
        /// <returns>An AppointmentsSubsetCollection object containing all Appointments that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Appointments from Appointments collection as well as the Appointments from project and task collections of the owners. If the startDateTime is greater then endDateTime, then this method swaps the date times.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Appointment use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// </remarks>
        /// <seealso cref="GetAppointmentsInRange(DateTime, DateTime, Owner[])"/>
        public AppointmentsSubsetCollection GetAppointmentsInRange(
            DateTime startDateTime, DateTime endDateTime, Owner[] owners, bool adjustAllDayEvents )
        {
            return startDateTime <= endDateTime ? new AppointmentsSubsetCollection( this, startDateTime, endDateTime, false, true, false,
                owners, adjustAllDayEvents ) : new AppointmentsSubsetCollection( this, endDateTime, startDateTime, false, true, false, owners, adjustAllDayEvents );
        }


        /// <summary>
        /// Returns a NotesSubsetCollection object containing all Notes that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <returns>A NotesSubsetCollection object containing all Notes that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Notes from Notes collection as well as the Notes from project and task collections. If the startDateTime is greater then endDateTime, then this method swaps the date times. Note that the end date is non-inclusive.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Note use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// </remarks>
        /// <seealso cref="GetNotesInRange(DateTime, DateTime, bool)"/>
        /// <seealso cref="GetNotesInRange(DateTime, DateTime, Owner)"/>
        public NotesSubsetCollection GetNotesInRange( DateTime startDateTime, DateTime endDateTime )
        {
            return GetNotesInRange( startDateTime, endDateTime, false, true );
        }

        /// <summary>
        /// Returns a NotesSubsetCollection object containing all Notes that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <param name="includeNonVisibleOwners">Specifies whether the owners whose Visible property is false are included.</param>
        /// <returns>A NotesSubsetCollection object containing all Notes that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Notes from Notes collection as well as the Notes from project and task collections. If the startDateTime is greater then endDateTime, then this method swaps the date times. Note that the end date is non-inclusive.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Note use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// </remarks>
        /// <seealso cref="GetNotesInRange(DateTime, DateTime, bool, bool)"/>
        /// <seealso cref="GetNotesInRange(DateTime, DateTime, Owner)"/>
        public NotesSubsetCollection GetNotesInRange( DateTime startDateTime, DateTime endDateTime, bool includeNonVisibleOwners )
        {
            return GetNotesInRange( startDateTime, endDateTime, includeNonVisibleOwners, true );
        }

        /// <summary>
        /// Returns a NotesSubsetCollection object containing all Notes that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <param name="includeNonVisibleOwners">Specifies whether the owners whose Visible property is false are included.</param>
        /// <param name="includeVisibleOwners">Specifies whether the owners whose Visible property is true are included.</param>
        /// <returns>A NotesSubsetCollection object containing all Notes that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Notes from Notes collection as well as the Notes from project and task collections. If the startDateTime is greater then endDateTime, then this method swaps the date times. Note that the end date is non-inclusive.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Note use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// </remarks>
        /// <seealso cref="GetNotesInRange(DateTime, DateTime, bool, bool)"/>
        /// <seealso cref="GetNotesInRange(DateTime, DateTime, Owner)"/>
        public NotesSubsetCollection GetNotesInRange( DateTime startDateTime, DateTime endDateTime, bool includeNonVisibleOwners, bool includeVisibleOwners )
        {
            return startDateTime <= endDateTime ? new NotesSubsetCollection( this, startDateTime, endDateTime, includeVisibleOwners, includeNonVisibleOwners, null ) :
                                                  new NotesSubsetCollection( this, endDateTime, startDateTime, includeVisibleOwners, includeNonVisibleOwners, null );
        }

        /// <summary>
        /// Returns a NotesSubsetCollection object containing all Notes that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <param name="owner">Specifies Owner whose notes to include.</param>
        /// <returns>A NotesSubsetCollection object containing all Notes that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Notes from Notes collection as well as the Notes from project and task collections. If the startDateTime is greater then endDateTime, then this method swaps the date times. Note that the end date is non-inclusive.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Note use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// </remarks>
        /// <seealso cref="GetNotesInRange(DateTime, DateTime, Owner[])"/>
        public NotesSubsetCollection GetNotesInRange( DateTime startDateTime, DateTime endDateTime, Owner owner )
        {
            return null != owner ? GetNotesInRange( startDateTime, endDateTime, new Owner[] { owner } ) : GetNotesInRange( startDateTime, endDateTime );
        }

        /// <summary>
        /// Returns a NotesSubsetCollection object containing all Notes that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <param name="owners">Optional array of owners to includes notes or tasks whose Owners are included in the array of owners.</param>
        /// <returns>A NotesSubsetCollection object containing all Notes that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Notes from Notes collection as well as the Notes from project and task collections. If the startDateTime is greater then endDateTime, then this method swaps the date times. Note that the end date is non-inclusive.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Note use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// </remarks>
        public NotesSubsetCollection GetNotesInRange( DateTime startDateTime, DateTime endDateTime, Owner[] owners )
        {
            return startDateTime <= endDateTime ? new NotesSubsetCollection( this, startDateTime, endDateTime, true, false, owners )
                                                : new NotesSubsetCollection( this, endDateTime, startDateTime, true, false, owners );
        }



        /// <summary>
        /// Returns a HolidaysSubsetCollection object containing all Holidays that occur in the time range.
        /// </summary>
        /// <param name="startDateTime">The start of the date range.</param>
        /// <param name="endDateTime">The end of the date range.</param>
        /// <returns>A HolidaysSubsetCollection object containing all Holidays that occur in the time range.</returns>
        /// <remarks>
        /// <p class="body">This method returns Holidays from Holidays collection. If the startDateTime is greater then endDateTime, then this method swaps the date times.</p>
        /// <p class="body">To efficiently iterate over the returned collection with distinct starting offset of each Holiday use GetToDataSourceCompatibleInstances which is more efficient for databinding purposes.</p>
        /// </remarks>
        public HolidaysSubsetCollection GetHolidaysInRange(DateTime startDateTime, DateTime endDateTime)
        {
            return startDateTime <= endDateTime ? new HolidaysSubsetCollection( this, startDateTime, endDateTime ) :
                                                  new HolidaysSubsetCollection( this, endDateTime, startDateTime );
        }

        #endregion Methods that take DateTime arg




        /// <summary>
        /// Displays the dialog for the specified appointment.
        /// </summary>
        /// <param name="appointment">The appointment to be displayed.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown if the <paramref name="appointment"/> is null.
        /// </exception>
        /// <seealso cref="DisplayAppointmentDialog(DateTime, DateTime, bool)"/>
        /// <seealso cref="DisplayAppointmentDialog(DateTime, DateTime, bool, Owner)"/>
        public void DisplayAppointmentDialog(Appointment appointment)
        {
            
            if (appointment == null)
                throw new System.ArgumentNullException();

            AppointmentDialog frmApmtDlg = null;
            AppointmentDialog apmtDialog = appointment.apptDialog != null ? appointment.apptDialog :
                appointment.RecurringAppointmentRoot != null && appointment.RecurringAppointmentRoot.apptDialog != null ?
                appointment.RecurringAppointmentRoot.apptDialog : null;

            if (null == apmtDialog || apmtDialog.IsDisposed)
            {																
                // Call [OnBeforeDisplayAppointmentDialog] event for when an 
                // appointment dialog is about to be displayed.
                // 
                DisplayAppointmentDialogEventArgs e = new DisplayAppointmentDialogEventArgs(appointment, true);
                OnBeforeDisplayAppointmentDialog(e);

                // Check if cancel flag has been set
                if (((DisplayAppointmentDialogEventArgs)e).Cancel == true)					
                    return;

                // If appointment is recurring we need to display a dialog asking user
                // how they want to edit the appointment
                if( appointment.RecurringAppointmentRoot != null )
                {
                    if( e.RecurrenceEditType == RecurrenceEditType.Unspecified )
                    {
                        RecurrenceEditTypeDialogResult result = RecurrenceEditTypeDialogResult.Cancel;
                        using( RecurrenceEditTypeDialog dialog = new RecurrenceEditTypeDialog( appointment, RecurrenceEditTypeDialogType.Open ) )
                        {
                            // The RecurrenceEditDialog uses the same StyleSet as the AppointmentDialog.
                            dialog.StyleSetName = this.StyleSetName;
                            dialog.UseAppStyling = this.UseAppStyling;

							// If there is an owner specified, the 
							// dialog should be owned by the owner.
							// 
							System.Windows.Forms.Form owner = this.DialogOwner;
							if (owner != null)
								dialog.Owner = owner;

                            dialog.ShowDialog();
                            result = dialog.Result;
                        }
                        if( result == RecurrenceEditTypeDialogResult.Cancel )
                            return;
                        e.RecurrenceEditType = (RecurrenceEditType)result;

                    }
                    if( e.RecurrenceEditType == RecurrenceEditType.Series )
                        appointment = appointment.RecurringAppointmentRoot;
                }


                frmApmtDlg = new AppointmentDialog( this, appointment, true );
                appointment.apptDialog = frmApmtDlg;
            }
            else
            {
                frmApmtDlg = apmtDialog;
                // Need to update the AppointmentDialog's
                // UseAppStyling and StyleSetName. 
                frmApmtDlg.UseAppStyling = this.UseAppStyling;
                frmApmtDlg.StyleSetName = this.StyleSetName;            
            }

            try
            {
                // The dialog will always be non-modal so we need to show the dialog
                // the dialog will then perform [CreateAppointment] and [EditAppointment]
                // if the user clicks OK
                // Check if dlg has been minimized.  cannot call Show() on a dialog until it has been restored
                if (frmApmtDlg.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                    frmApmtDlg.WindowState = System.Windows.Forms.FormWindowState.Normal;
                
                frmApmtDlg.Show();
                frmApmtDlg.Activate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Displays the dialog for an appointment that will be created using the specified parameters.
        /// </summary>
        /// <param name="startDate">The start date of the appointment.</param>
        /// <param name="endDate">The end date of the appointment.</param>
        /// <param name="allDayEvent">Specifies whether the appointment is an all day event.</param>
        /// <seealso cref="DisplayAppointmentDialog(DateTime, DateTime, bool, Owner)"/>
        /// <seealso cref="DisplayAppointmentDialog(Appointment)"/>
        public void DisplayAppointmentDialog(DateTime startDate, DateTime endDate, bool allDayEvent)
        {
            DisplayAppointmentDialog(startDate, endDate, allDayEvent, null);
        }

		/// <summary>
		/// Displays the dialog for an appointment that will be created using the specified parameters.
		/// </summary>
        /// <param name="startDate">The start date of the appointment.</param>
        /// <param name="endDate">The end date of the appointment.</param>
        /// <param name="allDayEvent">Specifies whether the appointment is an all day event.</param>
		/// <param name="owner">The owner of the appointment.</param>
		/// <seealso cref="DisplayAppointmentDialog(DateTime, DateTime, bool)"/>
		/// <seealso cref="DisplayAppointmentDialog(Appointment)"/>
        public void DisplayAppointmentDialog(  DateTime startDate, DateTime endDate, bool allDayEvent, Owner owner)
		{
			Appointment appt = new Appointment(startDate, endDate);
			appt.AllDayEvent = allDayEvent;
            if (null != owner)
                appt.Owner = owner;

			// Call [OnBeforeDisplayAppointmentDialog] event for when an 
			// appointment dialog is about to be displayed.
			// 
			DisplayAppointmentDialogEventArgs e = new DisplayAppointmentDialogEventArgs(appt, false);
			OnBeforeDisplayAppointmentDialog(e);
                
			// Check if cancel flag has been set
			if (((DisplayAppointmentDialogEventArgs)e).Cancel == true)	
			{
				if (!this.Appointments.Contains(e.Appointment))
					appt.Dispose();

				return;
			}

			try
			{
				AppointmentDialog frmApmtDlg;

				frmApmtDlg = new AppointmentDialog(this, appt, false);
				// The dialog will always be non-modal so we need to show the dialog
				// the dialog will then perform [CreateAppointment] and [EditAppointment]
				// if the user clicks OK
				frmApmtDlg.Show();
			}
			catch
			{
			}
		}


        #endregion Methods



        #region Public Methods did not fit elsewhere

        #region Methods Currently Internal

        /// <summary>
        /// Returns a bool indicating whether the specified day has any appointments or dates on it.
        /// </summary>
        /// <param name="date">The specified day.</param>
        /// <param name="includeHidden">Flag whether to include hidden appointments or dates</param>
        /// <returns>A Boolean having a value of true if the specified day has Appointments on it, otherwise false.</returns>
        private bool DoesDayHaveActivityHelper( DateTime date, bool includeHidden )
        {
            return DoesDayHaveActivityHelper(date, includeHidden, null, false);
        }

        internal bool DoesDayHaveActivityHelper(DateTime date, bool includeHidden, Owner[] filterByOwners, bool logicalDay)
        {
            Month month = this.GetMonth(date);
            date = date.Date;

			if ( null == filterByOwners && ( !logicalDay || !this.IsLogicalDayDifferent ) )
				return month.DoesDayHaveActivity( date, includeHidden );

			DateTime startTime = ForceEarliestTimeOfDay( date ), endTime = ForceLatestTimeOfDay( date );

			if ( logicalDay )
				this.GetLogicalDayExtent( date, out startTime, out endTime );

			foreach ( Appointment appointment in month.Appointments )
			{
				if ( appointment.DoesDateRangeHaveActivity( startTime, endTime, includeHidden ) )
				{
					// Apply filters
					if ( null == filterByOwners || appointment.IsAssociatedWithOwners( filterByOwners ) )
						return true;
				}
			}

			if ( logicalDay )
			{
				startTime = ForceEarliestTimeOfDay( date );
				endTime = ForceLatestTimeOfDay( date );
			}

			foreach ( Note note in month.Notes )
			{
				if ( includeHidden || note.VisibleResolved )
				{
					if ( note.Date == date ) 
					{
						if ( null != filterByOwners )
							foreach ( Owner filterByOwner in filterByOwners )
							{
								if ( note.Owner == filterByOwner )
									return true;
							}
						else
							return true;
					}
				}
			}

			foreach ( Holiday holiday in month.Holidays )
			{
				if (includeHidden || holiday.Visible)
				{
					if ( DoDateRangesIntersect( holiday.StartDate, holiday.EndDate, startTime, endTime ) )
						return true;
				}
			}

			return false;
        }

        /// <summary>
        /// Returns a bool indicating whether the CalendarInfo has any appointments on the specified date.
        /// </summary>
        public bool DoesDateRangeHaveActivity( DateTime startAndEndDate )
        {
            return DoesDayHaveActivityHelper( startAndEndDate, true );
        }


        /// <summary>
        /// Returns a bool indicating whether the CalendarInfo has any appointments between the dates.
        /// </summary>
        public bool DoesDateRangeHaveActivity( DateTime startDate, DateTime endDate )
        {
            return this.DoesDateRangeHaveActivity( startDate, endDate, false );
        }

        /// <summary>
        /// Verifies whether there are any appointments within the specified time range.
        /// </summary>
        public bool DoesDateRangeHaveActivity( DateTime startDateTime, DateTime endDateTime, bool useTime )
        {
            return DoesDateRangeHaveActivityHelper( startDateTime, endDateTime, useTime, true );
        }

        internal bool DoesDateRangeHaveActivityHelper(DateTime startDateTime, DateTime endDateTime, bool useTime, bool includeHidden)
        {
            // Make sure that startDateTime is less than endDateTime
            //
            DateTime dateTimeFrom, dateTimeTo;
            if ( startDateTime < endDateTime )
            {
				dateTimeFrom = useTime ? startDateTime : ForceEarliestTimeOfDay( startDateTime );
				dateTimeTo = useTime ? endDateTime : ForceLatestTimeOfDay( endDateTime );
            }
            else
            {
				dateTimeFrom = useTime ? endDateTime : ForceEarliestTimeOfDay( endDateTime );
				dateTimeTo = useTime ? startDateTime : ForceLatestTimeOfDay( startDateTime );
            }

			if ( null != this.appointments && this.appointments.DoesDateRangeHaveActivity( dateTimeFrom, dateTimeTo, includeHidden ) )
				return true;

			if ( null != this.holidays )
			{
				foreach ( Holiday holiday in this.holidays )
				{
					// Take into account the filters.
					//
					if ( DoDateRangesIntersect( holiday.StartDate, holiday.EndDate, dateTimeFrom, dateTimeTo ) )
					{
						if (includeHidden || holiday.Visible)
							return true;
					}
				}
			}


			if ( null != this.notes )
			{
				foreach ( Note note in this.notes )
				{
					if ( note.Date >= dateTimeFrom && note.Date <= dateTimeTo )
					{
						// Take into account the filters.
						//
						if ( includeHidden || note.Visible )
							return true;
					}
				}
			}

			return false;
        }


        internal bool DoesDateRangeHaveVisibleActivity( DateTime startAndEndDate )
        {
            return DoesDayHaveActivityHelper( startAndEndDate, false );
        }

        
        internal bool DoesDateRangeHaveVisibleActivity( DateTime startDate, DateTime endDate )
        {
            return this.DoesDateRangeHaveVisibleActivity( startDate, endDate, false );
        }

        internal bool DoesDateRangeHaveVisibleActivity( DateTime startDateTime, DateTime endDateTime, bool useTime )
        {
            return DoesDateRangeHaveActivityHelper( startDateTime, endDateTime, useTime, false );
        }


        #endregion // Methods Currently Internal

        #endregion // Public Methods did not fit elsewhere

        #region Appearances

        /// <summary>
        /// Returns the collection of appearances of the UltraCalendarInfo.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraCalendarInfo_P_Appearances")]
        public AppearancesCollection Appearances
        {
            get
            {
                if ( null == this.appearances )
                {
                    this.appearances = new AppearancesCollection( (IImageListProvider)null );
                    this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.appearances;
            }
        }

        /// <summary>
        /// Returns true if the Appearances collection contains any appearances.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAppearances()
        {
            return null != this.appearances && this.appearances.Count > 0;
        }

        /// <summary>
        /// Resets the Appearances collection.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAppearances()
        {
            if ( null != this.appearances )
            {
                this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.appearances = null;
                this.FireCalendarInfoChangedEventHelper( null, PropertyIds.Appearances );
            }
        }

        #endregion Appearances

        #region MinDate

        /// <summary>
        /// Gets or sets the earliest date of the UltraCalendarInfo. If the new value is later than MaxDate, MaxDate is set to it as well.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraCalendarInfo_P_MinDate")]
        public DateTime MinDate
        {
            get
            {
                return this.minDate;
            }
            set
            {
                if ( value != this.minDate )
                {
                    if ( value > this.maxDate )
                        this.maxDate = value;

                    this.minDate = value;
                    this.VerifyActiveDay();
                    this.FireCalendarInfoChangedEventHelper( null, PropertyIds.MinDate );
                }
            }
        }

        /// <summary>
        /// Returns true if MinDate differs from its default value.
        /// </summary>
        protected bool ShouldSerializeMinDate()
        {
            return this.minDate != minDateDefault;
        }

        #endregion MinDate

    }
}
