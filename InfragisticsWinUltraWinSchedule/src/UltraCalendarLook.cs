using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;


using Infragistics.Shared;
using Infragistics.Win;

using Infragistics.Win.UltraWinScrollBar;
using System.Configuration;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The component used to provide the look and feel for the UltraCalendarInfo control.
	/// </summary>
	/// <remarks>
	/// <p class="body">The UltraCalendarLook component allows you to customize the appearance of a calendar without having to create a class. The component allows you to set the look and feel of the following objects:
	/// <br><b>ScrollBar</b> Set the look and feel of the scrollbars which are contained in the calendar control.</br>
	/// <br><b>Appearances</b> Right-click the Appearances property in the Property Grid and select Edit to
	/// open the CollectionEditor which you can use to create the specific looks you want. When you create an Appearance add the Tag value to the corresponding Appearance object's Tag property to bind the Appearance to the specific calendar objects.</br>
	/// <br><b>DaysOfWeekLook</b> Create a collection of specific weekday looks.</br>
	/// <br><b>DaysOfMonthLook</b> Create a collection of specific month day looks.</br>
	/// <br><b>DaysOfYearLook</b> Create a collection of specific annual date looks.</br>
	/// <br><b>MonthsOfYearLook</b> Create a collection of specific month looks.</br>
	/// <br><b>WeeksOfYearLook</b> Create a collection of specific weekday date looks.</br></p>
	/// <p class="body">Once you create a UltraCalendarLook component you can set the CalendarLook property of the UltraCalendarInfo control to the UltraCalendarLook component.</p>
	/// <p class="body">For more information about associating a specific look with a date range see the <see cref="UltraCalendarInfo"/> control.</p>
	/// 
	/// </remarks>
	/// <seealso cref="UltraCalendarInfo"/>
	/// <seealso cref="AppearancesCollection"/>
	/// <seealso cref="DaysOfWeekLookCollection"/>
	/// <seealso cref="DaysOfMonthLookCollection"/>
	/// <seealso cref="DaysOfYearLookCollection"/>
	/// <seealso cref="MonthsOfYearLookCollection"/>
	/// <seealso cref="WeeksOfYearLookCollection"/>
	[LocalizedDescription("LD_UltraCalendarLook")]
	[ToolboxBitmap(typeof(UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraCalendarLook.bmp")]
	[DefaultProperty("DayAppearance")]
	[ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Allow)]	
	[Designer("Infragistics.Win.UltraWinSchedule.UltraCalendarLookDesigner, Infragistics.Win.v10.1.Design, Version=10.1.20101.2013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[DefaultEvent("CalendarLookChanged")]
	[LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
	[UltraLicense("UltraCalendarLook")]
	public partial class UltraCalendarLook : System.ComponentModel.Component, IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
	{
		internal const string serializeAppearances = "Appearances";
		internal const string serializeCalendarLookStreamer = "CalendarLookStreamer";
        internal const string serializeTag = "Tag";
		internal const string serializeScrollBarLook = "ScrollBarLook";
		internal const string serializeDaysOfWeekLook = "DaysOfWeekLook";
		internal const string serializeDaysOfMonthLook = "DaysOfMonthLook";
		internal const string serializeDaysOfYearLook = "DaysOfYearLook";
		internal const string serializeMonthsOfYearLook = "MonthsOfYearLook";
		internal const string serializeWeeksOfYearLook = "WeeksOfYearLook";

		private Infragistics.Shared.UltraLicense	license = null;
		private AppearancesCollection	appearances = null;

		private object	tagValue = null;
			
		/// <summary>
		/// The appearance objects for each calendar element.
		/// </summary>
		private AppearanceHolder[]	appearanceHolders = null;
		private CalendarLookEventManager eventManager = null;
		private bool loadingDeserializedProps = false;
		private DaysOfMonthLookCollection	daysOfMonthLook;
		private DaysOfYearLookCollection	daysOfYearLook;
		private DaysOfWeekLookCollection	daysOfWeekLook;
		private MonthsOfYearLookCollection	monthsOfYearLook;
		private WeeksOfYearLookCollection	weeksOfYearLook;
		private System.Collections.Hashtable yearLookHash = null;

		private Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollbarLook;
		private ViewStyle viewStyle;

		private System.ComponentModel.IContainer container;

		private bool saveSettings;
		private UltraCalendarLookApplicationSettings settings;
		private SaveSettingsFormat saveSettingsFormat;
		private Outlook2007ColorSchemeCollection outlook2007ColorSchemeCollection;

		private bool isDisposing = false;
		private bool isDisposed = false;
		private Infragistics.Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;

		#region Properties

		#region Public Properties

		#region Appearances

		/// <summary>
		/// Returns or sets the appearances collection.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraCalendarLook_P_Appearances")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearancesCollection Appearances
		{
			get
			{
				if ( null == this.appearances )
				{
					this.appearances = new AppearancesCollection( null );
					((Infragistics.Shared.SubObjectBase)this.appearances).SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
					
				return this.appearances;
			}
		}

		/// <summary>
		/// Indicates whether the collection should be persisted.
		/// </summary>
		/// <returns>True if non-empty.</returns>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeAppearances()
		{
			return (null != this.appearances && this.appearances.Count > 0 );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAppearances()
		{
			if ( null != this.appearances )
			{
				((Infragistics.Shared.SubObjectBase)appearances).SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearances = null;
				this.FireCalendarLookChangedHelper(null, PropertyIds.Appearances);
			}
		}

		#endregion // Appearances

		#region ActiveDayAppearance

		/// <summary>
		/// Returns or sets the appearance of the day that has the focus.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use ActiveDayAppearance/HasActiveDayAppearance/ResetActiveDayAppearance to set appearance for the day that has the current focus.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_ActiveDayAppearance") ]
		[ LocalizedCategory("LC_Appearance") ]
		public AppearanceBase ActiveDayAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.ActiveDay );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.ActiveDay, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance assigned to the day that had the focus use <see cref="ActiveDayAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasActiveDayAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.ActiveDay );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeActiveDayAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.ActiveDay );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetActiveDayAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.ActiveDay );
		}

		#endregion // ActiveDayAppearance

		#region AllDayEventAppearance

		/// <summary>
		/// Returns or sets the appearance of an all-day appointment.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use AllDayEventAppearance/HasAllDayEventAppearance/ResetAllDayEventAppearance to specify the appearance of appointments having AllDayEvent property set to true.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_AllDayEventAppearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase AllDayEventAppearance
		{
			get
			{
				return this.GetAppearance( CalendarLookAppearanceIndex.AllDayEvent );
			}

			set
			{
				this.SetAppearance( CalendarLookAppearanceIndex.AllDayEvent, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance for appointments having AllDayEvent property set use <see cref="AllDayEventAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasAllDayEventAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.AllDayEvent );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeAllDayEventAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.AllDayEvent );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAllDayEventAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.AllDayEvent );
		}

		#endregion // AllDayEventAppearance

		#region AlternateMonthAppearance

		/// <summary>
		/// Returns or sets the appearance of the date area for the days of an alternate month.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use AlternateMonthAppearance/HasAlternateMonthAppearance/ResetAlternateMonthAppearance to specify the appearance of the date areas for the days of alternate month.</p>
		/// <p class="body">By alternate month we mean every odd month that appears in the calendar - e.g. February, April, June etc.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_AlternateMonthAppearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase AlternateMonthAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.AlternateMonth );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.AlternateMonth, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of the date areas for alternate months use <see cref="AlternateMonthAppearance"/>.</p>
		/// <p class="body">By alternate month we mean every odd month that appears in the calendar - e.g. February, April, June etc.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasAlternateMonthAppearance
		{
			get
			{
				return HasAppearance( CalendarLookAppearanceIndex.AlternateMonth );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeAlternateMonthAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.AlternateMonth );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAlternateMonthAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.AlternateMonth );
		}

		#endregion // AlternateMonthAppearance

		#region AlternateMonthDayAppearance

		/// <summary>
		/// Returns or sets the appearance of the days in the alternate month.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use AlternateMonthDayAppearance/HasAlternateMonthDayAppearance/ResetAlternateMonthDayAppearance to specify the appearance of the date areas for the days of alternate month.</p>
		/// <p class="body">By alternate month we mean every odd month that appears in the calendar - e.g. February, April, June etc.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_AlternateMonthDayAppearance") ]
		public AppearanceBase AlternateMonthDayAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.AlternateMonthDay );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.AlternateMonthDay, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of the date area assigned to the days in the alternate month use <see cref="AlternateMonthDayAppearance"/>.</p>
		/// <p class="body">By alternate month we mean every odd month that appears in the calendar - e.g. February, April, June etc.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasAlternateMonthDayAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.AlternateMonthDay );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeAlternateMonthDayAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.AlternateMonthDay );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAlternateMonthDayAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.AlternateMonthDay );
		}

		#endregion // AlternateMonthDayAppearance

		#region AlternateMonthHeaderAppearance

		/// <summary>
		/// Returns or sets the appearance of the header (name of the month) for the alternate months.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use AlternateMonthHeaderAppearance/HasAlternateMonthHeaderAppearance/ResetAlternateMonthHeaderAppearance to specify the appearance of the headers of the alternate months.</p>
		/// <p class="body">By alternate month we mean every odd month that appears in the calendar - e.g. February, April, June etc.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_AlternateMonthHeaderAppearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase AlternateMonthHeaderAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of the header of alternate months use <see cref="AlternateMonthHeaderAppearance"/>.</p>
		/// <p class="body">By alternate month we mean every odd month that appears in the calendar - e.g. February, April, June etc.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasAlternateMonthHeaderAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeAlternateMonthHeaderAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAlternateMonthHeaderAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.AlternateMonthHeader );
		}

		#endregion // AlternateMonthHeaderAppearance

		#region AppointmentAppearance

		/// <summary>
		/// Returns or sets the appearance of appointments.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use AppointmentAppearance/HasAppointmentAppearance/ResetAppointmentAppearance to specify the appearance for all the appointments.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_AppointmentAppearance") ]
		public AppearanceBase AppointmentAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.Appointment );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.Appointment, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of the appointments use <see cref="AppointmentAppearance"/>.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public bool HasAppointmentAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.Appointment );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeAppointmentAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.Appointment );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAppointmentAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.Appointment );
		}

		#endregion // AppointmentAppearance
		
		#region DayAppearance

		/// <summary>
		/// Returns or sets the appearance of the date areas that represent the calendar days.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use DayAppearance/HasDayAppearance/ResetDayAppearance to specify the overall appearance of the days in the calendar (appearance of date areas).</p>
		/// </remarks>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_DayAppearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase DayAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.Day );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.Day, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of the date time area that represents the calendar day use <see cref="DayAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasDayAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.Day );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeDayAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.Day );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetDayAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.Day );
		}

		#endregion // DayAppearance

		#region DayHeaderAppearance

		/// <summary>
		/// Returns or sets the appearance of day headers. 
		/// </summary>
		/// <remarks>
		/// <p class="body">Use DayHeaderAppearance/HasDayHeaderAppearance/ResetDayHeaderAppearance to specify the appearance of the headers of the day areas. Day headers are represented by the day of month string.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_DayHeaderAppearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase DayHeaderAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.DayHeader );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.DayHeader, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of day headers use <see cref="DayHeaderAppearance"/>. Day headers are represented by the day of month string.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasDayHeaderAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.DayHeader );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeDayHeaderAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.DayHeader );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetDayHeaderAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.DayHeader );
		}

		#endregion // DayHeaderAppearance

		#region AlternateMonthDayHeaderAppearance

		/// <summary>
		/// Returns or sets the appearance of the headers belonging to the days of the alternate month.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use AlternateMonthDayHeaderAppearance/HasAlternateMonthDayHeaderAppearance/ResetAlternateMonthDayHeaderAppearance to specify the appearance of the headers for the date areas of the days in the alternate month.</p>
		/// <p class="body">By alternate month we mean every odd month that appears in the calendar - e.g. February, April, June etc.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_AlternateMonthDayHeaderAppearance") ]
		[ LocalizedCategory("LC_Appearance") ]
		public AppearanceBase AlternateMonthDayHeaderAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of headers assigned to the days of alternate month use <see cref="AlternateMonthDayHeaderAppearance"/>.</p>
		/// <p class="body">By alternate month we mean every odd month that appears in the calendar - e.g. February, April, June etc.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasAlternateMonthDayHeaderAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeAlternateMonthDayHeaderAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAlternateMonthDayHeaderAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.AlternateMonthDayHeader );
		}

		#endregion // AlternateMonthDayHeaderAppearance

		#region DayHeaderHotTrackingAppearance

		/// <summary>
		/// Returns or sets the appearance of day headers (day of month string) when the mouse is hovering over them.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use DayHeaderHotTrackingAppearance/HasDayHeaderHotTrackingAppearance/ResetDayHeaderHotTrackingAppearance to specify the appearance for the day headers when the mouse is hovering over them.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_DayHeaderHotTrackingAppearance") ]
		[ LocalizedCategory("LC_Appearance") ]
		public AppearanceBase DayHeaderHotTrackingAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of day headers (day of month string) when the mouse is hovering over them use <see cref="DayHeaderHotTrackingAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasDayHeaderHotTrackingAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeDayHeaderHotTrackingAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetDayHeaderHotTrackingAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.DayHeaderHotTracking );
		}

		#endregion // DayHeaderHotTrackingAppearance

		#region WeekHeaderHotTrackingAppearance

		/// <summary>
		/// Returns or sets the appearance of week headers when the mouse is hovering over them.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use WeekHeaderHotTrackingAppearance/HasWeekHeaderHotTrackingAppearance/ResetWeekHeaderHotTrackingAppearance to specify the appearance for week headers when the mouse is hovering over them.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_WeekHeaderHotTrackingAppearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase WeekHeaderHotTrackingAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of week headers when the mouse is hovering over them use <see cref="WeekHeaderHotTrackingAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasWeekHeaderHotTrackingAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeWeekHeaderHotTrackingAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetWeekHeaderHotTrackingAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.WeekHeaderHotTracking );
		}

		#endregion // WeekHeaderHotTrackingAppearance

		#region DayOfWeekHeaderAppearance

		/// <summary>
		/// Returns or sets the appearance of day of week headers.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use DayOfWeekHeaderAppearance/HasDayOfWeekHeaderAppearance/ResetDayOfWeekHeaderAppearance to specify the appearance of day of week headers. Day of week headers are the headers on top of the columns displaying names of the weekdays - Monday, Tuesday etc. or first letter of the weekday or weekday name abbreviation.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_DayOfWeekHeaderAppearance") ]
		public AppearanceBase DayOfWeekHeaderAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of the day of week headers use <see cref="DayOfWeekHeaderAppearance"/>. Day of week headers are the headers on top of the columns displaying names of the weekdays - Monday, Tuesday etc. or first letter of the weekday or weekday name abbreviation.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasDayOfWeekHeaderAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeDayOfWeekHeaderAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetDayOfWeekHeaderAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.DayOfWeekHeader );
		}

		#endregion // DayOfWeekHeaderAppearance

		#region DayWithActivityAppearance

		/// <summary>
		/// Returns or sets the appearance of days that have an associated activity.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use DayWithActivityAppearance/HasDayWithActivityAppearance/ResetDayWithActivityAppearance to specify the appearance of the days that have an activity associated with them.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_DayWithActivityAppearance") ]
		public AppearanceBase DayWithActivityAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.DayWithActivity );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.DayWithActivity, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of the days with activities use <see cref="DayWithActivityAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasDayWithActivityAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.DayWithActivity );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeDayWithActivityAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.DayWithActivity );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetDayWithActivityAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.DayWithActivity );
		}

		#endregion // DayWithActivityAppearance

		#region HolidayAppearance

		/// <summary>
		/// Returns or sets the appearance of holidays.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use HolidayAppearance/HasHolidayAppearance/ResetHolidayAppearance to specify the appearance of all the holidays on the calendar.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_HolidayAppearance") ]
		public AppearanceBase HolidayAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.Holiday );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.Holiday, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of holidays use <see cref="HolidayAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasHolidayAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.Holiday );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeHolidayAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.Holiday );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetHolidayAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.Holiday );
		}

		#endregion // HolidayAppearance

		#region MonthAppearance

		/// <summary>
		/// Returns or sets the appearance for date areas of the month. 
		/// </summary>
		/// <remarks>
		/// <p class="body">Use MonthAppearance/HasMonthAppearance/ResetMonthAppearance to specify the appearance of the date areas representing the calendar month.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_MonthAppearance") ]
		public AppearanceBase MonthAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.Month );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.Month, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of the date: areas representing the calendar month use <see cref="MonthAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasMonthAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.Month );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeMonthAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.Month );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetMonthAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.Month );
		}

		#endregion // MonthAppearance

		#region MonthHeaderAppearance

		/// <summary>
		/// Returns or sets the appearance for month headers.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use MonthHeaderAppearance/HasMonthHeaderAppearance/ResetMonthHeaderAppearance to specify the appearance of headers of the month - month names.</p>
		/// </remarks>
		[ LocalizedDescription("LD_UltraCalendarLook_P_MonthHeaderAppearance") ]
		[ LocalizedCategory("LC_Appearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase MonthHeaderAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.MonthHeader );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.MonthHeader, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of month headers use <see cref="MonthHeaderAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasMonthHeaderAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.MonthHeader );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeMonthHeaderAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.MonthHeader );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetMonthHeaderAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.MonthHeader );
		}

		#endregion // MonthHeaderAppearance

		#region NoteAppearance

		/// <summary>
		/// Returns or sets the appearance for notes placed on the calendar.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use NoteAppearance/HasNoteAppearance/ResetNoteAppearance to specify the appearance of the notes set on the calendar control.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_NoteAppearance") ]
		[ LocalizedCategory("LC_Appearance") ]
		public AppearanceBase NoteAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.Note );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.Note, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance for notes placed on the calendar use <see cref="NoteAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasNoteAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.Note );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeNoteAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.Note );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetNoteAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.Note );
		}

		#endregion // NoteAppearance

		#region SelectedAppointmentAppearance

		/// <summary>
		/// Returns or sets the appearance of the selected appointments.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use SelectedAppointmentAppearance/HasSelectedAppointmentAppearance/ResetSelectedAppointmentAppearance to specify the appearance of the selected appointment.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_SelectedAppointmentAppearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase SelectedAppointmentAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.SelectedAppointment );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.SelectedAppointment, value );
			}
		}

		#region HasXXXAppearance

		/// <summary>
		/// Indicates whether the property is set.
		/// </summary>
		/// <remarks>
		/// <p class="body">To set the appearance of the selected appointments use <see cref="SelectedAppointmentAppearance"/>.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasSelectedAppointmentAppearance
		{
			get
			{
				return this.HasAppearance( CalendarLookAppearanceIndex.SelectedAppointment );
			}
		}

		#endregion // HasXXXAppearance

		/// <summary>
		/// Indicates whether the appearance should be persisted.
		/// </summary>
		/// <returns>True if the appearance should be serialized.</returns>
		protected bool ShouldSerializeSelectedAppointmentAppearance()
		{
			// this method is used internally by CodeDom to generate the code for persisting the property
			// or otherwise. it needs to stay here.
			//
			return this.ShouldSerializeAppearance( CalendarLookAppearanceIndex.SelectedAppointment );
		}

		/// <summary>
		/// Allows the user to reset the appearance property for the object.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetSelectedAppointmentAppearance()
		{
			this.ResetAppearance( CalendarLookAppearanceIndex.SelectedAppointment );
		}

		#endregion // SelectedAppointmentAppearance

		#region SelectedDayAppearance

		/// <summary>
		/// Returns or sets the appearance of the selected days.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use SelectedDayAppearance/HasSelectedDayAppearance/ResetSelectedDayAppearance to specify the appearance for the days selected on the calendar control.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraCalendarLook_P_SelectedDayAppearance") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase SelectedDayAppearance
		{
			get
			{
				return GetAppearance( CalendarLookAppearanceIndex.SelectedDay );
			}

			set
			{
				SetAppearance( CalendarLookAppearanceIndex.SelectedDay, value );
			}
		}
		#endregion // SelectedDayAppearance
		#endregion // Public Properties
		#endregion // Properties
    }
}
