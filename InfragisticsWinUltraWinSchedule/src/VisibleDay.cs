using System;
using System.Collections;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Shared.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Represents a single day that is visible in the calendar and is represented by an element in the VisibleDays collection and the UI.
	/// </summary>
	public class VisibleDay : SubObjectBase, ISelectableItem
	{
		#region Member Variables

		private UltraDayView dayView = null;
		private DateTime date;
		private string text = string.Empty;

		#endregion //Member Variables

		#region Constructor
		//
		internal VisibleDay(UltraDayView dayView, DateTime date)
		{
			this.dayView = dayView;
			this.date = date;
		}

		#endregion //Constructor

		#region Methods

		#region Public Methods

        /// <summary>
        /// Returns a collection of appointments for this day within the specified time slot
        /// </summary>
        /// <param name="timeSlot"></param>
        /// <returns></returns>
        public AppointmentsSubsetCollection GetAppointments(TimeSlot timeSlot)
        {
            return this.GetAppointments(timeSlot.StartTime, timeSlot.EndTime);
        }

        /// <summary>
        /// Returns a collection of Appointments for this day between the specified DateTimes
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public AppointmentsSubsetCollection GetAppointments(DateTime startTime, DateTime endTime)
        {
            DateTime startTimeResolved, endTimeResolved;

            if (startTime <= endTime)
            {
                startTimeResolved = new DateTime(this.date.Year, this.date.Month, this.date.Day, startTime.Hour, startTime.Minute, 0);
                endTimeResolved = new DateTime(this.date.Year, this.date.Month, this.date.Day, endTime.Hour, endTime.Minute, 0);
                if (endTime.Date > startTime.Date && endTime.TimeOfDay == TimeSpan.Zero)
                    endTimeResolved = endTimeResolved.AddDays(1);
            }
            else
            {
                startTimeResolved = new DateTime(this.date.Year, this.date.Month, this.date.Day, endTime.Hour, endTime.Minute, 0);
                endTimeResolved = new DateTime(this.date.Year, this.date.Month, this.date.Day, startTime.Hour, startTime.Minute, 0);
            }

            return new AppointmentsSubsetCollection(this.dayView.CalendarInfo,
						startTimeResolved, endTimeResolved, false);
        }

		#endregion // Public Methods

        #endregion //Methods

		#region Properties

		#region Public Properties

		/// <summary>
		/// Returns the containing control.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>Control</b> property returns a reference to the calendar control that contains a given collection.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraDayView Control
		{
			get { return this.dayView; }
		}

		/// <summary>
		/// Returns the Day object that represents the DayView's day 
		/// for this VisibleDay.
		/// </summary>
		[LocalizedDescription("LD_VisibleDay_P_Day")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Day Day
		{
			get { return this.Control.CalendarInfo.GetDay(this.date, true); }
		}

		/// <summary>
		/// Returns the DateTime that represents the DayView's date for this VisibleDay.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_VisibleDay_P_Date")]
		[LocalizedCategory("LC_Data")]
		public DateTime Date
		{
			get { return this.date; }
		}


		/// <summary>
		/// Specifies a display string for the day header.  Set the <b>Text</b> property to a non-empty string
		/// to override the display text for the day header.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the string "Date" is set as the text for a particular day, the label will be 
		/// replaced by the current date at the time of display.</p>
		/// </remarks>
		[LocalizedDescription("LD_VisibleDay_P_Text")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Text
		{
			get { return this.text; }
			set
			{
				if (value != this.text)
				{
					this.text = value;

                    // mark the UI element to be dirty
					DayHeaderUIElement DHUIElem = this.HeaderUIElement;
					if (DHUIElem != null)
						DHUIElem.DirtyChildElements(true);

					// Notify all listeners the a property has changed
					this.NotifyPropChange(PropertyIds.Text);
				}
			}
		}

		#endregion // Public Properties

		#region Internal Properties 

        // Returns the associated DayHeaderUIElement.
        // 
        internal DayHeaderUIElement HeaderUIElement
        {
            get
            {
                if (null == this.Control.UIElement)
                    return null;

                return this.Control.UIElement.GetDescendant(typeof(DayHeaderUIElement), this) as DayHeaderUIElement;
            }
        }

		#endregion // Internal Properties

		#endregion //Properties

		#region ISelectableItem Implementation

		bool ISelectableItem.IsSelectable
		{
			get { return true; }
		}

		bool ISelectableItem.IsTabStop
		{
			get { return true; }
		}

		bool ISelectableItem.IsDraggable
		{
			get { return false; }
		}

		bool ISelectableItem.IsSelected
		{
			get { return this.dayView.SelectedVisibleDays.Exists(this.Date); }
		}

		#endregion //ISelectableItem Implementation
    }

	/// <summary>
	/// Represents a collection of VisibleDay objects in the UltraDayView control.
	/// </summary>
	public class VisibleDaysCollection : SubObjectsCollectionBase
	{
        #region Private Constructor

		private UltraDayView dayView = null;

		private int initialCapacity = 5;

		#endregion // Private Constructor

		#region Constructor

		internal VisibleDaysCollection(UltraDayView dayView)
        {
			this.dayView = dayView;
        }


		#endregion // Constructor

		#region Properties

		#region Public Properties

		/// <summary>
		/// Returns the instance of VisibleDay in the collection at the specified index.
		/// </summary>
		/// <value>
		/// <p class="body">Through the this property, you can return references to the VisibleDay
		/// objects that are contained in the collection based on their ordinal position. This property
		/// is the default property of the class.</p>
		/// </value>
		/// <param name="index">An integer value indicating the position of the VisibleDay to return.</param>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public VisibleDay this[int index]
		{
			get { return this.GetItem(index) as VisibleDay; }
		}

		#endregion // Public Properties

		#region Protected Properties

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected override int InitialCapacity { get { return this.initialCapacity; } }

		#endregion // Protected Properties

		#region Internal Properties

		/// <summary>
		/// Returns the first VisibleDay.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal VisibleDay FirstVisibleDay { get { return this[0]; } }

		/// <summary>
		/// Returns the last VisibleDay.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal VisibleDay LastVisibleDay { get { return this[this.Count - 1]; } }

		/// <summary>
		/// Returns the instance of VisibleDay in the collection for specified date.
		/// </summary>
		/// <value>
		/// <p class="body">Through the this property, you can return references to the VisibleDay
		/// objects that are contained in the collection based on their date.</p>
		/// </value>
        /// <param name="date"></param>
        public VisibleDay this[DateTime date]
        {
            get
            {
                for (int i = 0; i < this.Count; i++)
                {
					if ( this[i].Date == date )
						return this[i];
                }

                return null;
            }
        }

		#endregion // Internal Properties

		#region Internal Properties

		[Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool IsReadOnly { get { return true; } }

		#endregion // Internal Properties

        #region Public Properties

        /// <summary>
        /// Returns the owning day view.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        public UltraDayView DayView
        {
            get { return this.dayView; }
        }

		#endregion // Public Properties

		#endregion // Properties

		#region Methods

		#region Internal Methods

		internal VisibleDay Add( Day day )
		{
			return this.Add( day.Date );
		}

		internal void Add( DateTime startDate, DateTime endDate )
		{
			DateTime date = startDate;

			// Use an exclusive range in the loop since we start on the start date and add a day at the end.
			while ( date < endDate )
			{
				this.Add( date );

				date = date.AddDays(1);
			}
		}

		internal VisibleDay Add(DateTime date)
		{
			VisibleDay day = new VisibleDay(this.dayView, date);

			this.Add(day);

			return day;
		}

		internal void Add( VisibleDay visibleDay )
		{
			// Cache the property values
			int maximumVisibleDaysResolved = this.dayView.MaximumVisibleDaysResolved;
			if ( maximumVisibleDaysResolved > 0 && this.Count >= maximumVisibleDaysResolved)
			{
				// Include the maximum number of visible days in the exception message.
				// 
				throw new InvalidOperationException( SR.GetString( "LER_Exception_374",
					maximumVisibleDaysResolved.ToString( ) ) );
			}

			if (this.Exists(visibleDay.Date))
			{
				throw new InvalidOperationException(SR.GetString("LER_Exception_375", visibleDay.Date.ToShortDateString()));
			}

			visibleDay.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			this.InternalAdd(visibleDay);

			this.NotifyPropChange( PropertyIds.VisibleDays );
		}

		internal void Clear()
        {
            for (int i = 0; i < this.Count; i++)
	            this[i].SubObjectPropChanged -= this.SubObjectPropChangeHandler;

		   this.InternalClear();
		   this.NotifyPropChange( PropertyIds.VisibleDays );
        }

		internal void RemoveAt(int index)
        {
            this.Remove(this[index]);
        }

		internal void Remove(VisibleDay value)
		{
			if (value == null) return; 

			value.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			this.InternalRemove(value);

			value.Dispose();

			this.NotifyPropChange( PropertyIds.VisibleDays, null );
		}

		internal int GetIndexOf(VisibleDay visibleDay)
        {
            for (int i = 0; i < this.Count; i++)
            {
				if (this[i].Equals(visibleDay))
					return i;
            }

            return -1;
        }

        #endregion //Internal Methods 

		#region Public Methods

		/// <summary>
		/// Checks for existence of the given date in the collection. Returns true if found.
		/// </summary>
		/// <param name="date"></param>
		public bool Exists(DateTime date)
		{
			return this.IndexOf(date) > -1;
		}

		/// <summary>
		/// Returns an enumerator that can iterate through a collection.
		/// </summary>
		/// <returns>An IEnumerator that can be used to iterate through the collection.</returns>
		/// <seealso cref="VisibleDayEnumerator"/>
		public VisibleDayEnumerator GetEnumerator() 
		{
			return new VisibleDayEnumerator(this);
		}

		/// <summary>
		/// Returns the zero-based index of the given date. Returns -1 if not found.
		/// </summary>
		/// <param name="date">The date whose index is to be returned.</param>
		public int IndexOf(DateTime date) 
		{
			for (int i = 0, count = this.Count; i < count; i++)
			{
				if (this[i].Date == date) 
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Copies the VisibleDays to an existing one-dimensional Array, starting at the specified array index.
		/// </summary>
		/// <param name="array">The one-dimensional Array that is the destination of the elements copied from the collection. The Array must have zero-based indexing.</param>
		/// <param name="index">The zero-based index in array at which copying begins.</param>
		/// <exception cref="ArgumentNullException">array is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">index is less than zero.</exception>
		/// <exception cref="InvalidCastException">The VisibleDay type cannot be cast automatically to the type of the destination array.</exception>
		/// <exception cref="ArgumentException">index is equal to or greater than the length of array.-or- The number of elements in the source ArrayList is greater than the available space from index to the end of the destination array.</exception>
		public void CopyTo(VisibleDay[] array, int index)
		{
			base.CopyTo(array, index);
		}

		#endregion // Public Methods

        #endregion // Methods

	}

	/// <summary>
	/// Enumerator for use in iterating through members of a <see cref="VisibleDaysCollection"/>
	/// </summary>
	public class VisibleDayEnumerator : DisposableObjectEnumeratorBase
	{
		#region Constructor

		internal VisibleDayEnumerator(VisibleDaysCollection VisibleDays) : base(VisibleDays)
		{
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Returns the VisibleDay currently referenced by the enumerator.
		/// </summary>
		/// <value>
		/// This read-only property returns the VisibleDay currently being
		/// referenced by the enumerator. When the enumerator is first
		/// created, and after MoveNext is called until it returns false,
		/// this property is undefined.
		/// </value>
		public VisibleDay Current { get { return (VisibleDay)((IEnumerator)this).Current; } }

		#endregion // Properties
	}

	/// <summary>
    /// Represents a collection of visible owners in the calendar. 
    /// </summary>
    public class VisibleOwnersCollection : KeyedSubObjectsCollectionBase
    {
        private UltraCalendarInfo calendarInfo;

		private int ownersPositionVersion;
		private int ownersVisibilityVersion;
		private int version;


		internal VisibleOwnersCollection(UltraCalendarInfo calendarInfo)
        {
            this.calendarInfo = calendarInfo;
        }

        /// <summary>
        /// Returns false.
        /// </summary>
        public override bool AllowEmptyKeys { get { return false; } }

        /// <summary>
        /// Returns the number of visible owners in the collection.
        /// </summary>
        public override int Count
        {
            get
            {
                this.SyncWithOwnersCollection();
                return base.Count;
            }
        }

        /// <summary>
        /// Returns the instance of Owner in the collection at the specified index.
        /// </summary>
        /// <value>
        /// <p class="body">Through the this property, you can return references to the Owner
        /// objects that are contained in the collection based on their ordinal position. This property
        /// is the default property of the class.</p>
        /// </value>
        /// <param name="index">An integer value indicating the position of the Owner to return.</param>
        public override object GetItem(int index)
        {
            this.SyncWithOwnersCollection();
            return base.GetItem(index);
        }

        /// <summary>
        /// Returns the IKeyedSubObject item from the collection given its key
        /// </summary>
        /// <param name="key">The key of the item in the collection</param>
        protected override IKeyedSubObject GetItem(string key)
        {
            this.SyncWithOwnersCollection();
            return base.GetItem(key);
        }

        /// <summary>
        /// Returns the initial capacity of the collection.
        /// </summary>
        protected override int InitialCapacity
        {
            get { return 20; }
        }

        /// <summary>
        /// Returns true.
        /// </summary>
        public override bool IsReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the Owner at the specified index.
        /// </summary>
        public Owner this[int index]
        {
            get { return this.GetItem(index) as Owner; }
        }

        /// <summary>
        /// Returns the Owner object with the specified key
        /// </summary>
        public Owner this[string key]
        {
            get { return this.GetItem( key ) as Owner; }
        }

        internal int Version
        {
            get
            {
                this.SyncWithOwnersCollection();
                return this.version;
            }
        }

        /// <summary>
        /// Returns an enumerator that can iterate through the collection.
        /// </summary>
        /// <returns></returns>
        public OwnersCollection.OwnerEnumerator GetEnumerator()
        {
            this.SyncWithOwnersCollection();
            return new OwnersCollection.OwnerEnumerator(this);
        }
        
        /// <summary>
        /// Returns the index of the owner in the collection.
        /// </summary>
        /// <param name="owner"></param>
        public int IndexOf(Owner owner)
        {
            this.SyncWithOwnersCollection();
            return base.IndexOf((IKeyedSubObject)owner);
        }
        
        internal void SyncWithOwnersCollection()
        {
            OwnersCollection owners = this.calendarInfo.Owners;

            if (this.ownersPositionVersion == owners.VersionOwnerPositions && this.ownersVisibilityVersion == owners.VersionOwnerVisibility)
                return;

            this.ownersPositionVersion = owners.VersionOwnerPositions;
            this.ownersVisibilityVersion = owners.VersionOwnerVisibility;
            this.version++;

            ArrayList list = new ArrayList(base.Count);

            foreach (Owner owner in owners)
            {
                if (owner.Visible)
                    list.Add(owner);
            }

            this.List.Clear();
            this.List.AddRange(list);
        }
    }
}
