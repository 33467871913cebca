using System;
using System.Text;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;
using System.Drawing.Design;
using Infragistics.Shared.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Represents an individual week within the collection of Weeks for the UltraCalendarInfo.
	/// </summary>
	[Serializable()]
	public class Week : SubObjectBase, ISerializable, ISelectableItem
	{
		private const bool enabledDefault = true;

		private UltraCalendarInfo owningCalendarInfo;
		private Year								owningYear;

		private int									week;
		private AppointmentsSubsetCollection		appointments;
		private HolidaysSubsetCollection			holidays;
		private NotesSubsetCollection				notes;

		private bool								enabled;

		// Cache off the first date of the week in a member variable. Use weekVersion
		// off the calendar info to determine if we need to refresh firstDate.
		// 
		private System.DateTime firstDate;
		private static System.DateTime firstDateDefault = new System.DateTime( 1, 1, 1 );
		private int weekVersion = -1;

		// Proxy object returned when the AlternateSelectableItem public property is accessed.
		// 
		private WeekSelectableItemProxy weekSelectableItemProxy = null;

		// Static constructor to initialize the static variables
		static Week()
		{
			Week.supportsTabStop = true;
			Week.supportsDragging = false;
			Week.FirstDateMaxTicks = DateTime.MaxValue.Subtract(TimeSpan.FromDays(6)).Date.Ticks;
		}

		internal static readonly bool supportsTabStop;
		internal static readonly bool supportsDragging;

		// The largest first date for which six days can still be added.
		private static readonly long FirstDateMaxTicks;

		private bool									wasInitializeEventInvoked;

		internal Week(UltraCalendarInfo owningCalendarInfo, Year owningYear, int week) 
		{
			this.owningCalendarInfo = owningCalendarInfo;

			if (!this.owningCalendarInfo.IsWeekNumberValid(week, owningYear.YearNumber))
			{
				string issue = owningCalendarInfo.WeekDoesNotExistErrorString(week, owningYear.YearNumber);
				throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_49"), issue);
			}

			this.owningYear = owningYear;
			this.week = week;

			this.Reset();
		}

        /// <summary>
        /// Resets the appearance properties to their default values.
        /// </summary>
        public void Reset()
        {
            this.Reset( false );
        }

		internal void Reset( bool resetInitializedFlag  )
		{
			this.ResetEnabled();
			this.ResetTag();

			if (resetInitializedFlag)
				this.wasInitializeEventInvoked = false;
		}


		#region Serialization/Deserialization Code

		#region Constructor (for deserialization)

		/// <summary>
		/// Constructor used during deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected Week(SerializationInfo info, StreamingContext context)
		{
			// Reset the properties first
			this.Reset();

			// Loop through the serialized properties
			foreach(SerializationEntry entry in info)
			{
				switch(entry.Name)
				{
					case "Enabled":
						this.enabled = (bool)Utils.DeserializeProperty( entry, typeof(bool), this.enabled);
						break;

					case "Tag":
						base.DeserializeTag(entry);
						break;

					case "WeekNumber":
						this.week = (int)Utils.DeserializeProperty( entry, typeof(int), this.week);
						break;
				}
			}
		}

		#endregion // Constructor (for deserialization)

		#region GetObjectData

		/// <summary>
		/// Serializes the object
		/// </summary>
		/// <param name="info">The SerializationInfo object to store the serialized state of this object in.</param>
		/// <param name="context">The context the serialization is occurring within.</param>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this.ShouldSerializeEnabled() )
			{
				Utils.SerializeProperty(info, "Enabled", this.enabled );
			}

			// Give the base class the chance to serialize it's members
			base.SerializeTag(info);

			Utils.SerializeProperty( info, "WeekNumber", this.week );
		}

		#endregion // GetObjectData

		#endregion // Serialization/Deserialization Code

		internal void InitCalendarInfo(UltraCalendarInfo owningCalendarInfo, Year owningYear)
		{
			this.owningCalendarInfo = owningCalendarInfo;
			this.owningYear = owningYear;
		}

		#region Serialization

		internal bool ShouldSerialize()
		{
			return this.ShouldSerializeEnabled() || base.ShouldSerializeTag();
		}
		#endregion // Serialization

		#region Public Properties

		#region Appointments

		/// <summary>
		/// Returns an AppointmentsSubsetCollection that represents the appointments in the Week. (read-only)
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>Appointments</b> property returns an appointments collection that 
		/// represents a subset of all appointments in the calendar that fall within the dates of the 
		/// specified week.</p>
		/// <p class="body">The contents of the <b>Appointments</b> collection are dynamically determined; 
		/// changes to the main appointments collection or associated recurrence manager are reflected in 
		/// the collection during the next access. Clients are not allowed to add or remove appointments 
		/// explicitly to or from the collection.</p>
		/// </remarks>
		[LocalizedDescription("LD_Week_P_Appointments")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AppointmentsSubsetCollection Appointments
		{
			get
			{
				if (this.appointments != null && this.appointments.LogicalDayVersion != this.owningCalendarInfo.LogicalDayVersion)
				{
					this.appointments.Dispose();
					this.appointments = null;
				}

				if ( this.appointments == null )
				{
					DateTime firstDate = this.FirstDate;
					DateTime lastDate = this.LastDate;

                    // If the calendarInfo has logical day defined, then use the logical day.
                    // 
                    if ( null != this.owningCalendarInfo && this.owningCalendarInfo.IsLogicalDayDifferent )
					{
						this.owningCalendarInfo.ApplyLogicalDayOffset( ref firstDate );

						DateTime temp = lastDate;
						this.owningCalendarInfo.GetLogicalDayExtent( lastDate, out temp, out lastDate );
					}

                    this.appointments = new AppointmentsSubsetCollection( owningCalendarInfo,
						firstDate, lastDate, true );
				}

				return this.appointments;
			}
		}

		#endregion // Appointments

		#region Holidays

		/// <summary>
		/// Returns a HolidaysSubsetCollection that represents the holidays in the Week. (read-only)
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>Holidays</b> property returns a holidays collection that represents a 
		/// subset of all holidays in the calendar that fall within the dates of the specified week.</p>
		/// <p class="body">The contents of the <b>Holidays</b> collection are dynamically determined; 
		/// changes to the main holidays collection or associated recurrence manager are reflected in 
		/// the collection during the next access. Clients are not allowed to add or remove appointments 
		/// explicitly to or from the collection.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_Week_P_Holidays")]
		public HolidaysSubsetCollection Holidays
		{
			get
			{
				if (this.holidays == null)
				{
					this.holidays = new HolidaysSubsetCollection(this.owningCalendarInfo, this.FirstDate, this.LastDate);
				}

				return this.holidays;
			}
		}

		#endregion Holidays

		#region Notes

		/// <summary>
		/// Returns an NotesSubsetCollection that represents the notes in the Week. (read-only)
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>Notes</b> property returns a notes collection that represents a 
		/// subset of all notes in the calendar that fall within the dates of the specified week.</p>
		/// <p class="body">The contents of the <b>Notes</b> collection are dynamically determined; 
		/// changes to the main notes collection or associated recurrence manager are reflected in 
		/// the collection during the next access. Clients are not allowed to add or remove appointments 
		/// explicitly to or from the collection.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_Week_P_Notes")]
		public NotesSubsetCollection Notes
		{
			get
			{
				if (this.notes == null)
				{
					this.notes = new NotesSubsetCollection(this.owningCalendarInfo, this.FirstDate, this.LastDate);
				}

				return this.notes;
			}
		}

		#endregion // Notes

		#region Enabled
		/// <summary>
		/// Returns or sets a value indicating whether a particular week should be enabled 
		/// for selection or user action.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Week_P_Enabled")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if (value != this.enabled)
				{
					this.enabled = value;
					this.NotifyPropChange(PropertyIds.Enabled);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="Enabled"/> property is not in its default state
		/// </summary>
		protected bool ShouldSerializeEnabled()
		{
			return false == this.enabled;
		}

		/// <summary>
		/// Resets the Enabled property to its default value. 
		/// </summary>
		/// <seealso cref="Enabled"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEnabled()
		{
			this.Enabled = Week.enabledDefault;
		}
		#endregion // Enabled

		#region Week
		/// <summary>
		/// Returns a <see cref="System.Int32"/> value that indicates the week within the Year
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public int WeekNumber
		{
			get { return this.week; }
		}

		#endregion // Week

		#region HasActivity

		/// <summary>
		/// Returns true if this week has any appointments, holidays or notes.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public bool HasActivity
		{
			get
			{
				return (this.Appointments.Count > 0) ||
					(this.Holidays.Count > 0) ||
					(this.Notes.Count > 0);
			}
		}

		#endregion // HasActivity
		#region FirstDate

		/// <summary>
		/// Returns a <see cref="System.DateTime"/> that represents the date of the first date in the week.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public DateTime FirstDate
		{
			get
			{
                if ( weekVersion != owningCalendarInfo.WeekVersion || firstDate == firstDateDefault )
				{
					this.firstDate = this.owningCalendarInfo.GetDateForFirstDayOfWeek(this.week, this.owningYear.YearNumber);
				}

                return this.firstDate;
			}
		}

		#endregion // FirstDate

		#region LastDate

		/// <summary>
		/// Returns a <see cref="System.DateTime"/> that represents the date of the last date in the week.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public DateTime LastDate
		{
			get
			{
				DateTime returnDate = this.FirstDate;
				if (returnDate.Ticks < Week.FirstDateMaxTicks)
				{
					return this.FirstDate.AddDays(6);
				}
				else
				{
					return DateTime.MaxValue;
				}
			}
		}

		#endregion // LastDate

		#region EnabledResolved

		/// <summary>
		/// Returns a bool value indicating whether item is enabled or not.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Week_P_EnabledResolved")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EnabledResolved
		{
			get { return this.owningCalendarInfo.IsWeekEnabled(this.week, this.owningYear.YearNumber); }
		}
		#endregion // EnabledResolved

		#region Year
		/// <summary>
		/// Returns the Year object.
		/// </summary>
		public Year Year
		{
			get { return this.owningYear; }
		}
		#endregion // Year

		#endregion // Public Properties

		#region Base class overrides

		#region ISelectableItem Implementation

		bool ISelectableItem.IsTabStop
		{
			get { return supportsTabStop; }
		}

		bool ISelectableItem.IsDraggable
		{
			get { return supportsDragging; }
		}

		bool ISelectableItem.IsSelectable
		{
			get { return this.EnabledResolved; }
		}

		bool ISelectableItem.IsSelected
		{
			get 
			{ 
				if (!this.EnabledResolved) return false;

				return this.IsSelectedHelper( this.owningCalendarInfo.SelectedDateRanges );
			}
		}

		#endregion //ISelectableItem Implementation

		/// <summary>
		/// Returns a <see cref="System.String"/> that indicates the dates in the range.
		/// </summary>
		public override string ToString()
		{
			return this.GetType().Name + " {WeekNumber = " + this.WeekNumber.ToString() + "}";
		}

		#endregion //Base class overrides

		#region Internal / Private Methods

		internal bool WasInitializeEventInvoked
		{
			get { return this.wasInitializeEventInvoked; }
			set { this.wasInitializeEventInvoked = value; }
		}

		internal void VerifyInitializeEventWasInvoked()
		{
			if ( !this.wasInitializeEventInvoked && this.owningCalendarInfo != null )
			{
				this.wasInitializeEventInvoked = true;
				this.owningCalendarInfo.FireInitializeWeek( new InitializeWeekEventArgs( this ) );
			}
		}

		#endregion //Internal / Private Methods

        #region Methods

        #region Public Methods

        /// <summary>
        /// Checks whether the week is selected in a control.
        /// </summary>
        /// <param name="control">The UltraScheduleControlBase derived control to check. </param>
        public bool IsSelectedInControl( UltraScheduleControlBase control )
        {
            if ( null == control )
                return false;

            if ( control.UseAlternateSelectedDateRanges )
                return this.IsSelectedHelper( this.owningCalendarInfo.AlternateSelectedDateRanges );
            else
                return this.IsSelectedHelper( this.owningCalendarInfo.SelectedDateRanges );
        }

        #endregion // Public Methods

        #region Private Methods

        // Shared between Week.IsSelected, Week.IsSelectedInControl
        // and WeekSelectableItemProxy.IsSelected.
        // 
        internal bool IsSelectedHelper( SelectedDateRanges selectedDateRanges )
        {
            DateTime date = this.FirstDate;
            for ( int i = 0; i < 7; i++ )
            {
                if ( !selectedDateRanges.Exists( date, false ) )
                    return false;

                date = date.AddDays( 1 );
            }

            return true;
        }

        #endregion // Private Methods

        #endregion // Methods

        #region Properties

        #region Public Properties

        #region CalendarInfo

        // Shared between Week.IsSelected, Week.IsSelectedInControl
        // and WeekSelectableItemProxy.IsSelected.
        // 
        internal UltraCalendarInfo CalendarInfo
        {
            get { return this.owningCalendarInfo; }
        }

        #endregion // CalendarInfo

        #region AlternateSelectableItem

        /// <summary>
        /// Returns the associated ISelectableItem proxy object.
        /// </summary>
        /// <remarks>
        /// <para class="note"><b>Note:</b> Because selection-related methods on UltraCalendarInfo are now determined
        /// by checking ALL of the ISelectableItem proxy objects, the UltraCalendarInfo's methods now 
        /// consider months, weeks, year headers, and quarter headers when they check whether a date
        /// is selected. Which makes GetHighestPriorityDefaultTimeSlot method consider month's selected 
        /// state when determining what timeslot to pick by default. ISelectableItem is internal in
        /// this release, hence this property is exposed to work around this issue.</para>
        /// </remarks>
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public ISelectableItem AlternateSelectableItem
        {
            get
            {
                if ( null == this.weekSelectableItemProxy )
                    this.weekSelectableItemProxy = new WeekSelectableItemProxy( this );

                return this.weekSelectableItemProxy;
            }
        }

        #endregion // AlternateSelectableItem

        #endregion // Public Properties

        #endregion // Properties
	}

    #region WeekSelectableItemProxy class

    // Proxy returned by Week.AlternateSelectableItem because UltraCalendarInfo.SelectedWeeks
    // is a collection of ISelectableItem.
    // 
    /// <summary>
    /// Returned by Week.AlternateSelectableItem.
    /// </summary>
    public class WeekSelectableItemProxy : Infragistics.Shared.ISelectableItem
    {
        private Week week;

        internal WeekSelectableItemProxy(Week week)
        {
            this.week = week;
        }

        /// <summary>
        /// Associated week object.
        /// </summary>
        public Week Week 
        {
            get { return this.week; } 
        }

        bool ISelectableItem.IsTabStop
        {
            get { return Week.supportsTabStop; }
        }

        bool ISelectableItem.IsDraggable
        {
            get { return Week.supportsDragging; }
        }

        bool ISelectableItem.IsSelectable
        {
            get { return this.week.EnabledResolved; }
        }

        bool ISelectableItem.IsSelected
        {
            get 
            {
                if ( !this.week.EnabledResolved ) 
                    return false;

                return this.week.IsSelectedHelper( this.week.CalendarInfo.AlternateSelectedDateRanges );            
            }
        }
    }

    #endregion // WeekSelectableItemProxy class
}
