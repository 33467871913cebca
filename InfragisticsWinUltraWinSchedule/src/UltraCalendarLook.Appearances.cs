#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using Infragistics.Shared;
using System.Runtime.Remoting.Messaging;

using Infragistics.Win.UltraWinScrollBar;

#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Component representing appearance sets for the schedule control.
	/// </summary>
    public partial class UltraCalendarLook : Component, IUltraLicensedComponent, IPersistComponentSettings
	{	
		#region SelectedDayAppearance

		/// <summary>
		/// Indicates whether there is a SelectedDayAppearance instance
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasSelectedDayAppearance
		{
			get
			{
				return HasAppearance(CalendarLookAppearanceIndex.SelectedDay);
			}
		}

		/// <summary>
		/// Indicates whether the SelectedDayAppearance should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeSelectedDayAppearance()
		{
			return ShouldSerializeAppearance(CalendarLookAppearanceIndex.SelectedDay);
		}

		/// <summary>
		/// Resets the SelectedDayAppearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedDayAppearance()
		{
			ResetAppearance(CalendarLookAppearanceIndex.SelectedDay);
		}

		#endregion SelectedDayAppearance

		#region SelectedHolidayAppearance

		/// <summary>
		/// Gets/sets the appearance provider for SelectedHoliday.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_P_SelectedHolidayAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase SelectedHolidayAppearance
		{
			get
			{
				return this.GetAppearance(CalendarLookAppearanceIndex.SelectedHoliday);
			}
			set
			{
				this.SetAppearance(CalendarLookAppearanceIndex.SelectedHoliday, value);
			}
		}

		/// <summary>
		/// Indicates whether there is a SelectedHolidayAppearance instance
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasSelectedHolidayAppearance
		{
			get
			{
				return this.HasAppearance(CalendarLookAppearanceIndex.SelectedHoliday);
			}
		}

		/// <summary>
		/// Indicates whether the SelectedHolidayAppearance should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeSelectedHolidayAppearance()
		{
			return this.ShouldSerializeAppearance(CalendarLookAppearanceIndex.SelectedHoliday);
		}

		/// <summary>
		/// Resets the SelectedHolidayAppearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedHolidayAppearance()
		{
			this.ResetAppearance(CalendarLookAppearanceIndex.SelectedHoliday);
		}

		#endregion SelectedHolidayAppearance

		#region SelectedNoteAppearance

		/// <summary>
		/// Gets/sets the appearance provider for SelectedNote.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_P_SelectedNoteAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase SelectedNoteAppearance
		{
			get
			{
				return this.GetAppearance(CalendarLookAppearanceIndex.SelectedNote);
			}
			set
			{
				this.SetAppearance(CalendarLookAppearanceIndex.SelectedNote, value);
			}
		}

		/// <summary>
		/// Indicates whether there is a SelectedNoteAppearance instance
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasSelectedNoteAppearance
		{
			get
			{
				return this.HasAppearance(CalendarLookAppearanceIndex.SelectedNote);
			}
		}

		/// <summary>
		/// Indicates whether the SelectedNoteAppearance should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeSelectedNoteAppearance()
		{
			return this.ShouldSerializeAppearance(CalendarLookAppearanceIndex.SelectedNote);
		}

		/// <summary>
		/// Resets the SelectedNoteAppearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedNoteAppearance()
		{
			this.ResetAppearance(CalendarLookAppearanceIndex.SelectedNote);
		}

		#endregion SelectedNoteAppearance

		#region TodayAppearance

		/// <summary>
		/// Gets/sets the appearance provider for Today.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_P_TodayAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase TodayAppearance
		{
			get
			{
				return this.GetAppearance(CalendarLookAppearanceIndex.Today);
			}
			set
			{
				this.SetAppearance(CalendarLookAppearanceIndex.Today, value);
			}
		}

		/// <summary>
		/// Indicates whether there is a TodayAppearance instance
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasTodayAppearance
		{
			get
			{
				return this.HasAppearance(CalendarLookAppearanceIndex.Today);
			}
		}

		/// <summary>
		/// Indicates whether the TodayAppearance should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeTodayAppearance()
		{
			return this.ShouldSerializeAppearance(CalendarLookAppearanceIndex.Today);
		}

		/// <summary>
		/// Resets the TodayAppearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTodayAppearance()
		{
			this.ResetAppearance(CalendarLookAppearanceIndex.Today);
		}

		#endregion TodayAppearance

		#region TrailingDayAppearance

		/// <summary>
		/// Gets/sets the appearance provider for TrailingDay.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_P_TrailingDayAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase TrailingDayAppearance
		{
			get
			{
				return this.GetAppearance(CalendarLookAppearanceIndex.TrailingDay);
			}
			set
			{
				this.SetAppearance(CalendarLookAppearanceIndex.TrailingDay, value);
			}
		}

		/// <summary>
		/// Indicates whether there is a TrailingDayAppearance instance
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasTrailingDayAppearance
		{
			get
			{
				return this.HasAppearance(CalendarLookAppearanceIndex.TrailingDay);
			}
		}

		/// <summary>
		/// Indicates whether the TrailingDayAppearance should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeTrailingDayAppearance()
		{
			return this.ShouldSerializeAppearance(CalendarLookAppearanceIndex.TrailingDay);
		}

		/// <summary>
		/// Resets the TrailingDayAppearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTrailingDayAppearance()
		{
			this.ResetAppearance(CalendarLookAppearanceIndex.TrailingDay);
		}

		#endregion TrailingDayAppearance

		#region Tag
		/// <summary>
		/// Gets/sets a tag used for custom data.
		/// </summary>
		[TypeConverter(typeof(StringConverter))]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraCalendarLook_P_Tag")]
		public object Tag
		{
			get
			{
				return tagValue;
			}
			set
			{
				if (value != tagValue)
				{
					tagValue = value;
					FireCalendarLookChangedHelper(null, PropertyIds.Tag);
				}
			}
		}

		/// <summary>
		/// Indicates whether the Tag property should be persisted.
		/// This is also used by the designer.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeTag()
		{
			return Infragistics.Shared.Serialization.Utils.IsSafelySerializable(Tag);
		}

		/// <summary>
		/// Resets the Tag to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTag()
		{
			Tag = null;
		}
		#endregion Tag

		#region WeekAppearance

		/// <summary>
		/// Gets/sets the appearance provider for Week.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_P_WeekAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase WeekAppearance
		{
			get
			{
				return this.GetAppearance(CalendarLookAppearanceIndex.Week);
			}
			set
			{
				this.SetAppearance(CalendarLookAppearanceIndex.Week, value);
			}
		}

		/// <summary>
		/// Indicates whether there is a WeekAppearance instance
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasWeekAppearance
		{
			get
			{
				return this.HasAppearance(CalendarLookAppearanceIndex.Week);
			}
		}

		/// <summary>
		/// Indicates whether the WeekAppearance should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeWeekAppearance()
		{
			return this.ShouldSerializeAppearance(CalendarLookAppearanceIndex.Week);
		}

		/// <summary>
		/// Resets the WeekAppearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWeekAppearance()
		{
			this.ResetAppearance(CalendarLookAppearanceIndex.Week);
		}

		#endregion WeekAppearance

		#region WeekHeaderAppearance

		/// <summary>
		/// Gets/sets the appearance provider for WeekHeader.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_P_WeekHeaderAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase WeekHeaderAppearance
		{
			get
			{
				return this.GetAppearance(CalendarLookAppearanceIndex.WeekHeader);
			}
			set
			{
				this.SetAppearance(CalendarLookAppearanceIndex.WeekHeader, value);
			}
		}

		/// <summary>
		/// Indicates whether there is a WeekHeaderAppearance instance
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasWeekHeaderAppearance
		{
			get
			{
				return this.HasAppearance(CalendarLookAppearanceIndex.WeekHeader);
			}
		}

		/// <summary>
		/// Indicates whether the WeekHeaderAppearance should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeWeekHeaderAppearance()
		{
			return this.ShouldSerializeAppearance(CalendarLookAppearanceIndex.WeekHeader);
		}

		/// <summary>
		/// Resets the WeekHeaderAppearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWeekHeaderAppearance()
		{
			this.ResetAppearance(CalendarLookAppearanceIndex.WeekHeader);
		}

		#endregion WeekHeaderAppearance

		#region Events

		/// <summary>
		/// Object which cacthes events for the schedule look.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CalendarLookEventManager EventManager
		{
			get
			{
				if (eventManager == null)
					eventManager = new CalendarLookEventManager(this);

				return eventManager;
			}
		}
		#endregion Events

		#region DaysOfWeekLook

		/// <summary>
		/// Returns the collection of looks for the days of the week.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraCalendarLook_P_DaysOfWeekLook")]
		[LocalizedCategory("LC_Data")]
		public DaysOfWeekLookCollection DaysOfWeekLook
		{
			get
			{
				if (this.daysOfWeekLook == null)
				{
					this.daysOfWeekLook = new DaysOfWeekLookCollection(this);
					this.daysOfWeekLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.daysOfWeekLook;
			}
		}

		/// <summary>
		/// Determines whether or not the property should be serialized
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDaysOfWeekLook()
		{
			return this.daysOfWeekLook != null && this.daysOfWeekLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the DaysOfWeekLook object
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDaysOfWeekLook()
		{
			if (this.daysOfWeekLook != null)
			{
				this.daysOfWeekLook.ResetExistingItems();
				this.FireCalendarLookChangedHelper(null, PropertyIds.DaysOfWeekLook);
			}
		}
		#endregion DaysOfWeekLook

		#region DaysOfMonthLook

		/// <summary>
		/// Returns the collection of looks for the days of the month.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraCalendarLook_P_DaysOfMonthLook")]
		[LocalizedCategory("LC_Data")]
		public DaysOfMonthLookCollection DaysOfMonthLook
		{
			get
			{
				if (this.daysOfMonthLook == null)
				{
					this.daysOfMonthLook = new DaysOfMonthLookCollection(this);
					this.daysOfMonthLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.daysOfMonthLook;
			}
		}

		/// <summary>
		/// Determines whether or not the property should be serialized
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDaysOfMonthLook()
		{
			return this.daysOfMonthLook != null && this.daysOfMonthLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the DaysOfMonthLook object
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDaysOfMonthLook()
		{
			if (this.daysOfMonthLook != null)
			{
				this.daysOfMonthLook.ResetExistingItems();
				this.FireCalendarLookChangedHelper(null, PropertyIds.DaysOfMonthLook);
			}
		}
		#endregion DaysOfMonthLook

		#region DaysOfYearLook

		/// <summary>
		/// Returns the collection of looks for the days of the year.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraCalendarLook_P_DaysOfYearLook")]
		[LocalizedCategory("LC_Data")]
		public DaysOfYearLookCollection DaysOfYearLook
		{
			get
			{
				if (this.daysOfYearLook == null)
				{
					this.daysOfYearLook = new DaysOfYearLookCollection(this);
					this.daysOfYearLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.daysOfYearLook;
			}
		}

		/// <summary>
		/// Determines whether or not the property should be serialized
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDaysOfYearLook()
		{
			return this.daysOfYearLook != null && this.daysOfYearLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the DaysOfYearLook object
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDaysOfYearLook()
		{
			if (this.daysOfYearLook != null)
			{
				this.daysOfYearLook.ResetExistingItems();
				this.FireCalendarLookChangedHelper(null, PropertyIds.DaysOfYearLook);
			}
		}
		#endregion DaysOfYearLook

		#region WeeksOfYearLook

		/// <summary>
		/// Returns the collection of looks for the weeks of the year.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraCalendarLook_P_WeeksOfYearLook")]
		[LocalizedCategory("LC_Data")]
		public WeeksOfYearLookCollection WeeksOfYearLook
		{
			get
			{
				if (this.weeksOfYearLook == null)
				{
					this.weeksOfYearLook = new WeeksOfYearLookCollection(this);
					this.weeksOfYearLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.weeksOfYearLook;
			}
		}

		/// <summary>
		/// Determines whether or not the property should be serialized
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeWeeksOfYearLook()
		{
			return this.weeksOfYearLook != null && this.weeksOfYearLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the WeeksOfYearLook object
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWeeksOfYearLook()
		{
			if (this.weeksOfYearLook != null)
			{
				this.weeksOfYearLook.ResetExistingItems();
				this.FireCalendarLookChangedHelper(null, PropertyIds.WeeksOfYearLook);
			}
		}
		#endregion WeeksOfYearLook

		#region MonthsOfYearLook

		/// <summary>
		/// Returns the collection of looks for the months of the year.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_UltraCalendarLook_P_MonthsOfYearLook")]
		[LocalizedCategory("LC_Data")]
		public MonthsOfYearLookCollection MonthsOfYearLook
		{
			get
			{
				if (this.monthsOfYearLook == null)
				{
					this.monthsOfYearLook = new MonthsOfYearLookCollection(this);
					this.monthsOfYearLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.monthsOfYearLook;
			}
		}

		/// <summary>
		/// Determines whether or not the property should be serialized
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMonthsOfYearLook()
		{
			return this.monthsOfYearLook != null && this.monthsOfYearLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the MonthsOfYearLook object
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMonthsOfYearLook()
		{
			if (this.monthsOfYearLook != null)
			{
				this.monthsOfYearLook.ResetExistingItems();
				this.FireCalendarLookChangedHelper(null, PropertyIds.MonthsOfYearLook);
			}
		}
		#endregion MonthsOfYearLook

		#region CalendarLookStreamer

		/// <summary>
		/// Objecty which helps with the serialization of the UltraCalendarLook.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public CalendarLookStreamer CalendarLookStreamer
		{
			get
			{
				CalendarLookStreamer streamer = new CalendarLookStreamer(this);
				return streamer;
			}
			set 
			{
				this.ResetYears();
				this.YearLookHash.Clear();

				if (value == null || value.DeserializedYearLooks == null)
					return;

				for (int i = 0; i <= value.DeserializedYearLooks.GetUpperBound(0); i++)				
				{
					this.yearLookHash.Add(value.DeserializedYearLooks[i].Year.ToString(), value.DeserializedYearLooks[i]);
					value.DeserializedYearLooks[i].InitCalendarLook(this);
					value.DeserializedYearLooks[i].SubObjectPropChanged += this.SubObjectPropChangeHandler;					
				}
			}
		}

		/// <summary>
		/// Indicates whether the CalendarLookStreamer should be serialized
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeCalendarLookStreamer()
		{
			// initialize
			//
			YearLook year = null;

			foreach (DictionaryEntry entry in this.YearLookHash)
			{
				year = entry.Value as YearLook;
				if (year != null && year.ShouldSerialize())
					return true;
			}
			return false;
		}

		/// <summary>
		/// Resets the CalendarLookStreamer. The 'YearLook' entries will be deleted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetYears()
		{
			if (this.yearLookHash == null)
				return;

			// initialize
			//
			YearLook year = null;

			foreach (DictionaryEntry entry in this.yearLookHash)
			{
				year = entry.Value as YearLook;
				if (year != null)
				{
                    year.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

					year.Reset();
				}
			}

			this.yearLookHash = null;
			this.FireCalendarLookChangedHelper(null, PropertyIds.YearLook);
		}
		#endregion CalendarLookStreamer

		#region MonthDayAppearance

		/// <summary>
		/// Gets/sets the appearance provider for MonthDay.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_P_MonthDayAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase MonthDayAppearance
		{
			get
			{
				return this.GetAppearance(CalendarLookAppearanceIndex.MonthDay);
			}
			set
			{
				this.SetAppearance(CalendarLookAppearanceIndex.MonthDay, value);
			}
		}

		/// <summary>
		/// Indicates whether there is a MonthDayAppearance instance
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasMonthDayAppearance
		{
			get
			{
				return HasAppearance(CalendarLookAppearanceIndex.MonthDay);
			}
		}

		/// <summary>
		/// Indicates whether the MonthDayAppearance should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeMonthDayAppearance()
		{
			return ShouldSerializeAppearance(CalendarLookAppearanceIndex.MonthDay);
		}

		/// <summary>
		/// Resets the MonthDayAppearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMonthDayAppearance()
		{
			ResetAppearance(CalendarLookAppearanceIndex.MonthDay);
		}
		#endregion MonthDayAppearance
		
		#region ScrollbarLook

		/// <summary>
		/// Specifies the ScrollBarLook to be used for drawing the scroll bars of
		/// the scroll bar in the embeddable editor. 
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_P_ScrollBarLook")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ScrollBarLook ScrollBarLook
		{
			get
			{
				if (this.scrollbarLook == null || this.scrollbarLook.Disposed)
				{
					this.scrollbarLook = new ScrollBarLook(this.Appearances);
					this.scrollbarLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.scrollbarLook;
			}

			set
			{
				if (this.scrollbarLook == value)
					return;

				if (this.scrollbarLook != null)
				{
					this.scrollbarLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				}

				this.scrollbarLook = value;

				if (this.scrollbarLook != null)
				{
					this.scrollbarLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;

                    this.scrollbarLook.InitializeAppearances(this.Appearances);
                }

				this.FireCalendarLookChangedHelper(null, PropertyIds.ScrollBarLook);
			}
		}


		/// <summary>
		/// Determines whether or not the ScrollBarLook should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeScrollBarLook()
		{
			return this.scrollbarLook != null && this.scrollbarLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets the ScrollbarLook object
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScrollBarLook()
		{
			if (this.scrollbarLook != null)
				this.scrollbarLook.Reset();
		}
		#endregion ScrollbarLook
		
		#region ViewStyle

		/// <summary>
		/// Determines which style of appearance to use
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_P_ViewStyle")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]		
		public ViewStyle ViewStyle
		{
			get
			{
				return this.viewStyle;
			}
			set
			{
				if (value != this.viewStyle)
				{
					this.viewStyle = value;
					this.FireCalendarLookChangedHelper(null, PropertyIds.ViewStyle);
				}
			}
		}

        /// <summary>
        /// Returns true if properties should be serialized.
        /// </summary>
        /// <returns>True if properties should be serialized.</returns>
        protected bool ShouldSerializeViewStyle()
		{
            return this.viewStyle != ViewStyle.Default;
		}

		/// <summary>
		/// Resets the ViewStyle ViewStyle back to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetViewStyle()
		{
            this.ViewStyle = ViewStyle.Default;
		}

        internal ViewStyle GetResolvedViewStyle(UltraScheduleControlBase control)
        {
            UltraScheduleControlRoleBase componentRole = control == null ? null : control.ScheduleControlRole;
            return this.GetResolvedViewStyle(componentRole);
        }

        internal ViewStyle GetResolvedViewStyle(UltraScheduleControlRoleBase componentRole)
        {
            if (componentRole == null)
                return ViewStyle.Standard;
            AppStyling.ResolutionOrderInfo resInfo = componentRole.GetResolutionOrderInfo();
            bool useStyleBefore = resInfo.UseStyleBefore;
            bool useControlInf = resInfo.UseControlInfo;
            bool useStyleAfter = resInfo.UseStyleAfter;
            AppStyling.ViewStyle role = componentRole.ViewStyle;
            ViewStyle defaultRoleViewStyle = ViewStyle.Default;
            switch (role)
            {
                case AppStyling.ViewStyle.Default:
                    defaultRoleViewStyle = ViewStyle.Default;
                    break;
                case AppStyling.ViewStyle.Office2003:
                    defaultRoleViewStyle = ViewStyle.Office2003;
                    break;
                case AppStyling.ViewStyle.VisualStudio2005:
                    defaultRoleViewStyle = ViewStyle.VisualStudio2005;
                    break;
                case AppStyling.ViewStyle.Office2007:
                    defaultRoleViewStyle = ViewStyle.Office2007;
                    break;
                default:
                    defaultRoleViewStyle = ViewStyle.Standard;
                    break;
            }
            ViewStyle component = this.ViewStyle;
            ViewStyle efaultPropertyValue = ViewStyle.Default;
            //
            // Lets decide what to take based on the ResolutionOrder.
            //
            // ResolutionOrder #1: Check if we can use the default from the role.
            //                   This essentialy means that the Role properties take precedence.
            // 
            if (useStyleBefore)
                efaultPropertyValue = defaultRoleViewStyle;

            // ResolutionOrder #2: Check whether we can use the Component's property value.
            //                   This essentially means that the Component properties take precedence.
            // 
            if (efaultPropertyValue == ViewStyle.Default)
            {
                if (useControlInf)
                    efaultPropertyValue = component;
            }

            // ResolutionOrder #3: Check whether we can use the Default propety value for the 
            //                   Role. This essentialy means that the Control properties should
            //                   NOT take precedence.
            // 
            if (efaultPropertyValue == ViewStyle.Default)
            {
                if (useStyleAfter)
                    efaultPropertyValue = defaultRoleViewStyle;
            }

            // ResolutionOrder #4: If after all the above checks, the value has not been resolved,
            //                   use Standard as its value.
            // 
            efaultPropertyValue = efaultPropertyValue == ViewStyle.Default ?
                ViewStyle.Standard : efaultPropertyValue;
            return  efaultPropertyValue;
        }

        #endregion ViewStyle

        #region Today Header Appearance

        /// <summary>
		/// Gets/sets the appearance provider for Today Header.
		/// </summary>
		/// 
		[LocalizedDescription("LD_UltraCalendarLook_P_TodayHeaderAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase TodayHeaderAppearance
		{
			get
			{
				return this.GetAppearance(CalendarLookAppearanceIndex.TodayHeader);
			}
			set
			{
				this.SetAppearance(CalendarLookAppearanceIndex.TodayHeader, value);
			}
		}

		/// <summary>
		/// Indicates whether there is a TodayHeader Appearance instance
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasTodayHeaderAppearance
		{
			get
			{
				return this.HasAppearance(CalendarLookAppearanceIndex.TodayHeader);
			}
		}

		/// <summary>
		/// Indicates whether the TodayHeader Appearance should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeTodayHeaderAppearance()
		{
			return this.ShouldSerializeAppearance(CalendarLookAppearanceIndex.TodayHeader);
		}

		/// <summary>
		/// Resets the TodayHeader Appearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTodayHeaderAppearance()
		{
			this.ResetAppearance(CalendarLookAppearanceIndex.TodayHeader);
		}

		#endregion // TodayHeaderAppearance
		
		#region Owner Header Appearance

		/// <summary>
		/// Gets/sets the appearance provider for Owner Header.
		/// </summary>
		///
		[LocalizedDescription("LD_UltraCalendarLook_P_OwnerHeaderAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase OwnerHeaderAppearance
		{
			get
			{
				return this.GetAppearance(CalendarLookAppearanceIndex.OwnerHeader);
			}
			set
			{
				this.SetAppearance(CalendarLookAppearanceIndex.OwnerHeader, value);
			}
		}

		/// <summary>
		/// Indicates whether there is a OwnerHeader Appearance instance
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasOwnerHeaderAppearance
		{
			get
			{
				return this.HasAppearance(CalendarLookAppearanceIndex.OwnerHeader);
			}
		}

		/// <summary>
		/// Indicates whether the OwnerHeader Appearance should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeOwnerHeaderAppearance()
		{
			return this.ShouldSerializeAppearance(CalendarLookAppearanceIndex.OwnerHeader);
		}

		/// <summary>
		/// Resets the OwnerHeader Appearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerHeaderAppearance()
		{
			this.ResetAppearance(CalendarLookAppearanceIndex.OwnerHeader);
		}

		#endregion // OwnerHeaderAppearance

		#region IPersistComponentSettings Members

		#region SaveSettings
		/// <summary>
		/// Specifies whether to serialize the given properties when saving settings.
		/// </summary>
		[LocalizedDescription("LD_UltraWinSchedule_P_SaveSettings")]
		[DefaultValue(false)]
		[LocalizedCategory("LC_Serialization")]			
		public bool SaveSettings
		{
			get
			{
				return this.saveSettings;
			}
			set
			{
				this.saveSettings = value;
			}
		}
		#endregion SaveSettings

		#region SaveSettingsFormat
		/// <summary>
		/// Specifies weather to serialize to XML or Soap when saving settings.
		/// </summary>
		[LocalizedDescription("LD_UltraWinSchedule_P_SaveSettingsFormat")]
		[DefaultValue(SaveSettingsFormat.Xml)]
		[LocalizedCategory("LC_Serialization")]			
		public SaveSettingsFormat SaveSettingsFormat
		{
			get
			{
				return this.saveSettingsFormat;
			}
			set
			{
				this.saveSettingsFormat = value;
			}
		}
		#endregion SaveSettingsFormat

		#region SaveSettingsInfoCategories
		/// <summary>
		/// Specifies which settings should be saved when saving settings.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarLook_P_SaveSettingsInfoCategories")]
		[DefaultValue(CalendarLookCategories.All)]
		[Editor(typeof(FlagsEnumUITypeEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedCategory("LC_Serialization")]			
		public CalendarLookCategories SaveSettingsInfoCategories
		{
			get
			{
				return this.saveSettingsCatagories;
			}
			set
			{
				this.saveSettingsCatagories = value;
				return;
			}
		}
		#endregion SaveSettingsInfoCategories

		#endregion IPersistComponentSettings Members
	}
}
