using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// An UltraTimelineView control provides an Office 2003 like experience of viewing and managing your appointments in a vertical timeline view.
    /// </summary>
    /// <remarks>
    /// <p class="body">The optional workflow begins by associating
    /// an <see cref="UltraCalendarInfo"/> component to the view via the
    /// <see cref="UltraCalendarView.CalendarInfo"/> property.</p>
    /// <p class="body">The next step is defining the range of time to display within the view by setting the
    /// <see cref="UltraCalendarView.StartDate"/> and <see cref="UltraCalendarView.EndDate"/> properties,
    /// which can also be set at runtime via the <see cref="UltraCalendarView.SetViewDateRange(DateTime,DateTime)"/> method.</p>
    /// <p class="body">The next step is optional but can greatly enhance the user experience
    /// and is a common workflow when utilizing the UltraTimelineView control.
    /// The workflow involves setting up the
    /// <see cref="UltraTimelineView.PrimaryIntervalDateTimeFormats"/>,
    /// <see cref="UltraTimelineView.SecondaryIntervalDateTimeFormats"/>,
    /// and <see cref="UltraTimelineView.IntervalImageProvider"/> properties.
    /// Please see Topic 'Intervals'.</p>
    /// <p class="body">The last step in the workflow is calling the EnsureDataBound() method, which will
    /// populate the view with all of the required fragments, intervals and activities.</p>
    /// <p class="note"><b>Note: </b>All set functions do not update the UI immediately and wait for idle time. If you want
    /// to force the UI to update right away then you can call EnsureDataBound()</p>.
    /// </remarks>
    public partial class UltraTimelineView : ControlWithActivityBase, 
        Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl, 
        Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, System.ComponentModel.ISupportInitialize,
        Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.IUIActionNotifier, IEmbeddableEditorOwner
    {
        

        #region AppointmentToolTipVisibility

        /// <summary>
        /// Specifies whether tooltips should be displayed for appointments
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This property is of type <see cref="TimelineViewActivityToolTipVisibility"/>, and 
        /// will determine whether tooltips should be displayed for appointments.
        /// </p>	
        /// </remarks>
        /// <seealso cref="AppointmentToolTipVisibility"/>
        [LocalizedDescription("LD_UltraTimelineView_AppointmentToolTipVisibility")]
        [LocalizedCategory("LC_Activity")]
        public TimelineViewActivityToolTipVisibility AppointmentToolTipVisibility
        {
            get
            {
                return this.appointmentToolTipVisibility;
            }
            set
            {
                if (value != this.appointmentToolTipVisibility)
                {
                    this.appointmentToolTipVisibility = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.AppointmentToolTipVisibility);
                }
            }
        }

		/// <summary>
		/// Returns whether the AppointmentToolTipVisibility property should be persisted in code gen.
		/// </summary>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		protected bool ShouldSerializeAppointmentToolTipVisibility()
		{
            return this.appointmentToolTipVisibility != TimelineViewActivityToolTipVisibility.Default;
		}

		/// <summary>
		/// Resets AppointmentToolTipVisibility to its default value.
		/// </summary>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetAppointmentToolTipVisibility()
		{
			this.AppointmentToolTipVisibility = TimelineViewActivityToolTipVisibility.Default;
		}

		/// <summary>
		/// Returns the resolved value of the AppointmentToolTipVisibility property.
		/// </summary>
        [ Browsable( false ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public TimelineViewActivityToolTipVisibility AppointmentToolTipVisibilityResolved
		{
			get
			{
                TimelineViewActivityToolTipVisibility dst = this.AppointmentToolTipVisibility;

                if ( TimelineViewActivityToolTipVisibility.Default != dst )
                    return dst;

                if ( this.ViewStyleResolved != ViewStyle.Office2007 )
                    return TimelineViewActivityToolTipVisibility.OnlyWhenNeeded;

                return TimelineViewActivityToolTipVisibility.Always;
			}
		}

        #endregion // AppointmentToolTipVisibility

        #region AppointmentVisibility

        /// <summary>
        /// Returns or sets whether all day appointments should be displayed.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        ///  When the <b>AppointmentVisibility</b> property is set to <b><i>Show</i></b>, you'll 
        ///  be able to see all day events as well as events with times on the TimelineView control.
        ///  Set the <b>AppointmentVisibility</b> property to <b><i>HideAllDayEvents</i></b> and that
        ///  will hide the all day events but you'll continue to be able to see time based events.
        ///  Finally, you can also hide all appointments by setting the <b>AppointmentVisibility</b> 
        ///  property to <b><i>HideAllAppointments</i></b>.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_UltraTimelineView_AppointmentVisibility")]
        [LocalizedCategory("LC_Activity")]
        public TimelineViewAppointmentVisibility AppointmentVisibility
        {
            get
            {
                return this.appointmentVisibility;
            }
            set
            {
                if (value != this.appointmentVisibility)
                {
                    this.appointmentVisibility = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.AppointmentVisibility);
                }
            }
        }

        /// <summary>
        /// Returns whether the AppointmentVisibility property should be persisted in code gen.
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        protected bool ShouldSerializeAppointmentVisibility()
        {
            return this.appointmentVisibility != TimelineViewAppointmentVisibility.Default;
        }

        /// <summary>
        /// Resets AppointmentVisibility property to its default value.
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        public void ResetAppointmentVisibility()
        {
            this.AppointmentVisibility = TimelineViewAppointmentVisibility.Default;
        }

        /// <summary>
        /// Returns the resolved value of the AppointmentVisibility property.
        /// </summary>
        [ Browsable( false ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public TimelineViewAppointmentVisibility AppointmentVisibilityResolved
        {
            get
            {
                TimelineViewAppointmentVisibility dst = this.AppointmentVisibility;
                if ( TimelineViewAppointmentVisibility.Default != dst )
                    return dst;
                UltraCalendarInfo calInfo = this.CalendarInfo;

                if ( !calInfo.AllowAllDayEvents )
                    return TimelineViewAppointmentVisibility.HideAllDayEvents;

                return TimelineViewAppointmentVisibility.Show;
            }
        }

        #endregion // AppointmentVisibility

        #region AutoAppointmentCreate

        /// <summary>
        /// Returns or sets a value indicating whether new appointments are created within time slots that are selected by the user.
        /// </summary>
        /// <remarks>
        /// <p class="body">By default the property is true and new appointments are created the moment the user makes a selection in the view.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraTimelineView_AutoAppointmentCreate")]
        [LocalizedCategory("LC_UserInteraction")]
        public bool AutoAppointmentCreate
        {
            get
            {
                return this.autoAppointmentCreate;
            }
            set
            {
                if (value != this.autoAppointmentCreate)
                {
                    this.autoAppointmentCreate = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.AutoAppointmentCreate);
                }
            }
        }

        /// <summary>
        /// Indicates whether the property should be serialized.
        /// </summary>
        protected bool ShouldSerializeAutoAppointmentCreate( )
        {
            return !this.AutoAppointmentCreate;
        }

        /// <summary>
        /// Resets to default value.
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        public void ResetAutoAppointmentCreate( )
        {
            this.AutoAppointmentCreate = true;
        }

        internal bool AutoAppointmentCreateResolved
        {
            get
            {
                // this is because if we have set separate ownergrouping then we will create
                // appointment only if we have owner
                bool isSeparateOwnerGroupingStyle = TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved;
                Owner owner = this.ActiveOwner;

                if ( isSeparateOwnerGroupingStyle )
                {
                    if (null == owner || owner.Locked)
                        return false;
                }

                return this.AutoAppointmentCreate;
            }
        }

        #endregion // AutoAppointmentCreate

        #region AutoAppointmentDialog

        /// <summary>
        /// Returns or sets a value indicating whether the <b>Activity Dialog</b> is displayed when an appointment is created within the view.
        /// </summary>
        /// <remarks>
        ///  When the <b>AutoAppointmentCreate</b> property is true this property indicates whether a new appointment within the control is automatically selected so that the <b>Activity Dialog</b> will show it for editing.
        /// </remarks>
        [LocalizedDescription("LD_UltraTimelineView_AutoAppointmentDialog")]
        [LocalizedCategory("LC_UserInteraction")]
        public bool AutoAppointmentDialog
        {
            get
            {
                return this.autoAppointmentDialog;
            }
            set
            {
                if (value != this.autoAppointmentDialog)
                {
                    this.autoAppointmentDialog = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.AutoAppointmentDialog);
                }
            }
        }

        /// <summary>
        /// Indicates whether the property should be serialized.
        /// </summary>
        protected bool ShouldSerializeAutoAppointmentDialog( )
        {
            return !this.AutoAppointmentDialog;
        }

        /// <summary>
        /// Resets to default value.
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        public void ResetAutoAppointmentDialog( )
        {
            this.AutoAppointmentDialog = true;
        }

        internal bool AutoAppointmentDialogResolved
        {
            get
            {
                // this is because if we have set separate ownergrouping then we will show dialog
                // appointment only if we have owner
                bool isSeparateOwnerGroupingStyle = TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved;
                Owner owner = this.ActiveOwner;

                if ( isSeparateOwnerGroupingStyle )
                {
                    if (null == owner || owner.Locked)
                        return false;
                }
				return this.AutoAppointmentDialog;
            }
        }

        #endregion // AutoAppointmentDialog

        #region ColumnAutoSizing

        /// <summary>
        /// Returns or sets how columns are sized based on their contents.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This property is of type <see cref="TimelineViewColumnAutoSizing"/> and it specifies whether columns should automatically resize based on their contents. 
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_UltraTimelineView_ColumnAutoSizing")]
        [LocalizedCategory("LC_UserInteraction")]
        public TimelineViewColumnAutoSizing ColumnAutoSizing
        {
            get
            {
                return this.columnAutoSizing;
            }
            set
            {
                if (value != this.columnAutoSizing)
                {
                    this.columnAutoSizing = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.ColumnAutoSizing);
                }
            }
        }

        /// <summary>
        /// Indicates whether the property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeColumnAutoSizing()
        {
            return TimelineViewColumnAutoSizing.PrimaryIntervalOnly != this.columnAutoSizing;
        }

        /// <summary>
        /// Resets the property to it's default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumnAutoSizing()
        {
            this.ColumnAutoSizing = TimelineViewColumnAutoSizing.PrimaryIntervalOnly;
        }

        /// <summary>
        /// Returns the resolved value of the ColumnAutoSizing property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TimelineViewColumnAutoSizing ColumnAutoSizingResolved
        {
            get
            {
                TimelineViewColumnSizing sizing = this.ColumnSizing;
                if ((TimelineViewColumnSizing.Header & sizing) == 0)
                    return TimelineViewColumnAutoSizing.None;
                return this.ColumnAutoSizing;
            }
        }

        #endregion //ColumnAutoSizing

        #region ColumnHeaderAppearance

        /// <summary>
        /// Returns or sets the appearance of <b>ColumnHeader</b> elements.
        /// </summary>
        [LocalizedDescription("LD_UltraTimelineView_ColumnHeaderAppearance")]
        [LocalizedCategory("LC_DateTimeInterval")]
        public AppearanceBase ColumnHeaderAppearance
        {
            get
            {
                return this.GetAppearance(1);
            }
            set
            {
                bool hasChanged = this.SetAppearance(1, value);
                if (hasChanged)
                    this.NotifyPropChange(TimelineViewPropertyIds.ColumnHeaderAppearance);
            }
        }

        /// <summary>
        /// Returns whether the <b>ColumnHeaderAppearance</b> property value has been set.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasColumnHeaderAppearance
        {
            get
            {
                return this.GetHasAppearance(1);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeColumnHeaderAppearance()
        {
            return this.GetShouldSerializeAppearance(1);
        }

        /// <summary>
        /// Resets the appearance to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumnHeaderAppearance()
        {
            this.ResetAppearance(1);
        }

        #endregion // ColumnHeaderAppearance

        #region ColumnHeaderImageSize

        /// <summary>
        /// Returns or sets the size of the images that are displayed in the column headers. Use <see cref="ColumnHeaderImageVisible"/>
        /// to show/hide the column header images. The images for the column headers are gotten from the <see cref="UltraCalendarView.CalendarInfo"/>'s
        /// <see cref="UltraCalendarInfo.Images"/> collection and the column header to use the image for is determined by the <see cref="UltraTimelineView.IntervalImageProvider"/>.
        /// </summary>
        [LocalizedDescription("LD_UltraTimelineView_ColumnHeaderImageSize")]
        [LocalizedCategory("LC_DateTimeInterval")]
        public Size ColumnHeaderImageSize
        {
            get
            {
                if (!this.columnHeaderImageSize.HasValue)
                    return Size.Empty;

                return this.columnHeaderImageSize.Value;
            }
            set
            {
                if (!this.columnHeaderImageSize.HasValue || value != this.columnHeaderImageSize.Value)
                {
                    this.columnHeaderImageSize = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.ColumnHeaderImageSize);
                }
            }
        }

        /// <summary>
        /// Returns whether the property value should be serilalized by the designer via CodeDom.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeColumnHeaderImageSize()
        {
            return this.columnHeaderImageSize.HasValue;
		}

        /// <summary>
        /// Resets the appearance to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumnHeaderImageSize()
        {
            if ( this.columnHeaderImageSize.HasValue )
            {
                this.columnHeaderImageSize = null;
                this.NotifyPropChange( TimelineViewPropertyIds.ColumnHeaderImageSize );
            }
		}

        /// <summary>
        /// Returns the resolved value of the ColumnHeaderImageSize property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Size ColumnHeaderImageSizeResolved
        {
            get
            {
                if ( !this.columnHeaderImageVisible )
                    return Size.Empty;

                if ( !this.columnHeaderImageSize.HasValue )
                    return DefaultImageSize;

                if ( this.columnHeaderImageSize.Value.IsEmpty )
                    return Size.Empty;

                int height = this.columnHeaderImageSize.Value.Height >  0  
                    ? this.columnHeaderImageSize.Value.Height : DefaultImageSize.Width;

                int width = this.columnHeaderImageSize.Value.Width >  0  
                    ? this.columnHeaderImageSize.Value.Width : DefaultImageSize.Height;

                return new Size( 
                    this.columnHeaderImageSize.Value.Width > 0 ? this.columnHeaderImageSize.Value.Width : height,
                    this.columnHeaderImageSize.Value.Height > 0 ? this.columnHeaderImageSize.Value.Height : width
                    );
            }
        }

        #endregion // ColumnHeaderImageSize

        #region ColumnHeaderImageVisible

        /// <summary>
        /// Returns or sets whether the images for column headers are visible.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// 
        /// The images for the column headers are gotton from the <see cref="UltraCalendarView.CalendarInfo"/>'s
        /// <see cref="UltraCalendarInfo.Images"/> collection and the column header to use the image for is 
        /// determined by the <see cref="UltraTimelineView.IntervalImageProvider"/>.
        /// 
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_UltraTimelineView_ColumnHeaderImageVisible")]
        [LocalizedCategory("LC_DateTimeInterval")]
        public bool ColumnHeaderImageVisible
        {
            get
            {
                return this.columnHeaderImageVisible;
            }
            set
            {
                if (value != this.columnHeaderImageVisible)
                {
                    this.columnHeaderImageVisible = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.ColumnHeaderImageVisible);
                }
            }
        }

        /// <summary>
        /// Returns whether the property value should be serilalized by the designer via CodeDom.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeColumnHeaderImageVisible()
		{
			return !this.columnHeaderImageVisible;
		}

        /// <summary>
        /// Resets the property to default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumnHeaderImageVisible()
        {
            this.ColumnHeaderImageVisible = true;
        }

        #endregion //ColumnHeaderImageVisible

        #region ColumnScrollBarVisibility

        /// <summary>
        /// Returns or sets whether a horizontal scroll bar for the columns will be visible.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This property is of type <see cref="TimelineViewColumnScrollBarVisibility"/>, and will determine whether the horizontal
        /// scroll bar for the columns can be displayed. 
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_UltraTimelineView_ColumnScrollBarVisibility")]
        [LocalizedCategory("LC_DateTimeInterval")]
        public TimelineViewColumnScrollBarVisibility ColumnScrollBarVisibility
        {
            get
            {
                return this.columnScrollBarVisibility;
            }
            set
            {
                if (value != this.columnScrollBarVisibility)
                {
                    this.columnScrollBarVisibility = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.ColumnScrollBarVisibility);
                }
            }
        }

        /// <summary>
        /// Indicates whether the property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeColumnScrollBarVisibility()
        {
            return TimelineViewColumnScrollBarVisibility.Show != this.columnScrollBarVisibility;
        }

        /// <summary>
        /// Resets the property to it's default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumnScrollBarVisibility()
        {
            this.ColumnScrollBarVisibility = TimelineViewColumnScrollBarVisibility.Show;
        }

        #endregion //ColumnScrollBarVisibility

        #region ColumnSizing

        /// <summary>
        /// Returns or sets a bitmask that specifies whether columns are displaying and how they are sized.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This property is of type <see cref="TimelineViewColumnSizing"/>, which specifies whether columns should displayed and indicates whether they should be sized for time or to fit the content.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_UltraTimelineView_ColumnSizing")]
        [LocalizedCategory("LC_UserInteraction")]
        public TimelineViewColumnSizing ColumnSizing
        {
            get
            {
                return this.columnSizing;
            }
            set
            {
                if (value != this.columnSizing)
                {
                    this.columnSizing = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.ColumnSizing);
                }
            }
        }

        /// <summary>
        /// Indicates whether the property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeColumnSizing()
        {
            return TimelineViewColumnSizing.Header != this.columnSizing;
        }

        /// <summary>
        /// Resets the property to it's default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumnSizing()
        {
            this.ColumnSizing = TimelineViewColumnSizing.Header;
        }

        #endregion // ColumnSizing

        #region ColumnWidth

        /// <summary>
        /// Returns or sets the width of columns when <b>ColumnSizing</b> is set to <b><i>Headers</i></b>, or when <b>Headers</b> 
        /// augment is defined as part of <b>ColumnSizing</b>'s composite value.
        /// </summary>
        [LocalizedDescription("LD_UltraTimelineView_ColumnWidth")]
        [LocalizedCategory("LC_DateTimeInterval")]
        public int ColumnWidth
        {
            get
            {
                return this.columnWidth;
            }
            set
            {
                if (value != this.columnWidth)
                {
                    this.columnWidth = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.ColumnWidth);
                }
            }
        }

        /// <summary>
        /// Indicates whether the property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeColumWidth()
        {
            return 0 != this.columnWidth;
        }

        /// <summary>
        /// Resets the property to it's default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumWidth()
        {
            this.ColumnWidth = 0;
        }

        /// <summary>
        /// Returns the resolved value of the ColumnWidth property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int ColumnWidthResolved
        {
            get
            {
                if (0 < this.columnWidth)
                    return this.columnWidth;

                return this.Metrics.ColumnMetrics[this.PrimaryInterval].IdealHeaderWidth;
            }
        }	
        #endregion // ColumnWidth

        #region CurrentState

        /// <summary>
        /// Determines the operational state of the control.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This property is of type <see cref="UltraTimelineViewState"/>, it returns a bitmask that describes the UlrtaTimelineView's current operational state, the value can 
        /// change dynamically at runtime as users interact with the view via phyiscal UI elements such as process keystrokes, mouse actions or other means.
        /// It's purpose is to help application developers reason about how the UI should respond or what can be done at any point in time.
        /// Please see the description of <see cref="UltraTimelineViewState"/> for more details about interpreting the state within an application.
        /// </p>
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public UltraTimelineViewState CurrentState
        {			
			get 
			{
                UltraCalendarInfo calendarInfo = this.CalendarInfo;
                UltraTimelineViewState currentState = UltraTimelineViewState.None;

                // Owners
                bool isSeparateOwnerStyle = TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved;
                if (isSeparateOwnerStyle)
                {
                    currentState |= UltraTimelineViewState.MultipleOwners;
                }

                // we can only have not visible owner with multiple owners
                if ((UltraTimelineViewState.MultipleOwners == (currentState & UltraTimelineViewState.MultipleOwners)) && this.Metrics.HasNonVisibleOwners)
                    currentState |= UltraTimelineViewState.NonVisibleOwners;

                if ( isSeparateOwnerStyle && null != this.activeOwner )
                {
                    currentState |= UltraTimelineViewState.ActiveOwner;
                    if ( this.activeOwner.Locked )
                    {
                        currentState |= UltraTimelineViewState.ActiveOwnerLocked;
                    }
                }

                // date / time
                if (null != this.selectedDateTimeRange)
                    currentState |= UltraTimelineViewState.DateTimeRangeSelected;

                // Activity
                if (calendarInfo.SelectedAppointments.Count > 0 ||
                    calendarInfo.SelectedHolidays.Count > 0)
                    currentState |= UltraTimelineViewState.ActivitySelected;

                // Single Appt
                if (1 == calendarInfo.SelectedAppointments.Count)
                    currentState |= UltraTimelineViewState.SingleAppointmentSelected;

                // Only Appt
                if (calendarInfo.SelectedAppointments.Count > 0 &&
                    0 == calendarInfo.SelectedNotes.Count &&
                    0 == calendarInfo.SelectedHolidays.Count )
                    currentState |= UltraTimelineViewState.OnlyAppointmentsSelected;

                if (null != this.embeddableEditorManager && this.embeddableEditorManager.IsInEditMode())
                    currentState |= UltraTimelineViewState.AppointmentEditing;

                // AutoAppointmentCreate
                if (this.AutoAppointmentCreateResolved)
                {
                    TimeSpan minDur = this.MinimumActivityDurationResolved;
                    DateTimeRange range = this.SelectedDateTimeRange;
                    if (null != range && 
                        // Don't create the appointment if it is shorter than the minimum duration that you
                        // can create. Just like we disallow resizing past the minimum duration.
                        //
                        (TimeSpan.Zero == minDur || range.Range >= minDur))
                        currentState |= UltraTimelineViewState.AutoAppointmentCreate;
                }

                // AutoAppointmentDialog
                if (this.AutoAppointmentDialogResolved)
                    currentState |= UltraTimelineViewState.AutoAppointmentDialog;

                if ( this.allowAppointmentResize && null != this.appointmentResizingManager 
                    && this.appointmentResizingManager.IsResizing )
                {
                    currentState |= UltraTimelineViewState.AppointmentResizing;
                }

                // Tabbing
                TabNavigation tabNavigation = this.TabNavigationResolved;
                if (TabNavigation.NextControl != tabNavigation)
                {
                    _TabNavigationCache tabCache = this.TabNavigationCache;
                    bool visibleActivity = tabCache.HasVisibleActivity;

                    SelectedAppointmentsCollection selAppts = this.CalendarInfo.SelectedAppointments;
                    switch (tabNavigation)
                    {
                        case TabNavigation.NextActivity:
                            if (visibleActivity && tabCache.Activities.Count > 0)
                                currentState |= 
                                    UltraTimelineViewState.TabKeyNavigatesPrevious |
                                    UltraTimelineViewState.TabKeyNavigatesNext;
                            break;

                        case TabNavigation.NextControlOnLastActivity:                       
                            int cachedActivitiesCount = tabCache.Activities.Count;
                            if (visibleActivity && cachedActivitiesCount > 0)
                            {
                                Activity firstSelected = selAppts.Count > 0 ? selAppts[0] : null;
                                Activity lastSelected = selAppts.Count > 0 ? selAppts[selAppts.Count - 1] : null;                               
                                                                
                                // If there is no selection or if the first activity in the selection is
                                // not the first of the visible activities then there is backward and 
                                // forward navigation.
                                //
                                if (null == firstSelected ||
                                    tabCache.Activities.IndexOfActivity(firstSelected) > 0)
                                    currentState |= UltraTimelineViewState.TabKeyNavigatesPrevious;
                                
                                // If there is no selection or if the last activity in the selection is
                                // not the last of the visible activities then there is backward and
                                // forward navigation.
                                //
                                if (null == lastSelected ||
                                    tabCache.Activities.IndexOfActivity(lastSelected) < cachedActivitiesCount - 1)
                                    currentState |= UltraTimelineViewState.TabKeyNavigatesNext;
                            }
                            break;
                    }
                }

                return currentState;
			}
        }

        #endregion // CurrentState
        
        #region DisplayRectangle

        /// <summary>
        /// Returns the client area of the control that can be used for display.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override System.Drawing.Rectangle DisplayRectangle
        {
            get 
            {
                return this.Metrics.ClientArea;
            }
        }

        #endregion // DisplayRectangle

        #region EventManager

        /// <summary>
        /// Returns the <see cref="TimelineViewEventManager"/> for the control which can be used to intercept events fired by the object model.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TimelineViewEventManager EventManager
        {
            get
            {
                if (null == this.eventManager)
                    this.eventManager = new TimelineViewEventManager(this);

                return this.eventManager;
            }
        }

        #endregion EventManager

        #region HolidayToolTipVisibility

        /// <summary>
        /// Specifies whether tooltips should be displayed for holidays.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This property is of type <see cref="TimelineViewActivityToolTipVisibility"/>, and 
        /// will determine whether tooltips should be displayed for holidays.
        /// </p>	
        /// </remarks>
        [LocalizedDescription("LD_UltraTimelineView_HolidayToolTipVisibility")]
        [LocalizedCategory("LC_Activity")]
        public TimelineViewActivityToolTipVisibility HolidayToolTipVisibility
        {
            get
            {
                return this.holidayToolTipVisibility;
            }
            set
            {
                if (value != this.holidayToolTipVisibility)
                {
                    this.holidayToolTipVisibility = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.HolidayToolTipVisibility);
                }
            }
        }

        /// <summary>
        /// Returns whether the HolidayToolTipVisibility property should be persisted in code gen.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeHolidayToolTipVisibility()
        {
            return this.holidayToolTipVisibility != TimelineViewActivityToolTipVisibility.Default;
        }

        /// <summary>
        /// Resets HolidayToolTipVisibility to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetHolidayToolTipVisibility()
        {
            this.HolidayToolTipVisibility = TimelineViewActivityToolTipVisibility.Default;
        }

        /// <summary>
        /// Returns the resolved value of the HolidayToolTipVisibility property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TimelineViewActivityToolTipVisibility HolidayToolTipVisibilityResolved
        {
            get
            {
                TimelineViewActivityToolTipVisibility dst = this.HolidayToolTipVisibility;

                if (dst != TimelineViewActivityToolTipVisibility.Default)
                    return dst;

                if (this.ViewStyleResolved != ViewStyle.Office2007)
                    return TimelineViewActivityToolTipVisibility.OnlyWhenNeeded;

                return TimelineViewActivityToolTipVisibility.Always;
            }
        }

        #endregion // HolidayToolTipVisibility

        #region HolidayVisibility

        /// <summary>
        /// Returns or sets whether holidays should be displayed and whether they're visiblility is restricted to the unassigned owner.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <b>HolidayConflictVisibility</b> is of type <see cref="TimelineViewHolidayVisibility"/> and determines whether the 
        /// UltraTimelineView control should display holidays, but differs from visiblity of UltraMonthViewMulti and UltraMonthViewSingle
        /// controls by providing additional properties to control the visual effects of holidays, including visibility based on 
        /// <see cref="Owner"/>. By default, holiday visiblity is set to <b>Show<b>, which means that holidays will be displayed to all
        /// user on all owners. Setting the visiblity to <b>ShowForUnassignedOwner</b> means that holidays will only be displayed to 
        /// the unassigned owner.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_UltraTimelineView_HolidayVisibility")]
        [LocalizedCategory("LC_Activity")]
        public TimelineViewHolidayVisibility HolidayVisibility
        {
            get
            {
                return this.holidayVisibility;
            }
            set
            {
                if (value != this.holidayVisibility)
                {
                    this.holidayVisibility = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.HolidayVisibility);
                }
            }
        }

        /// <summary>
        /// Returns whether the HolidayVisibility property should be persisted in code gen.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeHolidayVisibility()
        {
            return this.holidayVisibility != TimelineViewHolidayVisibility.ShowForUnassignedOwner;
        }

        /// <summary>
        /// Resets HolidayVisibility to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetHolidayVisibility()
        {
            this.HolidayVisibility = TimelineViewHolidayVisibility.ShowForUnassignedOwner;
        }

        #endregion // HolidayVisibility

        #region HorizontalScrollSettings

        /// <summary>
        /// Used to fine tune the horizontal scrolling process.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_UltraTimelineView_HorizontalScrollSettings")]
        [LocalizedCategory("LC_UserInteraction")]
        public TimelineView.HorizontalScrollSettings HorizontalScrollSettings
        {
            get
            {
                if (null == this.hScrollSettings)
                {
                    this.hScrollSettings = new TimelineView.HorizontalScrollSettings();
                    this.hScrollSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
                }

                return this.hScrollSettings;
            }
        }

        internal bool HasHorizontalScrollSettings
        {
            get
            {
                return (null != this.hScrollSettings) && this.hScrollSettings.ShouldSerialize();
            }
        }

        /// <summary>
        /// For internal use. Returns true if the HScrollSettings should be serialized by the designer.
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        protected bool ShouldSerializeHorizontalScrollSettings( )
        {	           
			return null != this.hScrollSettings && this.hScrollSettings.ShouldSerialize();
        }		

        /// <summary>
        /// For internal use. Resets the HScrollSettings property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetHorizontalScrollSettings()
        {
            if (null != this.hScrollSettings)
                this.hScrollSettings.Reset();
        }

        #endregion // HorizontalScrollSettings

        #region KeyActionMappings

        /// <summary>
        /// Returns a collection of KeyActionMappings that are used to determine what actions are performed when the user presses a key combination.
        /// </summary>
        /// <remarks>
        /// <p class="body"><b>KeyActionMappings</b> is a collection of <see cref="UltraTimelineViewKeyActionMapping"/> objects that encapsulate the actions perfomed when a user presses a key.  The collection determines what <see cref="UltraTimelineViewState"/>(s) must be in effect, what keys are pressed, what modifyer keys are in effect (alt, shift, control), the <see cref="UIElement"/> that has input focus at the time, and finally the <see cref="IMapUIAction"/> that performs some functionality.</p>
        /// <p class="body"><b>KeyActionMappings</b> follow a well-defined procedure whereby the collection is scanned and the first item that 
        /// matches all of the conditions is executed.  The <see cref="UltraTimelineViewUIRole"/>(s) are checked to determine if all bits in the role are supported, the current <see cref="UIElement"/> is checked to determine if it is supported by the <see cref="UltraTimelineViewKeyActionMapping"/>, and all bits in the <see cref="UltraTimelineViewState"/> are checked to determine if they are supported by the <see cref="UltraTimelineViewKeyActionMapping"/>, all of these conditions must be true before the <see cref="IMapUIAction"/> can be executed via the <see cref="UltraTimelineViewKeyActionMapping.UIAction"/>(s).</p>
        /// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraTimelineViewKeyActionMappings KeyActionMappings
        {
            get
            {
                if (null == this.keyActionMappings)
                    this.keyActionMappings = new UltraTimelineViewKeyActionMappings();

                return this.keyActionMappings;
            }
        }

        #endregion // KeyActionMappings

        #region OwnerGroupingStyle

		/// <summary>
        /// Returns or sets whether dispaly only merged owners reglaradless of how many owners there are
		/// or display appointments separteted by owner grouping
		/// lets you set whether timelines with the same owner are be grouped together (ignored when there is only one owner assigned).
		/// </summary>
        [LocalizedDescription("LD_UltraTimelineView_OwnerGroupingStyle")]
        [LocalizedCategory("LC_Owners")]
        public TimelineViewOwnerGroupingStyle OwnerGroupingStyle
		{
			get
			{
				return this.ownerGroupingStyle;
			}

			set
			{
				if (value != this.ownerGroupingStyle)
				{
					this.ownerGroupingStyle = value;
                    this.NotifyPropChange(TimelineViewPropertyIds.OwnerGroupingStyle);
				}
			}
		}

		/// <summary>
		/// Returns whether the OwnerGroupingStyle property should be persisted in code gen.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerGroupingStyle()
		{
			return this.ownerGroupingStyle != TimelineViewOwnerGroupingStyle.Default;
		}

		/// <summary>
		/// Resets OwnerGroupingStyle to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerGroupingStyle()
		{
			this.OwnerGroupingStyle = TimelineViewOwnerGroupingStyle.Default;
		}

		/// <summary>
		/// Returns the resolved value of the OwnerGroupingStyle property.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TimelineViewOwnerGroupingStyle OwnerGroupingStyleResolved
		{
			get
			{
				VisibleOwnersCollection owners = this.CalendarInfo.VisibleOwners;
                TimelineViewOwnerGroupingStyle toReturn = this.OwnerGroupingStyle;
                int visibleOwnersCount = owners.Count;

                if ((visibleOwnersCount > 1 || (visibleOwnersCount == 1 && !this.VisibleOwners[0].IsUnassigned)) && toReturn != TimelineViewOwnerGroupingStyle.Merged)                    
                    return TimelineViewOwnerGroupingStyle.Separate;
                
                return TimelineViewOwnerGroupingStyle.Merged;                   
			}
		}

        #endregion // OwnerGroupingStyle

        #region OwnerHeaderAppearance

        /// <summary>
        /// Returns or sets the appearance of <b>OwnerHeader</b> elements.
        /// </summary>
        [LocalizedDescription("LD_UltraTimelineView_OwnerHeaderAppearance")]
        [LocalizedCategory("LC_Owners")]
        public AppearanceBase OwnerHeaderAppearance
        {
            get
            {
                return this.GetAppearance(2);
            }
            set
            {
                bool hasChanged = this.SetAppearance(2, value);
                if (hasChanged)
                    this.NotifyPropChange(TimelineViewPropertyIds.OwnerHeaderAppearance);
            }
        }

        /// <summary>
        /// Returns whether the <b>OwnerHeaderAppearance</b> property value has been set.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasOwnerHeaderAppearance
        {
            get
            {
                return this.GetHasAppearance(2);
            }
        }

        /// <summary>
        /// Returns whether the property value should be serilalized by the designer via CodeDom.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeOwnerHeaderAppearance()
        {
            return this.GetShouldSerializeAppearance(2);
        }

        /// <summary>
        /// Resets the appearance to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetOwnerHeaderAppearance()
        {
            this.ResetAppearance(2);
        }

        #endregion //OwnerHeaderAppearance

        #region OwnerHeaderImageSize
		

		/// <summary>
		/// Returns or sets the size of the images that are displayed in the OwnerHeaders. Use <see cref="OwnerHeaderImageVisble"/> 
        /// to show/hide the timeline header images. The images for the timelines are gotten from the <see cref="UltraCalendarView.CalendarInfo"/>'s <see cref="UltraCalendarInfo.Images"/>
		/// collection.
		/// </summary>
        [LocalizedDescription("LD_UltraTimelineView_OwnerHeaderImageSize")]
        [LocalizedCategory("LC_Owners")]
		public Size OwnerHeaderImageSize
		{
            get
            {
                if ( !this.ownerHeaderImageSize.HasValue )
                    return Size.Empty;

                return this.ownerHeaderImageSize.Value;
            }
			set
			{
                if ( !this.ownerHeaderImageSize.HasValue || value != this.ownerHeaderImageSize.Value )
                {
                    this.ownerHeaderImageSize = value;
                    this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeaderImageSize );
                }
			}
		}

        /// <summary>
        /// Returns whether the property value should be serilalized by the designer via CodeDom.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeOwnerHeaderImageSize()
        {
            return this.ownerHeaderImageSize.HasValue;
		}

        /// <summary>
        /// Resets the appearance to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetOwnerHeaderImageSize()
        {
            if ( this.ownerHeaderImageSize.HasValue )
            {
                this.ownerHeaderImageSize = null;
                this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeaderImageSize );
            }
		}

        #endregion //OwnerHeaderImageSize
	}
}
