using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Component for viewing schedule data in a monthly calendar format.  Displays information from an <see cref="DataSource"/> for each day in a calendar display.
	/// </summary>
	/// <remarks>
	/// <p class="body">During execution the <b>UltraMonthViewMulti</b> displays the month layout specified by the <see cref="MonthLayoutResolved"/> and <see cref="VisibleMonths"/> properties.  If the <see cref="UltraMonthViewMulti"/> is connected to a data source then the appropriate information will be displayed for each appointment that falls on the month.</p>
	/// <p class="body">The exact functionality can be customized through the AutoXXX and AllowXXX properties found such as <see cref="AutoMonthScroll"/> and <see cref="AllowMonthChange"/>. These specify exactly what functionality will be allowed at runtime.</p>
	/// <p class="body">The look can be customized at runtime using the many appearance properties of the component.  Appearance properties can be accessed through the <see cref="MonthViewMultiBaseAppearances"/>, <see cref="MonthAppearances"/>, and <see cref="DayAppearances"/> properties.</p>
	/// </remarks>
	public abstract partial class UltraMonthViewMultiBase : UltraScheduleControlBase, ISelectionManager
	{
		#region BorderStyleDayResolved

		/// <summary>
		/// Returns the resolved border style for the day element. (Read Only)
		/// </summary>
		/// <remarks>
		/// <para class="body">This property returns the value of the <see cref="BorderStyleDay"/> property if it is not Default. If the <see cref="BorderStyleDay"/> is Default then this property returns <b>None</b> unless the application style specifies a border style.</para>
		/// </remarks>
		/// <seealso cref="BorderStyleDay"/>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_UltraMonthViewMultiBase_P_BorderStyleDayResolved")]
		public UIElementBorderStyle BorderStyleDayResolved
		{
			get
			{
				MonthViewMultiBaseBorderStyleCache cache = this.BorderStyleCache;

				if( cache.borderStyleDay == UIElementBorderStyle.Default )
				{
					UltraScheduleControlRoleBase role = this.ScheduleControlRole;					

					ResolutionOrderInfo resInfo = role != null ? role.GetResolutionOrderInfo() : new ResolutionOrderInfo(Infragistics.Win.AppStyling.ResolutionOrder.SkinOverAll);

					Infragistics.Win.AppStyling.UIRole uiRole = role != null ? role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDayBase) : null;

					cache.borderStyleDay = UltraScheduleControlBase.GetResolvedBorderStyleHelper(
						uiRole, 
						resInfo, 
						this.BorderStyleDay, 
						UIElementBorderStyle.None );
				}

				return cache.borderStyleDay;
			}
		}	

		#endregion //BorderStyleDayResolved

		#region BorderStyleMonthHeader

		/// <summary>
		/// Returns or sets the border style of the month header in the calendar display.
		/// </summary>
		/// <remarks>
		/// <p class="body">The property can be set to a <see cref="UIElementBorderStyle"/> that specifies the border that will appear around the month header portion of the calendar display.</p>
		/// <p class="body">A value of <b>Default</b> indicates that the default border style should be used.  The default border style for this control is <b>Solid</b> for the <b>Standard</b> <see cref="ViewStyle"/> and <b>None</b> for <b>Office2007</b> <see cref="ViewStyle"/>.</p>
		/// <p class="body"><b>Note on using Office2007 Teal View Style:</b> The default border style for the UltraCalendarInfo is None. From Jun CTP Build, the Office2007 Teal view style was added as the default style for the en_US culture. Due to this change, if you will not be able to see the borders in the dropped down CalendarInfo control. The Teal View Style for the UltraCalendarInfo control is defined in such a way that it will not display borders until a border style is explicitly set. To see the borders of the default UltraCalendarInfo control, you can either apply a Silver or Blue view style to it or set its BorderStyle property to a value other then None. 
		/// </p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_BorderStyleMonthHeader")]
		public UIElementBorderStyle BorderStyleMonthHeader
		{
			get
			{ 
				return this.borderStyleMonthHeader; 
			}
			set
			{
				if (value!=this.borderStyleMonthHeader)
				{
					if (!Enum.IsDefined(typeof(UIElementBorderStyle),value))
						throw new System.ArgumentException();

					this.borderStyleMonthHeader=value;
					
					// Added caching of fonts and border styles.
					//
					this.BorderStyleCache.borderStyleMonthHeader = UIElementBorderStyle.Default;

					MetricsChanged();
					AdjustSizeIfPossible();

					this.NotifyPropChange(PropertyIds.BorderStyleMonthHeader);
				}
			}
		}

		protected bool ShouldSerializeBorderStyleMonthHeader()
		{
			return this.borderStyleMonthHeader!=UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Resets BorderStyleMonthHeader to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetBorderStyleMonthHeader()
		{
			this.BorderStyleMonthHeader = UIElementBorderStyle.Default;
		}

		#endregion // BorderStyleMonthHeader 

		#region BorderStyleMonthHeaderResolved

        /// <summary>
		/// Returns the resolved border style for the month header. (Read Only)
		/// </summary>
		/// <remarks>
		/// <para class="body">This property returns the value of the <see cref="BorderStyleMonthHeader"/> property if it is not Default. If the <see cref="BorderStyleMonthHeader"/> is Default then the value of this property depends upon whether the control is using a ViewStyle of <b>Standard</b> or <b>Office2007</b>. For the <b>Standard</b> ViewStyle, this property returns <b>Solid</b>. For <b>Office2007</b>, this property returns <b>None</b>.</para>
		/// </remarks>
		/// <seealso cref="BorderStyleMonthHeader"/>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_UltraMonthViewMultiBase_P_BorderStyleMonthHeaderResolved")]
		public UIElementBorderStyle BorderStyleMonthHeaderResolved
		{
			get
			{
				MonthViewMultiBaseBorderStyleCache cache = this.BorderStyleCache;

				// Added caching of fonts and border styles.
				//
				if ( cache.borderStyleMonthHeader == UIElementBorderStyle.Default )
				{
					CalendarLookStyle cls = this.CalendarLook;

					ViewStyle vs = this.ViewStyleResolved;

					UIElementBorderStyle defaultBorderStyle = UIElementBorderStyle.Solid;

					if ( ViewStyle.Standard != vs )
						defaultBorderStyle = UIElementBorderStyle.None;

					UltraScheduleControlRoleBase role = this.ScheduleControlRole;					

					ResolutionOrderInfo resInfo = role != null ? role.GetResolutionOrderInfo() : new ResolutionOrderInfo(Infragistics.Win.AppStyling.ResolutionOrder.SkinOverAll);

					Infragistics.Win.AppStyling.UIRole uiRole = role != null ? role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleMonthHeader) : null;

					cache.borderStyleMonthHeader = UltraScheduleControlBase.GetResolvedBorderStyleHelper(
						uiRole, 
						resInfo, 
						this.BorderStyleMonthHeader, 
						defaultBorderStyle );
				}

				return cache.borderStyleMonthHeader;
			}
		}

		#endregion //BorderStyleMonthHeaderResolved

		#region BorderStyleMonthPopup

		/// <summary>
		/// Returns or sets the border style of the month popup if it is shown
		/// </summary>
		/// <remarks>
		/// <p class="body">Whenever a month is first clicked its popup appearance can be shown above the rest of the control's contents.  The property can be set to a <see cref="UIElementBorderStyle"/> that specifies the border that will appear around the popup.</p>
		/// <p class="body">A value of <b>Default</b> indicates that the default border style (Raised) should be used.</p>
		/// <p class="body">By right clicking in the calendar, the <see cref="CalendarInfo"/> is displayed which contains a <see cref="CalendarDisplay"/> object that inherits from a <b>UltraMonthViewMulti</b>.  If the calendar is displaying a single month (<see cref="VisibleMonths"/> is 1x1) the popup appearance never shows.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_BorderStyleMonthPopup")]
		public UIElementBorderStyle BorderStyleMonthPopup
		{
			get
			{ 
				return this.borderStyleMonthPopup; 
			}
			set
			{
				if (value!=this.borderStyleMonthPopup)
				{
					if (!Enum.IsDefined(typeof(UIElementBorderStyle),value))
						throw new System.ArgumentException();

					this.borderStyleMonthPopup=value;

					// Added caching of fonts and border styles.
					//
					this.BorderStyleCache.borderStyleMonthPopup = UIElementBorderStyle.Default;

					this.NotifyPropChange(PropertyIds.BorderStyleMonthPopup);
				}
			}
		}
		
		protected bool ShouldSerializeBorderStyleMonthPopup()
		{
			return this.borderStyleMonthPopup!=UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Resets BorderStyleMonthPopup to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetBorderStyleMonthPopup()
		{
			this.BorderStyleMonthPopup = UIElementBorderStyle.Default;
		}


		#endregion //BorderStyleMonthPopup

		#region BorderStyleMonthPopupResolved

		/// <summary>
		/// Returns the resolved border style for the month popup. (Read Only)
		/// </summary>
		/// <remarks>
		/// <para class="body">This property returns the value of the <see cref="BorderStyleMonthPopup"/> property if it is not Default. If the <see cref="BorderStyleMonthPopup"/> is Default then this property returns <b>Raised.</b></para>
		/// </remarks>
		/// <seealso cref="BorderStyleMonthPopup"/>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [LocalizedDescription("LD_UltraMonthViewMultiBase_P_BorderStyleMonthPopupResolved")]
		public UIElementBorderStyle BorderStyleMonthPopupResolved
		{
			get
			{
				MonthViewMultiBaseBorderStyleCache cache = this.BorderStyleCache;

				// Added caching of fonts and border styles.
				//
				if ( cache.borderStyleMonthPopup == UIElementBorderStyle.Default )
				{
					UltraMonthViewMultiBaseRole role = this.ComponentRole as UltraMonthViewMultiBaseRole;

					ResolutionOrderInfo resInfo = role != null ? role.GetResolutionOrderInfo() : new ResolutionOrderInfo(Infragistics.Win.AppStyling.ResolutionOrder.SkinOverAll);

					Infragistics.Win.AppStyling.UIRole uiRole = role != null ? role.GetRole(MonthViewMultiBaseApplicationStylingRole.MonthViewMultiMonthPopup) : null;

					cache.borderStyleMonthPopup = UltraScheduleControlBase.GetResolvedBorderStyleHelper(
						uiRole, 
						resInfo, 
						this.BorderStyleMonthPopup, 
						UIElementBorderStyle.Raised );
				}

				return cache.borderStyleMonthPopup;
			}
		}

		#endregion //BorderStyleMonthPopupResolved

		#region DayOfWeekCaptionStyle

		/// <summary>
		/// Returns or sets the style of the week caption in the main calendar display.
		/// </summary>
		/// <remarks>
		/// <p class="body">The property can be set to one of the values of the <see cref="DayOfWeekCaptionStyle"/> enumeration to indicate how the weekday values will appear in the calendar display.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_DayOfWeekCaptionStyle")]
		public DayOfWeekCaptionStyle DayOfWeekCaptionStyle
		{
			get
			{ 
				return this.dayOfWeekCaptionStyle; 
			}
			set
			{
				if (value!=this.dayOfWeekCaptionStyle)
				{
					if (!Enum.IsDefined(typeof(DayOfWeekCaptionStyle),value))
						throw new System.ArgumentException();

					this.dayOfWeekCaptionStyle=value;
					MetricsChanged();
					AdjustSizeIfPossible();
					
					this.NotifyPropChange(PropertyIds.DayOfWeekCaptionStyle);
				}
			}
		}

		/// <summary>
		/// Resets DayOfWeekCaptionStyle to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]		
		public void ResetDayOfWeekCaptionStyle()
		{
			this.DayOfWeekCaptionStyle = DayOfWeekCaptionStyle.FirstLetter;
		}

		protected bool ShouldSerializeDayOfWeekCaptionStyle()
		{
			return this.dayOfWeekCaptionStyle!=DayOfWeekCaptionStyle.FirstLetter;
		}


		#endregion //DayOfWeekCaptionStyle

		#region DayOfWeekDisplayStyle

		/// <summary>
		/// Returns or sets how the DayOfWeek will be displayed in a Month.
		/// </summary>
		/// <remarks>
		/// <p class="body">The property can be set to one of the values of the <see cref="DayOfWeekDisplayStyle"/> enumeration to indicate how DayOfWeek will be represented in a Month.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_DayOfWeekDisplayStyle")]
		public DayOfWeekDisplayStyle DayOfWeekDisplayStyle
		{
			get
			{ 
				return this.dayOfWeekDisplayStyle; 
			}
			set
			{
				if (value!=this.dayOfWeekDisplayStyle)
				{
					if (!Enum.IsDefined(typeof(DayOfWeekDisplayStyle),value))
						throw new System.ArgumentException();

					this.dayOfWeekDisplayStyle=value;

					MetricsChanged();
					AdjustSizeIfPossible();
					
					this.NotifyPropChange(PropertyIds.DayOfWeekDisplayStyle);
				}
			}
		}

		/// <summary>
		/// Resets DayOfWeekDisplayStyle to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDayOfWeekDisplayStyle()
		{
			this.DayOfWeekDisplayStyle = DayOfWeekDisplayStyle.AllMonths;
		}

		protected bool ShouldSerializeDayOfWeekDisplayStyle()
		{
			return this.dayOfWeekDisplayStyle!=DayOfWeekDisplayStyle.AllMonths;
		}


		#endregion //DayOfWeekDisplayStyle

		#region DayDisplayStyle

		/// <summary>
		/// Returns or sets what will be displayed in the day button
		/// </summary>
		/// <remarks>
		/// <p class="body">The property can be set to one of the values of the <see cref="DayDisplayStyle"/> enumeration to indicate how DayOfWeek will be represented in a Month.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_DayDisplayStyle")]
		public DayDisplayStyle DayDisplayStyle
		{
			get
			{ 
				return this.dayDisplayStyle; 
			}
			set
			{
				if (value!=this.dayDisplayStyle)
				{
					if (!Enum.IsDefined(typeof(DayDisplayStyle),value))
						throw new System.ArgumentException();

					this.dayDisplayStyle=value;
					InvalidateCalendarControlUIElement();
					
					this.NotifyPropChange(PropertyIds.DayDisplayStyle);
				}
			}
		}

		/// <summary>
		/// Resets DayDisplayStyle to its default value
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDayDisplayStyle()
		{
			this.DayDisplayStyle = DayDisplayStyle.DayNumber;
		}

		protected bool ShouldSerializeDayDisplayStyle()
		{
			return this.dayDisplayStyle!=DayDisplayStyle.DayNumber;
		}

		#endregion //DayDisplayStyle
		
		#region MonthHeadersVisible


		/// <summary>
		/// Returns or sets whether month headers are visible.  If false then any Scroll buttons are visible.
		/// </summary>
		///  <p class="body">The display of the month captions is controlled through the <see cref="MonthHeaderCaptionStyle"/> property.</p>
		/// <p class="note"><b>Note:</b> if the month headers are not visible scroll buttons cannot be displayed either.  This is because the scroll buttons are displayed on the month headers.  This means that if this property is set to false, changing the <see cref="ScrollButtonsVisibleHelper"/> property has no effect until this property is set to true.</p>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_MonthHeadersVisible")]
		public bool MonthHeadersVisible
		{
			get
			{ 
				return this.monthHeadersVisible; 
			}
			set
			{
				if (value!=this.monthHeadersVisible)
				{
					this.monthHeadersVisible=value;
					MetricsChanged();
					AdjustSizeIfPossible();

					this.NotifyPropChange(PropertyIds.MonthHeaderVisible);
				}
			}
		}

		protected bool ShouldSerializeMonthHeadersVisible()
		{
			return !this.monthHeadersVisible;
		}

		/// <summary>
		/// Resets MonthHeadersVisible to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]		
		public void ResetMonthHeadersVisible()
		{
			this.MonthHeadersVisible = true;
		}

		#endregion //MonthHeadersVisible

		#region PlaceHoldersVisible	

		/// <summary>
		/// Returns or sets whether or not placeholders are visible.
		/// </summary>
		/// <remarks>
		/// <p class="body">The display of placeholders is controlled through the <see cref="MonthLayout"/> property.  Placeholders are the days which are outside the date range of the Month, but are displayed in each month because the month viewed contains a complete a complete week.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_PlaceHoldersVisible")]
		public bool PlaceHoldersVisible
		{
			get
			{ 
				return this.placeHoldersVisible; 
			}
			set
			{
				if (value!=this.placeHoldersVisible)
				{
					this.placeHoldersVisible=value;

					DirtyCalendarElements();
					this.NotifyPropChange(PropertyIds.PlaceHoldersVisible);
				}
			}
		}

		protected bool ShouldSerializePlaceHoldersVisible()
		{
			return this.placeHoldersVisible;
		}

		/// <summary>
		/// Resets PlaceHoldersVisible to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]		
		public void ResetPlaceHoldersVisible()
		{
			this.PlaceHoldersVisible = false;
		}

		#endregion //PlaceHoldersVisible	

		#region ScrollButtonsVisible

		/// <summary>
		/// Returns or sets whether scroll buttons are visible.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property is deprecated; consider using the <see cref="MonthScrollButtonsVisible"/> and <see cref="YearScrollButtonsVisible"/> instead.  </p>
		/// <p class="body">The scroll buttons lets users scroll through the calendar using the buttons that appear next to the <see cref="MonthHeadersVisible"/>.</p> 
		/// <p class="note"><b>Note</b> that the scroll buttons are only visible if the <see cref="MonthHeadersVisible"/> property is true. This means that if the month headers are hidden, so are the buttons even if this property is set to true.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_ScrollButtonsVisible")]
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Obsolete("This property is obsolete and will be removed in a future version of the control; use the 'MonthScrollButtonsVisible' and 'YearScrollButtonsVisible' properties instead.", false )]
		public bool ScrollButtonsVisible
		{
			get
			{ 
				return this.ScrollButtonsVisibleHelper;
			}
			set
			{
				this.ScrollButtonsVisibleHelper = value;
			}
		}

		/// <summary>
		/// Returns or sets whether scroll buttons are visible.
		/// </summary>
		internal bool ScrollButtonsVisibleHelper
		{
			get { return this.scrollButtonsVisible; }
			set
			{
				if (value!=this.scrollButtonsVisible)
				{
					this.scrollButtonsVisible=value;
					DirtyCalendarElements();
					MetricsChanged();
					AdjustSizeIfPossible();

					this.NotifyPropChange(PropertyIds.ScrollButtonsVisible);
				}
			}
		}

		protected bool ShouldSerializeScrollButtonsVisible()
		{
			return !this.scrollButtonsVisible;
		}

		/// <summary>
		/// Resets ScrollButtonsVisibleHelper to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]		
		public void ResetScrollButtonsVisible()
		{
			this.ScrollButtonsVisibleHelper = true;
		}


		#endregion //ScrollButtonsVisible

		#region TrailingDaysVisible

		/// <summary>
		/// Returns or sets whether or not trailing days are visible.
		/// </summary>

		/// <remarks>
		/// <p class="body">The display of trailing days is controlled through the <see cref="MonthLayout"/> property.  Trailing days are the days which are outside the date range of the Month, but are displayed in each month because the month viewed contains a complete a complete week.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_TrailingDaysVisible")]
		public bool TrailingDaysVisible
		{
			get
			{ 
				return this.trailingDaysVisible; 
			}
			set
			{
				if (value!=this.trailingDaysVisible)
				{
					this.trailingDaysVisible=value;
					MetricsChanged();
					VisibleMonths.Reset();
					DirtyCalendarElements();

					this.NotifyPropChange(PropertyIds.TrailingDaysVisible);
				}
			}
		}

		protected bool ShouldSerializeTrailingDaysVisible()
		{
			return !this.trailingDaysVisible;
		}

		/// <summary>
		/// Resets TrailingDaysVisible to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]		
		public void ResetTrailingDaysVisible()
		{
			this.TrailingDaysVisible = true;
		}


		#endregion //TrailingDaysVisible	

		#region WeekNumbersVisible

		/// <summary>
		/// Returns or sets whether or not the WeekNumbers will be visible.
		/// </summary>
		/// <remarks>
		/// <p class="body">The display of the week numbers (calendar week in the year), is controlled through the <see cref="MonthLayout"/> property.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_WeekNumbersVisible")]
		public bool WeekNumbersVisible
		{
			get
			{ 
				return this.weekNumbersVisible; 
			}
			set
			{
				if (value!=this.weekNumbersVisible)
				{
					this.weekNumbersVisible=value;
					MetricsChanged();
					AdjustSizeIfPossible();
					
					this.NotifyPropChange(PropertyIds.WeekNumbersVisible);
				}
			}
		}

		protected bool ShouldSerializeWeekNumbersVisible()
		{
			return this.weekNumbersVisible;
		}

		/// <summary>
		/// Resets WeekNumbersVisible to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]		
		public void ResetWeekNumbersVisible()
		{
			this.WeekNumbersVisible = false;
		}

		#endregion //WeekNumbersVisible

		#region MinimumDaySize

		/// <summary>
		/// Returns or sets the minimum size in pixels restricting the decreasing size of a single day in the calendar.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the <see cref="ResizeMode"/> is Fixed the setting of this property is not used.</p>
		/// <p class="body">If the <see cref="ResizeMode"/> is ResizeToAutoSize then setting this property can restrict how small the size of a day item can grow based upon the Height and Width of the control.  Setting the <see cref="MonthLayout"/> to ShowOneMonth can ensure the MinimumDaySize is always used in combination with the <see cref="MonthResizability"/> settings to ensure that each day will be at least the minimumDaySize.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraMonthViewMultiBase_P_MinimumDaySize")]
		public Size MinimumDaySize
		{
			get { return this.minimumDaySize; }
			set
			{
				if (this.minimumDaySize != value)
				{
					// Since there is log 2 which we have to take if the size is negative. We need to
					// check for negatives and throw an exception. Also we need to check for 0 in
					// MetricsMonthBase deriving classes and return width 0 in case minimum day size 
					// width is specified 0.
					//
					if ( value.Width < 0 || value.Height < 0 )
						throw new ArgumentOutOfRangeException( SR.GetString("LE_ArgumentOutOfRangeException_87") );

					this.minimumDaySize = value;
					MetricsChanged();
					AdjustSizeIfPossible();

					this.NotifyPropChange(PropertyIds.MinimumDaySize);
				}
			}
		}

		protected bool ShouldSerializeMinimumDaySize() { return this.minimumDaySize != this.minimumDaySizeDefault; }

		/// <summary>
		/// Resets <see cref="MinimumDaySize"/> to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetMinimumDaySize()
		{
			this.MinimumDaySize = this.minimumDaySizeDefault;
		}

		#endregion // MinimumDaySize

		#region MonthDimensions

		/// <summary>
		/// Returns or sets the monthDimensions which determines how many months will be shown on the control.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property is ignored if the <see cref="ResizeMode"/> is set to ResizeToAutoSize</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraMonthViewMultiBase_P_MonthDimensions")]
		public Size MonthDimensions
		{
			get { return this.monthDimensions; }
			set
			{
				if (this.monthDimensions != value)
				{   
					if ( value.Width < 1 || value.Height < 1 )
						throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_88"));

					this.monthDimensions = value;

					if ( ResizeMode.ResizeToAutoSize == this.resizeModeValue )
					{
						MetricsChanged();
						AdjustSizeIfPossible();
					}
					else if ( ResizeMode.UseMonthDimensions == this.resizeModeValue )
					{
						MetricsChanged();
						VisibleMonths.Reset();
						DirtyCalendarElements();
					}

					this.NotifyPropChange(PropertyIds.MonthDimensions);
				}
			}
		}

		protected bool ShouldSerializeMonthDimensions() { return this.monthDimensions != this.monthDimensionsDefault; }

		/// <summary>
		/// Resets <see cref="MonthDimensions"/> to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetMonthDimensions() { this.MonthDimensions = this.monthDimensionsDefault; }

		#endregion // MonthDimensions

		#region MonthDimensionsResolved
		/// <summary>
		/// Returns the resolved number of months that will be visible in the calendar regardless of the <see cref="ResizeMode"/> setting.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the <see cref="ResizeMode"/> setting is ResizeToAutoSize then <see cref="MonthDimensions"/> property is ignored and the number of months will be determined by the number of months which can fit within the <see cref="MonthSizeInfo"/>.</p>
		/// <p class="body">Checking the value of this property may be helpful in determining how many months are visible in this situation.</p>
		/// <p class="body">If the <see cref="ResizeMode"/> setting is UseMonthDimensions then this property returns the value of the <see cref="MonthDimensions"/> property.</p>
		/// </remarks>
		/// <seealso cref="MonthResizability"/>
		/// <seealso cref="ResizeMode"/>
		/// <seealso cref="MonthDimensions"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_MonthDimensionsResolved")]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Size MonthDimensionsResolved
		{
			get 
			{
				if ( ResizeMode.UseMonthDimensions == this.CalendarResizeMode )
					return this.monthDimensions;

				int columns = this.MonthSizeInfo.MaxMonthColumns;
				int rows    = this.MonthSizeInfo.MaxMonthRows;

				if ( columns == 0 || rows == 0 )
					return new Size( 0, 0);

				return new Size( columns, rows );
			}
		}
		#endregion // MonthDimensionsResolved

		#region MonthHeaderCaptionStyle

		/// <summary>
		/// Returns or sets the format of the caption that appears in the month header nnear the scroll buttons.
		/// </summary>
		/// <remarks>
		/// <p class="body">Since many schedule defaults assume the first day of the week is using the <see cref="StartDayOfWeek"/> property of <b>Sunday</b>, and this property is used to calculate the default monthheaders.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_MonthHeaderCaptionStyle")]
		public MonthHeaderCaptionStyle MonthHeaderCaptionStyle
		{
			get
			{ 
				return this.monthHeaderCaptionStyle; 
			}
			set
			{
				if (value!=this.monthHeaderCaptionStyle)
				{
					if (!Enum.IsDefined(typeof(MonthHeaderCaptionStyle),value))
						throw new System.ArgumentException();

					this.monthHeaderCaptionStyle=value;
					MetricsChanged();
					AdjustSizeIfPossible();
					
					this.NotifyPropChange(PropertyIds.MonthHeaderCaptionStyle);
				}
			}
		}

		/// <summary>
		/// Resets MonthHeaderCaptionStyle to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]		
		public void ResetMonthHeaderCaptionStyle()
		{
			this.MonthHeaderCaptionStyle = MonthHeaderCaptionStyle.LongDescription;
		}

		protected bool ShouldSerializeMonthHeaderCaptionStyle()
		{
			return this.monthHeaderCaptionStyle!=MonthHeaderCaptionStyle.LongDescription;
		}

		#endregion //MonthHeaderCaptionStyle

		#region MonthHeaderPadding

		/// <summary>
		/// Returns or sets the padding that will be applied to the month header as a whole
		/// </summary>
		/// <remarks>
		/// <p class="body">By default the value  of this property is <i>Size(-1,-1)</i> in this case the values of the <see cref="MonthPadding"/> as applied to the left and right of the month header.  Here is a picture showing the <b>MonthHeaderPadding</b> outlines:</p>
		/// <p class="body"><img src="../images/UltraScheduleControlInfo3.gif"></p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_MonthHeaderPadding")]
		public Size MonthHeaderPadding
		{
			get
			{ 
				return this.monthHeaderPadding; 
			}
			set
			{
				if (value!=this.monthHeaderPadding)
				{ 
					if (value.Width <- 1 || value.Height <- 1)
						throw new ArgumentOutOfRangeException (SR.GetString( "LE_ArgumentOutOfRangeException_89"), value, SR.GetString( "LE_V2_Exception_135"));						

					this.monthHeaderPadding=value;

					MetricsChanged();
					AdjustSizeIfPossible();
					
					this.NotifyPropChange(PropertyIds.MonthHeaderPadding);
				}
			}
		}


		protected bool ShouldSerializeMonthHeaderPadding()
		{
			return this.monthHeaderPadding!=this.monthHeaderPaddingDefault;
		}

		/// <summary>
		/// Resets MonthHeaderPadding to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]	
		public void ResetMonthHeaderPadding()
		{
			this.MonthHeaderPadding= this.monthHeaderPaddingDefault;
		}

		#endregion //MonthHeaderPadding

		#region MonthHeaderPaddingResolved

		/// <summary>
		/// Returns the amount of padding in pixels for the MonthHeader.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the value from the MonthHeader's <see cref="MonthMetrics"/> contained in the <see cref="MonthSizeInfo"/>.  If the value of the <see cref="MonthHeaderPadding"/> is a valid value then that value is returned.  Otherwise the values of the Left and Right <see cref="MonthPadding"/> properties are returned in the padding Size.</p>
		/// </remarks>
		/// <seealso cref="MonthHeaderPadding"/>
		[ Browsable(false) ]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_MonthHeaderPaddingResolved")]
		public Size MonthHeaderPaddingResolved
		{
			get
			{
				return this.MonthSizeInfo.MonthHeaderPadding;
			}
		}

		#endregion //MonthHeaderPadding

		#region MonthOrientation

		/// <summary>
		/// Returns or sets the order that the month will be displayed in, by default Months are shown across then down.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property can be used to swich the orientation of the displayed months.  For example if you have 3x2 visible month configuration, the calendar can be setup to show 3 across, 2 down display.  By setting this property you can switch the display for 2 across, 3 down where the default order of the month is the Top-Left, Top-Right, Middle-Left, Middle-Right, Bottom-Left, Bottom-Right.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_MonthOrientation")]
		public MonthOrientation MonthOrientation
		{
			get
			{ 
				return this.monthOrientation; 
			}
			set
			{
				if (value!=this.monthOrientation)
				{
					if (!Enum.IsDefined(typeof(MonthOrientation),value))
						throw new System.ArgumentException();

					this.monthOrientation=value;
					DirtyCalendarElements();
					
					this.NotifyPropChange(PropertyIds.MonthOrientation);
				}
			}
		}

		protected bool ShouldSerializeMonthOrientation()
		{
			return this.monthOrientation!=MonthOrientation.AcrossThenDown;
		}

		/// <summary>
		/// Resets MonthOrientation to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]	
		public void ResetMonthOrientation()
		{
			this.MonthOrientation = MonthOrientation.AcrossThenDown;
		}

		#endregion //MonthOrientation	

		#region MonthPopupAppearance

		/// <summary>
		/// Appearance used to draw the MonthPopup.
		/// </summary>
		/// <remarks>
		/// <p class="body">Whenever a month is first clicked its popup appearance can be shown above the rest of the control's contents.  The popup appearance is shown when the <see cref="CalendarDisplay.MonthSelectablity"/> property is set to some setting other than <b>NotSelectable</b> and the <see cref="CalendarDisplay.VisibleMonths"/> is more than 1x1.</p>
		/// <p class="body">By right clicking in the calendar, the <see cref="CalendarInfo"/> is displayed which contains a <see cref="CalendarDisplay"/> object that inherits from a <b>UltraMonthViewMulti</b>.  If the calendar is displaying a single month (<see cref="VisibleMonths"/> is 1x1) the popup appearance never shows.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraMonthViewMultiBase_P_MonthPopupAppearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase MonthPopupAppearance 
		{
			get
			{
				if(this.monthPopupAppearance == null)
				{                    
					this.monthPopupAppearance = new AppearanceHolder();
					this.monthPopupAppearance.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				this.monthPopupAppearance.Collection = this.Appearances;
                
				return this.monthPopupAppearance.Appearance;
			}

			set
			{ 
				if(this.monthPopupAppearance == null ||
					!this.monthPopupAppearance.HasAppearance ||
					value != this.monthPopupAppearance.Appearance)
				{
					if ( this.monthPopupAppearance == null )
					{
						this.monthPopupAppearance = new AppearanceHolder();
						this.monthPopupAppearance.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.monthPopupAppearance.Collection = this.Appearances;
					this.monthPopupAppearance.Appearance = value;

				
					this.NotifyPropChange(PropertyIds.MonthPopupAppearance);
				}                    
			}
		}


		/// <summary>
		/// Specifies if this structure has an appearance.
		/// Since a MonthPopupAppearance can be NULL.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasMonthPopupAppearance
		{
			get
			{
				return ( this.monthPopupAppearance != null && this.monthPopupAppearance.HasAppearance );
			}
		}

		protected bool ShouldSerializeMonthPopupAppearance()
		{
			return (this.HasMonthPopupAppearance &&
				this.monthPopupAppearance.ShouldSerialize());
		}

		/// <summary>
		/// Resets the MonthPopupAppearance to the default state.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetMonthPopupAppearance()
		{	
			if ( this.HasMonthPopupAppearance )
			{
				this.monthPopupAppearance.Reset();
				this.NotifyPropChange( PropertyIds.MonthPopupAppearance );
			}
		}

		protected AppearanceBase MonthPopupRootAppearance
		{
			get
			{
				if(this.HasMonthPopupAppearance)
				{
					return this.monthPopupAppearance.RootAppearance;
				}
				return null;
			}
		}
		#endregion //MonthPopupAppearance	

		#region MonthPadding

		/// <summary>
		/// Returns or sets the padding that gets applied to the month as an addition to the <see cref="DayPadding"/> and <see cref="MonthMargins"/>
		/// </summary>
		/// <remarks>
		/// <p class="body">This property allows you to specify extra padding between each month.  The MonthPadding is effectively added to the MonthMargins when determining the spacing between months.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_MonthPadding")]
		public Size MonthPadding
		{
			get
			{ 
				return this.monthPadding; 
			}
			set
			{
				if (monthPadding!=value)
				{ 
					if (value.Width<0 || value.Height<0)
						throw new ArgumentOutOfRangeException (SR.GetString( "LE_ArgumentOutOfRangeException_87"));
					
					this.monthPadding=value;


					MetricsChanged();
					AdjustSizeIfPossible();
					
					this.NotifyPropChange(PropertyIds.MonthPadding);
				}
			}
		}

		protected bool ShouldSerializeMonthPadding()
		{
			return this.monthPadding!=this.monthPaddingDefault;
		}

		/// <summary>
		/// Resets MonthPadding to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]	
		public void ResetMonthPadding()
		{
			this.MonthPadding= this.monthPaddingDefault;
		}

	
		#endregion //MonthPadding

		#region OverrideFontSettings 

		/// <summary>
		/// Returns or sets a value indicating whether the MonthViewMulti (and its CalendarInfo) will override the font settings for their children.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the OverrideFontSettings flag is true then <b>MonthViewMulti</b> and its <see cref="CalendarInfo"/> will overwrite the font settings of the child <see cref="UltraMonthViewSingle"/> and other components which are used inside the <b>MonthViewMulti</b>.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_OverrideFontSettings")]
		public bool OverrideFontSettings
		{
			get
			{ 
				return this.overrideFontSettings; 
			}
			set
			{
				if (value!=this.overrideFontSettings)
				{
					this.overrideFontSettings=value;
					InvalidateCalendarControlUIElement();
					
					this.NotifyPropChange(PropertyIds.OverrideFontSettings);
				}
			}
		}

		protected bool ShouldSerializeOverrideFontSettings()
		{
			return !this.overrideFontSettings;
		}

		/// <summary>
		/// Resets OverrideFontSettings to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]	
		public void ResetOverrideFontSettings()
		{
			this.OverrideFontSettings = true;
		}
	

		#endregion //OverrideFontSettings

		#region ScrollButtonAppearance

		/// <summary>
		/// Appearance used to draw the ScrollButton's when visible in the calendar.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_ScrollButtonAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase ScrollButtonAppearance 
		{
			get
			{
				if(this.scrollButtonAppearance == null)
				{                    
					this.scrollButtonAppearance = new AppearanceHolder();
					this.scrollButtonAppearance.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				this.scrollButtonAppearance.Collection = this.Appearances;
                
				return this.scrollButtonAppearance.Appearance;
			}

			set
			{ 
				if(this.scrollButtonAppearance == null ||
					!this.scrollButtonAppearance.HasAppearance ||
					value != this.scrollButtonAppearance.Appearance)
				{
					if ( this.scrollButtonAppearance == null )
					{
						this.scrollButtonAppearance = new AppearanceHolder();
						this.scrollButtonAppearance.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.scrollButtonAppearance.Collection = this.Appearances;
					this.scrollButtonAppearance.Appearance = value;
					InvalidateCalendarControlUIElement();
				
					this.NotifyPropChange(PropertyIds.ScrollButtonAppearance);
				}                    
			}
		}

		/// <summary>
		/// Specifies if this structure has an appearance.
		/// Since a ScrollButtonAppearance can be NULL.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasScrollButtonAppearance
		{
			get
			{
				return ( this.scrollButtonAppearance != null && this.scrollButtonAppearance.HasAppearance );
			}
		}

		protected bool ShouldSerializeScrollButtonAppearance()
		{
			return (this.HasScrollButtonAppearance &&
				this.scrollButtonAppearance.ShouldSerialize());
		}

		/// <summary>
		/// Resets the ScrollButtonAppearance to the default state.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetScrollButtonAppearance()
		{	
			if ( this.HasScrollButtonAppearance )
			{
				this.scrollButtonAppearance.Reset();
				InvalidateCalendarControlUIElement();

				this.NotifyPropChange( PropertyIds.ScrollButtonAppearance );
			}
		}

		protected AppearanceBase ScrollButtonRootAppearance
		{
			get
			{
				if(this.HasScrollButtonAppearance)
				{
					return this.scrollButtonAppearance.RootAppearance;
				}
				return null;
			}
		}

		#endregion // ScrollButtonAppearance

		#region ScrollChange

		/// <summary>
		/// Specifies the number of months or years that change when the user clicks a scroll button.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraMonthViewMultiBase_P_ScrollChange")]
		public int ScrollChange
		{
			get
			{
				return this.scrollChange;
			}

			set
			{
				if ( value != this.scrollChange )
				{
					if ( value < 0 )
						throw new ArgumentOutOfRangeException( SR.GetString("LE_ArgumentOutOfRangeException_90") );

					this.scrollChange = value;
					this.NotifyPropChange( PropertyIds.ScrollChange );
				}
			}
		}

		protected bool ShouldSerializeScrollChange()
		{
			return 1 != this.ScrollChange;
		}

		/// <summary>
		/// Resets the ScrollChange to the default state.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetScrollChange()
		{
			this.ScrollChange = 1;
		}

		#endregion // ScrollChange

		#region TipStyle

		/// <summary>
		/// Returns/sets the style that will be used in the tooltip
		/// </summary>
		/// <remarks>
		/// <p class="body">Based upon the TipStyle property the UltraMonthViewMulti will either show an AppointmentToolTip or a DayToolTip.</p>
		/// <p class="body">Showing a tool tip with appointments and/or recurrences in it requires walking the appointment and recurrence tables to find matches.  This may be an expensive operation therefore setting this property to <b>DayAlwaysShowOnHover</b> or <b>Day</b> can improve performance.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraMonthViewMultiBase_P_TipStyle")]
		public TipStyleDay TipStyle
		{
			get
			{
				return this.tipStyle;
			}
			set
			{
				if (value != this.tipStyle)
				{
					if (!System.Enum.IsDefined(typeof(TipStyleDay), value))
						throw new System.ArgumentException();
		
					this.tipStyle = value;

					this.HideDayToolTip();
					this.NotifyPropChange(PropertyIds.TipStyle);
				}
			}
		}


		#endregion //TipStyle
	

	}
}
