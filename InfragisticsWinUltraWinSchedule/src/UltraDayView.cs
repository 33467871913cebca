using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Displays appointments in a traditional Outlook like style by day, week, or multi-week.
	/// </summary>
	[Designer("Infragistics.Win.UltraWinSchedule.UltraDayViewDesigner, Infragistics.Win.v10.1.Design, Version=10.1.20101.2013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
	[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView")]
	[Infragistics.Shared.UltraLicense("UltraDayView")]
	[ToolboxBitmap(typeof(UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraDayView.bmp")]
	[DefaultProperty("TimeSlotInterval")]
	[DefaultEvent("BeforeTimeSlotSelectionChanged")]
	public partial class UltraDayView : ControlWithActivityBase, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
	{
		#region Data members
		
		#region Constant Members

		/// <summary>
		/// Specifies the width of the drag scroll area. While dragging appointments with the mouse
		/// button depressed, if the mouse is in this area, then the the the view will be scrolled.
		/// </summary>
		private const int DRAG_SCROLL_AREA_WIDTH = 16;

		private const int DefaultMinimumColumnWidth = 20;

		#endregion // Constant Members

		#region Members

		
		private bool debugging = false;
        private Infragistics.Shared.UltraLicense license = null;
		private DayView.UltraDayViewUIElement mainElement = null;
		private Color idleTimeBarColor = Color.White;
		private UIElementBorderStyle borderStyle;
		private TimeSlotInterval timeSlotInterval = TimeSlotInterval.FifteenMinutes;
		internal DateTime childElementsPositioningDate = DateTime.Today;
		private AppearanceHolder appearanceHolder = null;
		private AppearanceHolder allDayEventAreaAppearanceHolder;
		private AppearanceHolder editAppearanceHolder;
		private AppearanceHolder nonWorkingHourTimeSlotAppearanceHolder;
		private AppearanceHolder workingHourTimeSlotAppearanceHolder;
		private AppearanceHolder selectedVisibleDayAppearanceHolder;
		private AppearanceHolder selectedTimeSlotAppearanceHolder;
		private AppearanceHolder timeSlotDescriptorAppearanceHolder;
		private TimeSlotsCollection timeSlots = null;
		private int firstVisibleTimeSlotIndex = 0;
		private int timeSlotHeight = 0;
		private bool timeSlotHeightDirty = true;
		private bool inTimeSlotHeight_get = false;
		private TimeSlotDescriptorAreaMetrics timeSlotDescriptorAreaMetrics = null;
		private VisibleDaysCollection visibleDays = null;
		private VisibleDaysCollection selectedVisibleDays = null;
		private bool dayHeaderHeightDirty = true;
		private ScrollBarInfo timeSlotScrollBar = null;
		private ScrollBarInfo columnGroupScrollBar = null;
		private bool resetTimeSlotScrollBarMetrics = true;
		private bool resetColumnGroupScrollBarMetrics = true;
		CalendarInfoChangedEventHandler calendarInfoChangedEventHandler = null;
		private Image reminderImage = null;
		private Image moreItemsUpImage = null;
		private Image moreItemsDownImage = null;
		private bool moreItemsImagesDirty = false;
		private bool showMoreItemsUpIndicator     = false;
		private bool showMoreItemsDownIndicator   = false;
		private bool autoAppointmentDialog        = true;
		private bool autoAppointmentCreate        = false;
		private bool scrollbarVisible             = true;
		private Appointment autoCreatedAppointment = null;
		private string additionalTimeZoneLabel = string.Empty;
		private string currentTimeZoneLabel = string.Empty;
		private TimeSpan additionalTimeZoneUtcOffset = TimeSpan.Zero;
		private string dayTextFormat = string.Empty;
		private int minimumColumnWidth = DefaultMinimumColumnWidth;
		private bool showDayHeader = true;
		private DayViewEventManager eventManager = null;
		private AllDayEventManager allDayEventManager = null;
		private AppointmentResizeData apptResizeData = null;
		private AppointmentDragData appointmentDragData = null;

		private SelectableTimeSlot timeSlotPivot            = null;
		private SelectableTimeSlot lastTimeSlotSelectedViaDrag = null;
		private SelectedTimeSlotRange selectedTimeSlotRange = null;
		private bool selectingTimeSlots = false;
		private VisibleDay visibleDayPivot                  = null;
		private VisibleDay firstVisibleDaySelected          = null;
		private VisibleDay lastVisibleDaySelected           = null;
		private Appointment appointmentPivot  = null;
		private Holiday holidayPivot  = null;
		private ToolTip	toolTip	= null;
		private	bool selectAppointmentReceived = false;
		private	bool appointmentsWereDragged = false;
		private	bool doubleClickReceived = false;
		private InPlaceApptEditManager inPlaceApptEditManager = null;
		private UltraDayViewKeyActionMappings keyActionMappings = null;
		private bool selectedDaysChangeTriggeredInternally = false;
		private bool hideTimeSlotDescriptorArea             = false;
		private bool initializing                           = false;
		private int minimumVisibleTimeSlots;
		private ShowEditorButtons showEditorButtons = UltraDayView.defaultShowEditorButtons;
		private bool isInitializingComponent = false;
		internal IEditableActivity editModeActivity = null;
		internal IEditableActivity activityEnteringEditMode = null;
		private System.Windows.Forms.Control appointmentEditorControl = null;
		private bool isInBeforeExitEditMode = false;
		private int calculatedTimeSlotHeight;
		private bool additionalTimeZoneVisible = false;
		private DefaultableBoolean appointmentShadowVisible = DefaultableBoolean.Default;
		private System.Windows.Forms.Timer currentTimeIndicatorTimer = null;
		private DefaultableBoolean currentTimeIndicatorVisible = DefaultableBoolean.Default;
		private int dayHeaderHeightMinimum = 0;
		private int ownerHeaderHeight;

		private int ownerHeaderHeightVersion;

		private int groupScrollPosition;
		private int columnScrollPosition;
		private int maximumVisibleDays;
		private TimeSlotDescriptorLabelStyle timeSlotDescriptorLabelStyle;
		private Owner activeOwner;
		private DefaultableBoolean allowColumnResizing;
		private DayViewColumnScrolling columnScrolling;
		private DayViewGroupingStyle groupingStyle;
		private InViewColumnsCollection inViewColumns;
		private int preferredInViewColumnCount;
		private int preferredInViewGroupCount;
		private int preferredColumnWidth          = 0;
		private DefaultableBoolean showOwnerHeader;
		private bool needColumnGroupScrollbar       = false;
		private int minimumTimeSlotHeight;
		private int minimumHeadingAreaHeight;                  // Minimum height the descriptor area and day header area each.
		internal AllDayEventResizeInfo allDayEventResizeInfo = null;

		private TimeSlotsCollection timeSlotsAdditionalTimeZone = null;

		private bool cachedNeededTimeSlotScrollBar = false;

		private bool inNeedColumnGroupScrollBar = false;
		
		private DefaultableBoolean showClickToAddIndicator;

		private float lastTimeSlotMeasureFontSize;
		private float printTimeSlotFontSize;

		private ScrollEventHandler scrollHandler = null;
		private EventHandler scrollValueChangedHandler = null;

		#endregion // Members

		#endregion // Data members

		#region Constructor

		/// <summary>
		/// Creates an instance of the UltraDayView control.
		/// </summary>
		public UltraDayView( ) 
        {
            // This was throwing a licensing exception and preventing
            // the user from even loading the app.
            //
            try
			{
                this.license = LicenseManager.Validate(typeof(UltraDayView), this) as Infragistics.Shared.UltraLicense;
            }
			catch(System.IO.FileNotFoundException) {}

			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			this.SetStyle( ControlStyles.UserPaint, true );
			this.SetStyle( ControlStyles.ResizeRedraw, true );
			
			// The double buffer style bit is no longer necessary in .NET 2.0
			this.SetStyle( ControlStyles.OptimizedDoubleBuffer, false );
			this.SetStyle( ControlStyles.StandardClick, true );
			this.SetStyle( ControlStyles.StandardDoubleClick, true );

			this.allDayEventManager = new AllDayEventManager(this);
		}

		#endregion // Constructor

		#region Public Properties

		#region About

		/// <summary>
		/// Displays the About dialog at design time.
		/// </summary>
		[DesignOnly(true)]
		[ParenthesizePropertyName(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(UITypeEditor))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Infragistics.Shared.LocalizedCategoryAttribute("LC_Design")]
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_P_About")]
		public object About
		{
			get
			{
				return null;
			}
		}

		#endregion // About

		#endregion // Public Properties

		#region Private/Internal Properties

		#region License

		/// <summary>
		/// Returns the license associated with this control.
		/// </summary>
		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
		{
			get
			{
				return this.license;
			}
		}

		#endregion // License

		#endregion // Private/Internal Properties

		#region Public Events
		
		/// <summary>
		/// Occurs right before the appointment editor is popped up.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_BeforeAppointmentEdited")]
		public event BeforeAppointmentEditedEventHandler BeforeAppointmentEdited 
		{
			add 
			{
				this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTEDITED, value);
			}
			remove 
			{
				this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTEDITED, value);
			}
		}
		
		/// <summary>
		/// Occurs after an appointment is edited via the appointment editor.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_AfterAppointmentEdited")]
		public event AfterAppointmentEditedEventHandler AfterAppointmentEdited 
		{
			add 
			{
				this.Events.AddHandler( EVENT_AFTERAPPOINTMENTEDITED, value);
			}
			remove 
			{
				this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTEDITED, value);
			}
		}

		/// <summary>
		/// Occurs before appointments are moved or dragged.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_BeforeAppointmentsMoved")]
		public event BeforeAppointmentsMovedEventHandler BeforeAppointmentsMoved 
		{
			add 
			{
				this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTSMOVED, value);
			}
			remove 
			{
				this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTSMOVED, value);
			}
		}
		
		/// <summary>
		/// Occurs after appointments have been moved or dragged.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_AfterAppointmentsMoved")]
		public event AfterAppointmentsMovedEventHandler AfterAppointmentsMoved 
		{
			add 
			{
				this.Events.AddHandler( EVENT_AFTERAPPOINTMENTSMOVED, value);
			}
			remove 
			{
				this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTSMOVED, value);
			}
		}

		/// <summary>
		/// Occurs before an appointment is resized.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_BeforeAppointmentResized")]
		public event BeforeAppointmentResizedEventHandler BeforeAppointmentResized 
		{
			add 
			{
				this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTRESIZED, value);
			}
			remove 
			{
				this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTRESIZED, value);
			}
		}
		
		/// <summary>
		/// Occurs after an appointment is resized.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_AfterAppointmentResized")]
		public event AfterAppointmentResizedEventHandler AfterAppointmentResized 
		{
			add 
			{
				this.Events.AddHandler( EVENT_AFTERAPPOINTMENTRESIZED, value);
			}
			remove 
			{
				this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTRESIZED, value);
			}
		}

		/// <summary>
		/// Occurs before the TimeSlotSelection is changed.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_BeforeTimeSlotSelectionChanged")]
		public event BeforeTimeSlotSelectionChangedEventHandler BeforeTimeSlotSelectionChanged 
		{
			add 
			{
				this.Events.AddHandler( EVENT_BEFORETIMESLOTSELECTIONCHANGED, value);
			}
			remove 
			{
				this.Events.RemoveHandler( EVENT_BEFORETIMESLOTSELECTIONCHANGED, value);
			}
		}
		
		/// <summary>
		/// Occurs after the TimeSlotSelection has changed.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_AfterTimeSlotSelectionChanged")]
		public event AfterTimeSlotSelectionChangedEventHandler AfterTimeSlotSelectionChanged 
		{
			add 
			{
				this.Events.AddHandler( EVENT_AFTERTIMESLOTSELECTIONCHANGED, value);
			}
			remove 
			{
				this.Events.RemoveHandler( EVENT_AFTERTIMESLOTSELECTIONCHANGED, value);
			}
		}
		
		/// <summary>
		/// Occurs right before an appointment's tooltip is displayed.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_BeforeAppointmentToolTipDisplayed")]
		public event BeforeAppointmentToolTipDisplayedEventHandler
			BeforeAppointmentToolTipDisplayed 
		{
			add 
			{
				this.Events.AddHandler(EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED, 
					value);
			}
			remove 
			{
				this.Events.RemoveHandler(EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED, 
					value);
			}
		}

		/// <summary>
		/// Occurs right before an holiday tooltip is displayed.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_BeforeHolidayToolTipDisplayed")]
		public event BeforeHolidayToolTipDisplayedEventHandler BeforeHolidayToolTipDisplayed 
		{
			add { this.Events.AddHandler(EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED, value); }
			remove { this.Events.RemoveHandler(EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED, value); }
		}

		/// <summary>
		/// Occurs before appointments are deleted.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_BeforeAppointmentsDeleted")]
		public event BeforeAppointmentsDeletedEventHandler BeforeAppointmentsDeleted 
		{
			add 
			{
				this.Events.AddHandler( EVENT_BEFOREAPPOINTMENTSDELETED, value);
			}
			remove 
			{
				this.Events.RemoveHandler( EVENT_BEFOREAPPOINTMENTSDELETED, value);
			}
		}
		
		/// <summary>
		/// Occurs after appointments are deleted.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_AfterAppointmentsDeleted")]
		public event AfterAppointmentsDeletedEventHandler AfterAppointmentsDeleted 
		{
			add 
			{
				this.Events.AddHandler( EVENT_AFTERAPPOINTMENTSDELETED, value);
			}
			remove 
			{
				this.Events.RemoveHandler( EVENT_AFTERAPPOINTMENTSDELETED, value);
			}
		}

		/// <summary>
		/// Occurs before the day view area is scrolled.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_BeforeScroll")]
		public event BeforeDayViewScrollEventHandler BeforeScroll
		{
			add 
			{
				this.Events.AddHandler(EVENT_BEFORESCROLL, value);
			}
			remove 
			{
				this.Events.RemoveHandler(EVENT_BEFORESCROLL, value);
			}
		}
		
		/// <summary>
		/// Occurs after the day view area has been scrolled.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_AfterScroll")]
		public event AfterDayViewScrollEventHandler AfterScroll
		{
			add 
			{
				this.Events.AddHandler(EVENT_AFTERSCROLL, value);
			}
			remove 
			{
				this.Events.RemoveHandler(EVENT_AFTERSCROLL, value);
			}
		}

		/// <summary>
		/// Occurs after the scrolled position, day or column width have changed 
		/// on a column within the view to give the programer an opportunity to 
		/// customize Visible Day attributes such as column width and column scrolled 
		/// position on a per column basis.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_InitializeVisibleDay")]
		public event InitializeVisibleDayEventHandler InitializeVisibleDay
		{
			add 
			{
				this.Events.AddHandler(EVENT_INITIALIZEVISIBLEDAY, value);
			}
			remove 
			{
				this.Events.RemoveHandler(EVENT_INITIALIZEVISIBLEDAY, value);
			}
		}

		/// <summary>
		/// Occurs before the active owner changes.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_E_BeforeActiveOwnerChanged")]
		public event BeforeActiveOwnerChangedEventHandler BeforeActiveOwnerChanged
		{
			add 
			{
				this.Events.AddHandler(EVENT_BEFOREACTIVEOWNERCHANGED, value);
			}
			remove 
			{
				this.Events.RemoveHandler(EVENT_BEFOREACTIVEOWNERCHANGED, value);
			}
		}
		
		/// <summary>
		/// Occurs after the active owner has been changed.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_E_AfterActiveOwnerChanged")]
		public event AfterActiveOwnerChangedEventHandler AfterActiveOwnerChanged
		{
			add 
			{
				this.Events.AddHandler(EVENT_AFTERACTIVEOWNERCHANGED, value);
			}
			remove 
			{
				this.Events.RemoveHandler(EVENT_AFTERACTIVEOWNERCHANGED, value);
			}
		}

		/// <summary>
		/// Occurs after an action has been performed.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_AfterPerformAction")]
		public event AfterDayViewPerformActionEventHandler AfterPerformAction
		{
			add 
			{
				this.Events.AddHandler(EVENT_AFTERPERFORMACTION, value);
			}
			remove 
			{
				this.Events.RemoveHandler(EVENT_AFTERPERFORMACTION, value);
			}
		}
		
		/// <summary>
		/// Occurs before an action has been performed.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_BeforePerformAction")]
		public event BeforeDayViewPerformActionEventHandler BeforePerformAction
		{
			add 
			{
				this.Events.AddHandler(EVENT_BEFOREPERFORMACTION, value);
			}
			remove 
			{
				this.Events.RemoveHandler(EVENT_BEFOREPERFORMACTION, value);
			}
		}

		/// <summary>
		/// Occurs after appointments have been dragged around.
		/// </summary>
		[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraDayView_E_AppointmentsDragComplete")]
		public event AppointmentsDragCompleteEventHandler AppointmentsDragComplete
		{
			add 
			{
				this.Events.AddHandler(EVENT_APPOINTMENTSDRAGCOMPLETE, value);
			}
			remove 
			{
				this.Events.RemoveHandler(EVENT_APPOINTMENTSDRAGCOMPLETE, value);
			}
		}
		
		#endregion // Public Events

		#region On[Event] Methods

		/// <summary>
		/// Fires the 'BeforeAppointmentEdited' event.
		/// </summary>
		/// <param name="e">A CancelableAppointmentEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnBeforeAppointmentEdited</b> method fires the BeforeAppointmentEdited event. 
		/// Invoking the OnBeforeAppointmentEdited method is preferred to directly invoking the event 
		/// because if 
		/// the event is not handled directly by the control and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnBeforeAppointmentEdited method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="BeforeAppointmentEdited"/>
		protected virtual void OnBeforeAppointmentEdited( CancelableAppointmentEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_V2_Exception_138") );

			BeforeAppointmentEditedEventHandler eDelegate = (BeforeAppointmentEditedEventHandler)this.Events[EVENT_BEFOREAPPOINTMENTEDITED];

			if( eDelegate != null )
				eDelegate( this, e );
		}
		
		/// <summary>
		/// Fires the 'AfterAppointmentEdited' event.
		/// </summary>
		/// <param name="e">An AppointmentEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnAfterAppointmentEdited</b> method fires the AfterAppointmentEdited event. 
		/// Invoking the OnAfterAppointmentEdited method is preferred to directly invoking the event 
		/// because if 
		/// the event is not handled directly by the control and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnAfterAppointmentEdited method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="AfterAppointmentEdited"/>
		protected virtual void OnAfterAppointmentEdited( AppointmentEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_61") );

			AfterAppointmentEditedEventHandler eDelegate = (AfterAppointmentEditedEventHandler)this.Events[EVENT_AFTERAPPOINTMENTEDITED];

			if( eDelegate != null )
				eDelegate( this, e );
		}

		/// <summary>
		/// Fires the 'BeforeAppointmentsMoved' event.
		/// </summary>
		/// <param name="e">A CancelableAppointmentsEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnBeforeAppointmentsMoved</b> method fires the BeforeAppointmentsMoved event. 
		/// Invoking the OnBeforeAppointmentsMoved method is preferred to directly invoking the event 
		/// because if 
		/// the event is not handled directly by the control and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnBeforeAppointmentsMoved method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="BeforeAppointmentsMoved"/>
		protected virtual void OnBeforeAppointmentsMoved( CancelableAppointmentsEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_62") );

			BeforeAppointmentsMovedEventHandler eDelegate = (BeforeAppointmentsMovedEventHandler)this.Events[EVENT_BEFOREAPPOINTMENTSMOVED];

			if( eDelegate != null )
				eDelegate( this, e );
		}
		
		/// <summary>
		/// Fires the 'AfterAppointmentsMoved' event.
		/// </summary>
		/// <param name="e">A AfterAppointmentsMovedEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnAfterAppointmentsMoved</b> method fires the AfterAppointmentsMoved event. 
		/// Invoking the OnAfterAppointmentsMoved method is preferred to directly invoking the event 
		/// because if 
		/// the event is not handled directly by the control and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnAfterAppointmentsMoved method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="AfterAppointmentsMoved"/>
		protected virtual void OnAfterAppointmentsMoved( AfterAppointmentsMovedEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_63") );

			AfterAppointmentsMovedEventHandler eDelegate = (AfterAppointmentsMovedEventHandler)this.Events[EVENT_AFTERAPPOINTMENTSMOVED];

			if( eDelegate != null )
				eDelegate( this, e );
		}

		/// <summary>
		/// Fires the 'BeforeAppointmentResized' event.
		/// </summary>
		/// <param name="e">A BeforeAppointmentResizedEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnBeforeAppointmentResized</b> method fires the BeforeAppointmentResized event. 
		/// Invoking the OnBeforeAppointmentResized method is preferred to directly invoking the event 
		/// because if 
		/// the event is not handled directly by the control and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnBeforeAppointmentResized method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="BeforeAppointmentResized"/>
		protected virtual void OnBeforeAppointmentResized( BeforeAppointmentResizedEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_64") );

			BeforeAppointmentResizedEventHandler eDelegate = (BeforeAppointmentResizedEventHandler)this.Events[EVENT_BEFOREAPPOINTMENTRESIZED];

			if( eDelegate != null )
				eDelegate( this, e );
		}
		
		/// <summary>
		/// Fires the 'AfterAppointmentResized' event.
		/// </summary>
		/// <param name="e">An AppointmentEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnAfterAppointmentResized</b> method fires the AfterAppointmentResized event. 
		/// Invoking the OnAfterAppointmentResized method is preferred to directly invoking the event 
		/// because if 
		/// the event is not handled directly by the control and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnAfterAppointmentResized method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="AfterAppointmentResized"/>
		protected virtual void OnAfterAppointmentResized( AppointmentEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_65") );

			AfterAppointmentResizedEventHandler eDelegate = (AfterAppointmentResizedEventHandler)this.Events[EVENT_AFTERAPPOINTMENTRESIZED];

			if( eDelegate != null )
				eDelegate( this, e );
		}

		/// <summary>
		/// Fires the 'BeforeTimeSlotSelectionChanged' event.
		/// </summary>
		/// <param name="e">A BeforeTimeSlotSelectionChangedEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnBeforeTimeSlotSelectionChanged</b> method fires the 
		/// BeforeTimeSlotSelectionChanged event. 
		/// Invoking the OnBeforeTimeSlotSelectionChanged method is preferred to
		/// directly invoking the event 
		/// because if the event is not handled directly by the control 
		/// and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnBeforeTimeSlotSelectionChanged method and using it in
		/// place of the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="BeforeTimeSlotSelectionChanged"/>
		protected virtual void OnBeforeTimeSlotSelectionChanged( BeforeTimeSlotSelectionChangedEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_66") );

			BeforeTimeSlotSelectionChangedEventHandler eDelegate = (BeforeTimeSlotSelectionChangedEventHandler)this.Events[EVENT_BEFORETIMESLOTSELECTIONCHANGED];

			if( eDelegate != null )
				eDelegate( this, e );
		}
		
		/// <summary>
		/// Fires the 'AfterTimeSlotSelectionChanged' event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnAfterTimeSlotSelectionChanged</b> method fires the 
		/// AfterTimeSlotSelectionChanged event. 
		/// Invoking the OnAfterTimeSlotSelectionChanged method is preferred to
		/// directly invoking the event 
		/// because if the event is not handled directly by the control 
		/// and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnAfterTimeSlotSelectionChanged method and using it in
		/// place of the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="AfterTimeSlotSelectionChanged"/>
		protected virtual void OnAfterTimeSlotSelectionChanged( System.EventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"),	SR.GetString("LE_ArgumentNullException_67") );

			AfterTimeSlotSelectionChangedEventHandler eDelegate = (AfterTimeSlotSelectionChangedEventHandler)this.Events[EVENT_AFTERTIMESLOTSELECTIONCHANGED];

			if( eDelegate != null )
				eDelegate( this, e );
		}

		/// <summary>
		/// Fires the 'BeforeAppointmentToolTipDisplayed' event.
		/// </summary>
		/// <param name="e">A BeforeAppointmentToolTipDisplayedEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnBeforeAppointmentToolTipDisplayed</b> method fires the 
		/// BeforeAppointmentToolTipDisplayed event. 
		/// Invoking the OnBeforeAppointmentToolTipDisplayed method is preferred to
		/// directly invoking the event 
		/// because if the event is not handled directly by the control 
		/// and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnBeforeAppointmentToolTipDisplayed method and using it in
		/// place of the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="BeforeAppointmentToolTipDisplayed"/>
		protected virtual void OnBeforeAppointmentToolTipDisplayed( BeforeAppointmentToolTipDisplayedEventArgs e )
		{
			if ( null == e )
			{
				throw new System.ArgumentNullException(
					SR.GetString("LE_ArgumentNullException_59"),
					SR.GetString("LE_ArgumentNullException_68") );
			}

			BeforeAppointmentToolTipDisplayedEventHandler eDelegate = 
				(BeforeAppointmentToolTipDisplayedEventHandler)this.Events[
				EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED];

			if ( eDelegate != null )
				eDelegate( this, e );
		}

		/// <summary>
		/// Fires the 'BeforeHolidayToolTipDisplayed' event.
		/// </summary>
		/// <param name="e">A BeforeHolidayToolTipDisplayedEventArgs that contains the event data.</param>
		protected virtual void OnBeforeHolidayToolTipDisplayed( BeforeHolidayToolTipDisplayedEventArgs e )
		{
			if ( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"),
					SR.GetString("LE_ArgumentNullException_68") );

			BeforeHolidayToolTipDisplayedEventHandler eDelegate = (BeforeHolidayToolTipDisplayedEventHandler)this.Events[EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED];

			if ( eDelegate != null )
				eDelegate( this, e );
		}

		/// <summary>
		/// Fires the 'BeforeAppointmentsDeleted' event.
		/// </summary>
		/// <param name="e">A BeforeAppointmentsDeletedEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnBeforeAppointmentsDeleted</b> method fires the BeforeAppointmentsDeleted event. 
		/// Invoking the OnBeforeAppointmentsDeleted method is preferred to directly invoking the event 
		/// because if 
		/// the event is not handled directly by the control and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnBeforeAppointmentsDeleted method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="BeforeAppointmentsDeleted"/>
		protected virtual void OnBeforeAppointmentsDeleted( BeforeAppointmentsDeletedEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_69") );

			BeforeAppointmentsDeletedEventHandler eDelegate = (BeforeAppointmentsDeletedEventHandler)this.Events[EVENT_BEFOREAPPOINTMENTSDELETED];

			if( eDelegate != null )
				eDelegate( this, e );
		}
		
		/// <summary>
		/// Fires the 'AfterAppointmentsDeleted' event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnAfterAppointmentsDeleted</b> method fires the AfterAppointmentsDeleted event. 
		/// Invoking the OnAfterAppointmentsDeleted method is preferred to directly invoking the event 
		/// because if 
		/// the event is not handled directly by the control and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnAfterAppointmentsDeleted method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="AfterAppointmentsDeleted"/>
		protected virtual void OnAfterAppointmentsDeleted( System.EventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_70") );

			AfterAppointmentsDeletedEventHandler eDelegate = (AfterAppointmentsDeletedEventHandler)this.Events[EVENT_AFTERAPPOINTMENTSDELETED];

			if( eDelegate != null )
				eDelegate( this, e );
		}

		/// <summary>
		/// Fires the 'BeforeScroll' event.
		/// </summary>
		/// <param name="e">An BeforeDayViewScrollEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnBeforeScroll</b> method fires the BeforeScroll event. 
		/// Invoking the OnBeforeScroll method is preferred to directly 
		/// invoking the event because if 
		/// the event is not handled directly by the control and is handled 
		/// by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by 
		/// overriding the 
		/// OnBeforeScroll method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="BeforeScroll"/>
		protected virtual void OnBeforeScroll( BeforeDayViewScrollEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_71") );

			BeforeDayViewScrollEventHandler eDelegate = (BeforeDayViewScrollEventHandler)this.Events[EVENT_BEFORESCROLL];

			if( eDelegate != null )
				eDelegate( this, e );
		}
		
		/// <summary>
		/// Fires the 'AfterScroll' event.
		/// </summary>
		/// <param name="e">An AfterDayViewScrollEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnAfterScroll</b> method fires the AfterScroll event. 
		/// Invoking the OnAfterScroll method is preferred to directly 
		/// invoking the event because if 
		/// the event is not handled directly by the control and is 
		/// handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by 
		/// overriding the 
		/// OnAfterScroll method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="AfterScroll"/>
		protected virtual void OnAfterScroll( AfterDayViewScrollEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_72") );

			AfterDayViewScrollEventHandler eDelegate = (AfterDayViewScrollEventHandler)this.Events[EVENT_AFTERSCROLL];

			if( eDelegate != null )
				eDelegate( this, e );
		}

		/// <summary>
		/// Fires the 'InitializeVisibleDay' event.
		/// </summary>
		/// <param name="e">A VisibleDayEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnInitializeVisibleDay</b> method fires the InitializeVisibleDay event. 
		/// Invoking the OnInitializeVisibleDay method is preferred to directly 
		/// invoking the event because if 
		/// the event is not handled directly by the control and is handled 
		/// by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by 
		/// overriding the 
		/// OnInitializeVisibleDay method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="InitializeVisibleDay"/>
		protected virtual void OnInitializeVisibleDay( VisibleDayEventArgs e )
		{
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59"), SR.GetString("LE_ArgumentNullException_72") );
			
			InitializeVisibleDayEventHandler eDelegate = (InitializeVisibleDayEventHandler)this.Events[EVENT_INITIALIZEVISIBLEDAY];

			if( eDelegate != null )
				eDelegate( this, e );
		}

		/// <summary>
		/// Fires the 'BeforeActiveOwnerChanged' event.
		/// </summary>
		/// <param name="e">A BeforeActiveOwnerChangedEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnBeforeActiveOwnerChanged</b> method fires the BeforeActiveOwnerChanged event. 
		/// Invoking the OnBeforeActiveOwnerChanged method is preferred to directly 
		/// invoking the event because if 
		/// the event is not handled directly by the control and is handled by 
		/// an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnBeforeActiveOwnerChanged method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="BeforeActiveOwnerChanged"/>
		protected virtual void OnBeforeActiveOwnerChanged( BeforeActiveOwnerChangedEventArgs e )
		{ 
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59") );

			BeforeActiveOwnerChangedEventHandler eDelegate = (BeforeActiveOwnerChangedEventHandler)this.Events[EVENT_BEFOREACTIVEOWNERCHANGED];

			if( eDelegate != null )
				eDelegate( this, e );
		}
		
		/// <summary>
		/// Fires the 'AfterActiveOwnerChanged' event.
		/// </summary>
		/// <param name="e">An AfterActiveOwnerChangedEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnAfterActiveOwnerChanged</b> method fires the AfterActiveOwnerChanged event. 
		/// Invoking the OnAfterActiveOwnerChanged method is preferred to directly 
		/// invoking the event because if 
		/// the event is not handled directly by the 
		/// control and is handled by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding the 
		/// OnAfterActiveOwnerChanged method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="AfterActiveOwnerChanged"/>
		protected virtual void OnAfterActiveOwnerChanged( AfterActiveOwnerChangedEventArgs e )
		{ 
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59") );

			AfterActiveOwnerChangedEventHandler eDelegate = (AfterActiveOwnerChangedEventHandler)this.Events[EVENT_AFTERACTIVEOWNERCHANGED];

			if( eDelegate != null )
				eDelegate( this, e );
		}

		/// <summary>
		/// Fires the 'AfterPerformAction' event.
		/// </summary>
		/// <param name="e">An AfterDayViewPerformActionEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnAfterPerformAction</b> method fires the AfterPerformAction event. 
		/// Invoking the OnAfterPerformAction method is preferred to directly 
		/// invoking the event because 
		/// if the event is not handled directly by the control and is handled by an 
		/// external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding 
		/// the 
		/// OnAfterPerformAction method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="AfterPerformAction"/>
		protected virtual void OnAfterPerformAction( AfterDayViewPerformActionEventArgs e )
		{ 
			if(e == null)
				throw new System.ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"));

			AfterDayViewPerformActionEventHandler eDelegate = (AfterDayViewPerformActionEventHandler)Events[EVENT_AFTERPERFORMACTION];
			if(eDelegate != null)
				eDelegate(this, e);
		}

		/// <summary>
		/// Fires the 'BeforePerformAction' event.
		/// </summary>
		/// <param name="e">An BeforeDayViewPerformActionEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnBeforePerformAction</b> method fires the BeforePerformAction event. 
		/// Invoking the OnBeforePerformAction method is preferred to directly 
		/// invoking the event because 
		/// if the event is not handled directly by the control and is handled 
		/// by an external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by 
		/// overriding the 
		/// OnBeforePerformAction method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="BeforePerformAction"/>
		protected virtual void OnBeforePerformAction( BeforeDayViewPerformActionEventArgs e )
		{ 
			if(e == null)
				throw new System.ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"));

			BeforeDayViewPerformActionEventHandler eDelegate = (BeforeDayViewPerformActionEventHandler)Events[EVENT_BEFOREPERFORMACTION];
			if(eDelegate != null)
				eDelegate(this, e);
		}

		/// <summary>
		/// Fires the 'AppointmentsDragComplete' event.
		/// </summary>
		/// <param name="e">An AppointmentsDragCompleteEventArgs that contains the event data.</param>
		/// <remarks>
		/// <p class="body">
		/// The <b>OnAppointmentsDragComplete</b> method fires the AppointmentsDragComplete event. 
		/// Invoking the OnAppointmentsDragComplete method is preferred to directly 
		/// invoking the event because 
		/// if the event is not handled directly by the control and is handled by an 
		/// external object, 
		/// that object will not receive the event.
		/// </p>
		/// <p class="body">
		/// Derived classes can control when this event is fired by overriding 
		/// the OnAppointmentsDragComplete method and using it in place of
		/// the component's events. 
		/// </p>
		/// </remarks>
		/// <seealso cref="AppointmentsDragComplete"/>
		protected virtual void OnAppointmentsDragComplete( AppointmentsDragCompleteEventArgs e )
		{ 
			if( null == e )
				throw new System.ArgumentNullException( SR.GetString("LE_ArgumentNullException_59") );

			AppointmentsDragCompleteEventHandler eDelegate = (AppointmentsDragCompleteEventHandler)this.Events[EVENT_APPOINTMENTSDRAGCOMPLETE];

			if( eDelegate != null )
				eDelegate( this, e );
		}

		#endregion // On[Event] Methods
	}
}
