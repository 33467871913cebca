using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;

using Infragistics.Shared;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraTimelineView

	public partial class UltraTimelineView : ControlWithActivityBase, Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, System.ComponentModel.ISupportInitialize, Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.IUIActionNotifier, IEmbeddableEditorOwner
	{
		#region Appearance Indexes

		private const int NonWorkingHourAppearanceIndex = 3;
		private const int SelectedDateTimeRangeAppearanceIndex = 4;
		private const int WorkingHourAppearanceIndex = 5;

		#endregion // Appearance Indexes

		#region Base Class Overrides

		#region DefaultSize

		/// <summary>
		/// Gets the default size of the control.		
		/// </summary>
		protected override Size DefaultSize { get { return DefaultControlSize; } }

		#endregion //DefaultSize

		#region Text

		/// <summary>
		/// Gets/sets the text associated with the control.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text { get { return base.Text; } set { base.Text = value; } }

		#endregion Text

		#endregion Base Class Overrides
        
		#region Methods
        
		#region DateElementFromPoint

		internal override UIElement DateElementFromPoint(Point point)
		{
			UIElement mainUIElement = this.UIElement;

			UIElement el = mainUIElement != null
				? mainUIElement.ElementFromPoint(point)
				: null;

			Infragistics.Win.UltraWinSchedule.TimelineView.ActivityAreaUIElement activityArea = el != null
				? el.GetAncestor(typeof(Infragistics.Win.UltraWinSchedule.TimelineView.ActivityAreaUIElement))
				as Infragistics.Win.UltraWinSchedule.TimelineView.ActivityAreaUIElement
				: null;

			if (activityArea == null)
				return null;

			UIElement timeUIElement = activityArea.GetNearestTimeSlotElement(point, true);

			return timeUIElement;
		}

		#endregion // DateElementFromPoint

		#region SelectedDateTimeRange

		#region CreateSelectedDateTimeRange

		private bool CreateSelectedDateTimeRange()
		{
			if (this.selectedDateTimeRange == null)
			{
				DateTime today = DateTime.Today;
				this.selectedDateTimeRange = new DateTimeRange(today, UltraCalendarInfo.ForceLatestTimeOfDay(today));
				this.selectedDateTimeRange.SubObjectPropChanged += new PropChangeEventHandler(SubObjectPropChangeHandler);
				return true;
			}
			return false;
		}

		#endregion CreateSelectedDateTimeRange		
    
		#endregion SelectedDateTimeRange		

		#region VisibleDateTimeRange

		/// <summary>
		/// Range of entire time slots that are current visible.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DateTimeRange VisibleDateTimeRange
		{
			get
			{
				return this.ScrollManager.GetVisibleDateTimeRange( );
			}
		}

		#endregion // VisibleDateTimeRange

		#region OwnerHeaderImageSizeResolved

		/// <summary>
		/// Gets the resolved owner header image size.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size OwnerHeaderImageSizeResolved
		{
			get
			{
				if ( !this.ownerHeaderImageVisible )
					return Size.Empty;

				Size? sizeNullable = this.ownerHeaderImageSize;

				if( null == sizeNullable )
					return UltraTimelineView.DefaultImageSize;

				Size size = sizeNullable.Value;

				if (size.IsEmpty)
					return Size.Empty;
				
				int defaultWidth = size.Height > 0
					? size.Height
					: UltraTimelineView.DefaultImageSize.Width;

				int defaultHeight = size.Width > 0
					? size.Width
					: UltraTimelineView.DefaultImageSize.Height;
				
				size = new Size( size.Width > 0 ? size.Width : defaultWidth,
					size.Height > 0 ? size.Height : defaultHeight );

				return size;
			}
			
		}
		#endregion // OwnerHeaderImageSizeResolved

		#region PrimaryInterval

		#region ShouldSerializePrimaryInterval

		/// <summary>
		/// Indicates if the PrimaryInterval property value has been changed.
		/// </summary>
		protected bool ShouldSerializePrimaryInterval()
		{
			return this.primaryInterval != null || this.DefaultPrimaryInterval.ShouldSerialize();
		}

		#endregion // ShouldSerializePrimaryInterval
			
		#region ResetPrimaryInterval

		/// <summary>
		/// Resets the property of the value to its default value.
		/// </summary>
		public void ResetPrimaryInterval()
		{
			if (this.primaryInterval != null)
				this.PrimaryInterval = null;
			else
				this.DefaultPrimaryInterval.Reset();
		}

		#endregion // ResetPrimaryInterval

		#region DefaultPrimaryInterval

		internal TimeInterval DefaultPrimaryInterval
		{
			get
			{
				if (null == this.defaultPrimaryInterval)
				{
                    this.defaultPrimaryInterval = new TimeInterval(TimeInterval.defaultIntervalActual, TimeIntervalUnits.Minutes);
					this.defaultPrimaryInterval.SetControl( this );

					this.DefaultPrimaryInterval.SubObjectPropChanged += new PropChangeEventHandler(SubObjectPropChangeHandler);
				}
				return this.defaultPrimaryInterval;
			}
		}

		#endregion DefaultPrimaryInterval

		#endregion // PrimaryInterval

		#region MinimumColumnResizeWidthResolved

		/// <summary>
		/// Gets the resolved minimum column resize width.		
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MinimumColumnResizeWidthResolved
		{
			get	{ return minimumColumnResizeWidth <= 0 ? 20 : minimumColumnResizeWidth; }
		}

		#endregion // MinimumColumnResizeWidthResolved

		#region MinimumRowResizeHeightResolved

		/// <summary>
		/// Gets the resolved minimum row resize height.		
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MinimumRowResizeHeightResolved
		{
			get { return minimumRowResizeHeight <= 0 ? 20 : minimumRowResizeHeight; }
		}

		#endregion // MinimumRowResizeHeightResolved

		#region MinimumActivityDurationResolved

		/// <summary>
		/// Gets the resolved minimum activity duration, which is one second less than
		/// the <see cref="MinimumActivityDuration"/> unless that is zero.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSpan MinimumActivityDurationResolved
		{
			get
			{
				TimeSpan value = this.MinimumActivityDuration;

				if (value == TimeSpan.Zero)
					return TimeSpan.Zero;

				ActivityBase.SubtractOneSecond( ref value );

				return value;
			}
		}

		#endregion // MinimumActivityDurationResolved

		#region OwnersInView

		/// <summary>
		/// Gets the number of owners that are to be displayed in the timeline.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int OwnersInView
		{
			get
			{
				if (TimelineViewOwnerGroupingStyle.Merged == this.OwnerGroupingStyleResolved)
					return 1;

				UltraCalendarInfo calInfo = this.CalendarInfo;

				int numOwnersAvailable = calInfo.VisibleOwners.Count;
				int numDisplayedOwners = this.MaximumOwnersInView;

				numDisplayedOwners = Math.Min(numDisplayedOwners, numOwnersAvailable);
				
				if (numDisplayedOwners == 0)
					return Math.Min(2, numOwnersAvailable);

				return Math.Min(numDisplayedOwners, numOwnersAvailable);
			}
		}

		#endregion // OwnersInView

		#region OwnerSizingResolved

		internal TimelineViewOwnerSizing OwnerSizingResolved
		{
			get
			{
				TimelineViewOwnerGroupingStyle ownerGroupingStyle = this.OwnerGroupingStyleResolved;

				if (ownerGroupingStyle == TimelineViewOwnerGroupingStyle.Merged)
					return TimelineViewOwnerSizing.None;

				return this.OwnerSizing;
			}
		}

		#endregion // OwnerSizingResolved

		#endregion // Methods

		#region Properties

		#region ActivityScrollButtonVisibility

		/// <summary>
		/// Determines whether the left and right scroll navigation buttons that appear in the calendar control above an intervals row are visible or not. 
		/// </summary>		
		[LocalizedCategory("LC_UserInteraction")]		
		[LocalizedDescription("LD_UltraTimelineView_ActivityScrollButtonVisibility")]
		public TimelineViewActivityScrollButtonVisibility ActivityScrollButtonVisibility
		{
			get { return this.activityScrollButtonVisibility; }
			set
			{
				if (value != this.activityScrollButtonVisibility)
				{
					this.activityScrollButtonVisibility = value;					

					if ( TimelineViewActivityScrollButtonVisibility.Hide == value &&
						 null != this.scrollManager )
					{
						this.scrollManager.ClearAllActivityScrollPositions( );
					}

					this.NotifyPropChange(TimelineViewPropertyIds.ActivityScrollButtonVisibility);
				}
			}
		}

		#region ShouldSerializeActivityScrollButtonVisibility

		/// <summary>
		/// Determines if the contents of the ActivityScrollButtonVisibility property should be persisted.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeActivityScrollButtonVisibility()
		{
			return (this.ActivityScrollButtonVisibility != TimelineViewActivityScrollButtonVisibility.Show);
		}

		#endregion // ShouldSerializeActivityScrollButtonVisibility

		#region ResetActivityScrollButtonVisibility

		/// <summary>
		/// Resets the ActivityScrollButtonVisibility to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActivityScrollButtonVisibility()
		{
			this.ActivityScrollButtonVisibility = TimelineViewActivityScrollButtonVisibility.Show;
		}

		#endregion // ResetActivityScrollButtonVisibility

		#endregion // ActivityScrollButtonVisibility

		#region MaximumOwnersInView

		/// <summary>
		/// Returns/sets the maximum number of owners that are to be displayed in the
		/// timeline. If 0, up to two owners are displayed.
		/// </summary>
		[LocalizedCategory("LC_Owners")]
		[LocalizedDescription("LD_UltraTimelineView_MaximumOwnersInView")]
		public int MaximumOwnersInView
		{
			get { return this.maximumOwnersInView; }
			set
			{
				if (value != this.maximumOwnersInView)
				{
					if (value < 0)
						throw new ArgumentOutOfRangeException("value");

					this.maximumOwnersInView = value;					
					
					this.NotifyPropChange(TimelineViewPropertyIds.MaximumOwnersInView);
				}
			}
		}

		#region ShouldSerializeMaximumOwnersInView

		/// <summary>
		/// Determines if the contents of the MaximumOwnersInView property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMaximumOwnersInView()
		{
			return this.MaximumOwnersInView != 0;
		}

		#endregion // ShouldSerializeMaximumOwnersInView

		#region ResetMaximumOwnersInView

		/// <summary>
		/// Resets the MaximumOwnersInView to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaximumOwnersInView()
		{
			this.MaximumOwnersInView = 0;
		}

		#endregion // ResetMaximumOwnersInView
	
		#endregion //MaximumOwnersInView
		
		#region MinimumActivityDuration

		/// <summary>
		/// Returns/sets the minimum duration of an activity in the timeline. Seconds and
		/// milliseconds are truncated.
		/// </summary>
		[LocalizedCategory("LC_Activity")]
		[Editor(typeof(Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverterAttribute(typeof(Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeConverter))]
		[LocalizedDescription("LD_UltraTimelineView_MinimumActivityDuration")]
		public TimeSpan MinimumActivityDuration
		{
			get { return this.minimumActivityDuration; }
			set
			{
				if (value != this.minimumActivityDuration)
				{
					if (value < TimeSpan.Zero)
						throw new ArgumentOutOfRangeException(SR.GetString("UltraTimelineView_Exception_MinimumActivityDuration"));

					// In case the seconds or the milliseconds has something in it, let's floor it here
					// to reset those values to 0 Time since they don't have any visual representation
					// on the timeline
					if (value.Seconds > 0 || value.Milliseconds > 0)
					{
						value = ActivityBase.Floor(value);
					}

					this.minimumActivityDuration = value;					
					
					this.NotifyPropChange(TimelineViewPropertyIds.MinimumActivityDuration);
				}
			}
		}

		#region ShouldSerializeMinimumActivityDuration

		/// <summary>
		/// Determines if the contents of the MinimumActivityDuration property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMinimumActivityDuration()
		{
			return this.MinimumActivityDuration != TimeSpan.Zero;
		}

		#endregion // ShouldSerializeMinimumActivityDuration

		#region ResetMinimumActivityDuration

		/// <summary>
		/// Resets the MinimumActivityDuration to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumActivityDuration()
		{
			this.MinimumActivityDuration = TimeSpan.Zero;
		}

		#endregion // ResetMinimumActivityDuration

		#endregion // MinimumActivityDuration

		#region MinimumAppointmentResizeDuration

		/// <summary>
		/// Returns or sets the smallest duration that an <see cref="Appointment"/> can be when resized by the user.
		/// </summary>
		[LocalizedCategory("LC_UserInteraction")]
		[Editor(typeof(Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverterAttribute(typeof(Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeConverter))]
		[LocalizedDescription("LD_UltraTimelineView_MinimumActivityDuration")]
		public TimeSpan MinimumAppointmentResizeDuration
		{
			get 
			{ 
				if (null == this.minimumAppointmentResizeDuration)
					return TimeSpan.Zero;

				return this.minimumAppointmentResizeDuration.Value; 
			}
			set
			{
				TimeSpan newValue = value;
				if (null == this.minimumAppointmentResizeDuration || newValue != this.minimumAppointmentResizeDuration.GetValueOrDefault()	)
				{
					if (newValue < TimeSpan.Zero)
						throw new ArgumentOutOfRangeException(SR.GetString("UltraTimelineView_Exception_MinimumAppointmentResizeDuration"));

					// In case the seconds or the milliseconds has something in it, let's floor it here
					// to reset those values to 0 Time since they don't have any visual representation
					// on the timeline
					if (newValue.Seconds > 0 || newValue.Milliseconds > 0)
					{
						newValue = ActivityBase.Floor(newValue);
					}

					this.minimumAppointmentResizeDuration = newValue;

					this.NotifyPropChange(TimelineViewPropertyIds.MinimumAppointmentResizeDuration);
				}
			}
		}

		#region ShouldSerializeMinimumAppointmentResizeDuration
		/// <summary>
		/// Determines if the contents of the MinimumAppointmentResizeDuration property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMinimumAppointmentResizeDuration()
		{
			return  (null != this.minimumAppointmentResizeDuration);
		}
		#endregion ShouldSerializeMinimumAppointmentResizeDuration
																				
		#region ResetMinimumAppointmentResizeDuration

		/// <summary>
		/// Resets the MinimumAppointmentResizeDuration to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumAppointmentResizeDuration()
		{
			this.minimumAppointmentResizeDuration = null;
			this.NotifyPropChange(TimelineViewPropertyIds.MinimumAppointmentResizeDuration);
		}

		#endregion // ResetMinimumAppointmentResizeDuration

		#region MinimumAppointmentResizeDurationResolved
		/// <summary>
		/// Gets the resolved minimum appointment resize duration. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSpan MinimumAppointmentResizeDurationResolved
		{
			get
			{
				TimeSpan value = null != this.minimumAppointmentResizeDuration ? this.minimumAppointmentResizeDuration.Value : this.PrimaryInterval.NormalSpan;
				if (this.ShouldSerializeMinimumActivityDuration())
				{
					TimeSpan activityMin = this.MinimumActivityDurationResolved;
					if (activityMin > value)
						value = activityMin;
				}
				value = ActivityBase.Ceiling(value);
				return value;
			}
		}
		#endregion // MinimumAppointmentResizeDurationResolved
		
		#endregion // MinimumAppointmentResizeDuration

		#region MinimumColumnResizeWidth

		/// <summary>
		/// Returns/sets the minimum width a column can be resized to. If 0, a default width is used.
		/// </summary>
		[LocalizedCategory("LC_UserInteraction")]
		[LocalizedDescription("LD_UltraTimelineView_MinimumColumnResizeWidth")]
		public int MinimumColumnResizeWidth
		{
			get { return this.minimumColumnResizeWidth; }
			set
			{
				if (value != this.minimumColumnResizeWidth)
				{
					if (value < 0)
						throw new ArgumentOutOfRangeException("value");

					this.minimumColumnResizeWidth = value;

					this.NotifyPropChange(TimelineViewPropertyIds.MinimumColumnResizeWidth);
				}
			}
		}

		/// <summary>
		/// Determines if the contents of the MinimumColumnResizeWidth property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMinimumColumnResizeWidth()
		{
			return this.minimumColumnResizeWidth != 0;
		}

		/// <summary>
		/// Resets the MinimumColumnResizeWidth to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumColumnResizeWidth()
		{
			this.MinimumColumnResizeWidth = 0;
		}

		#endregion // MinimumColumnResizeWidth

		#region MinimumRowResizeHeight

		/// <summary>
		/// Returns/sets the minimum height a row can be resized to. If 0, a default height is used.
		/// </summary>
		[LocalizedCategory("LC_UserInteraction")]
		[LocalizedDescription("LD_UltraTimelineView_MinimumRowResizeHeight")]
		public int MinimumRowResizeHeight
		{
			get { return this.minimumRowResizeHeight; }
			set
			{
				if (value != this.minimumRowResizeHeight)
				{
					if (value < 0)
						throw new ArgumentOutOfRangeException("value");

					this.minimumRowResizeHeight = value;

					this.NotifyPropChange(TimelineViewPropertyIds.MinimumRowResizeHeight);
				}
			}
		}

		/// <summary>
		/// Determines if the contents of the MinimumRowResizeHeight property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMinimumRowResizeHeight()
		{
			return this.minimumRowResizeHeight != 0;
		}

		/// <summary>
		/// Resets the MinimumRowResizeHeight to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumRowResizeHeight()
		{
			this.MinimumRowResizeHeight = 0;
		}

		#endregion // MinimumRowResizeHeight

		#region OwnerHeaderImageVisible

		/// <summary>
		/// Returns/sets whether images are displayed in the owner headers.
		/// </summary>
		[LocalizedCategory("LC_Owners")]
		[LocalizedDescription("LD_UltraTimelineView_OwnerHeaderImageVisible")]
		public bool OwnerHeaderImageVisible
		{
			get { return this.ownerHeaderImageVisible; }
			set
			{
				if (value != this.ownerHeaderImageVisible)
				{
					this.ownerHeaderImageVisible = value;

					this.NotifyPropChange(TimelineViewPropertyIds.OwnerHeaderImageVisible);
				}
			}
		}

		/// <summary>
		/// Determines if the contents of the OwnerHeaderImageVisible property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerHeaderImageVisible()
		{
			return !this.ownerHeaderImageVisible;
		}

		/// <summary>
		/// Resets the OwnerHeaderImageVisible to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerHeaderImageVisible()
		{
			this.OwnerHeaderImageVisible = true;
		}

		#endregion // OwnerHeaderImageVisible

		#region ownerHeadersVisible

		/// <summary>
		/// Returns/sets whether owner headers are visible or not.
		/// </summary>
		[LocalizedCategory("LC_Owners")]
		[LocalizedDescription("LD_UltraTimelineView_OwnerHeadersVisible")]
		public DefaultableBoolean OwnerHeadersVisible
		{
			get { return this.ownerHeadersVisible; }
			set
			{
				if (value != this.ownerHeadersVisible)
				{					
					this.ownerHeadersVisible = value;					
					
					this.NotifyPropChange(TimelineViewPropertyIds.OwnerHeadersVisible);
				}
			}
		}		

		#region ShouldSerializeOwnerHeadersVisible

		/// <summary>
		/// Determines if the contents of the OwnerHeadersVisible property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerHeadersVisible()
		{
			return this.OwnerHeadersVisible != DefaultableBoolean.Default;
		}

		#endregion // ShouldSerializeOwnerHeadersVisible

		#region ResetOwnerHeadersVisible

		/// <summary>
		/// Resets the OwnerHeadersVisible to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerHeadersVisible()
		{
			 this.OwnerHeadersVisible = DefaultableBoolean.Default;
		}

		#endregion // ResetOwnerHeadersVisible
	
		/// <summary>
		/// Returns the resolved OwnerHeadersVisible value. When it is Default, owner headers
		/// are visible only if owners are grouped separately.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OwnerHeadersVisibleResolved
		{
			get
			{
				switch ( this.OwnerHeadersVisible) 
				{
					case DefaultableBoolean.True:
						return true;
					
					case DefaultableBoolean.Default:
						return TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved;
				}

				return false;
			}
		}

		#endregion //ownerHeadersVisible

		#region OwnerHeaderTextOrientation

		/// <summary>
		/// Returns/sets the text rotation of owner headers.
		/// </summary>
		/// <seealso cref="OwnerHeadersVisible"/>
		[LocalizedCategory("LC_Owners")]
		[LocalizedDescription("LD_UltraTimelineView_OwnerHeaderTextOrientation")]
		public Infragistics.Win.TextOrientationInfo OwnerHeaderTextOrientation
		{
			get { return this.ownerHeaderTextOrientation; }
			set
			{
				if (value != this.ownerHeaderTextOrientation)
				{					
					this.ownerHeaderTextOrientation = value;					
					this.NotifyPropChange(TimelineViewPropertyIds.OwnerHeaderTextOrientation);
				}
			}
		}
		#region ShouldSerializeOwnerHeaderTextOrientation

		/// <summary>
		/// Determines if the contents of the OwnerHeaderTextOrientation property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerHeaderTextOrientation()
		{
			return this.OwnerHeaderTextOrientation != null;
		}

		#endregion // ShouldSerializeOwnerHeaderTextOrientation

		#region ResetOwnerHeaderTextOrientation

		/// <summary>
		/// Resets the OwnerHeaderTextOrientation to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerHeaderTextOrientation()
		{
			this.OwnerHeaderTextOrientation = null;
		}

		#endregion // ResetOwnerHeaderTextOrientation

		/// <summary>
		/// Returns the OwnerHeaderTextOrientation setting or the default value if they setting
		/// hasn't been set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TextOrientationInfo OwnerHeaderTextOrientationResolved
		{
			get
			{
				TextOrientationInfo value = this.OwnerHeaderTextOrientation;

				if (null == value && null == this.defaultOwnerHeaderTextOrientation)
					this.defaultOwnerHeaderTextOrientation = new TextOrientationInfo(90, TextFlowDirection.Horizontal);

				return value == null 
					? this.defaultOwnerHeaderTextOrientation
					: value;
			}
		}

		#endregion // OwnerHeaderTextOrientation

		#region NonWorkingHourAppearance

		/// <summary>
		/// The appearance for a time cell that falls outside the defined working time.
		/// </summary>
        [LocalizedCategory("LC_DateTimeInterval")]
        [LocalizedDescription("LD_UltraTimelineView_NonWorkingHourAppearance")]
		public AppearanceBase NonWorkingHourAppearance
		{
			get { return this.GetAppearance(NonWorkingHourAppearanceIndex); }
			set
			{
				bool applyChanged = this.SetAppearance(NonWorkingHourAppearanceIndex, value);
				if (applyChanged)
					this.NotifyPropChange(TimelineViewPropertyIds.NonWorkingHourAppearance);
			}
		}

		#region HasNonWorkingHourAppearance

		/// <summary>
		/// Indicates if the NonWorkingHourAppearance property has been changed.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasNonWorkingHourAppearance
		{
			get { return this.GetHasAppearance(NonWorkingHourAppearanceIndex); }
		}

		#endregion // HasNonWorkingHourAppearance

		#region ShouldSerializeNonWorkingHourAppearance

		/// <summary>
		/// Determines if the contents of the NonWorkingHourAppearance property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeNonWorkingHourAppearance()
		{
			return this.GetShouldSerializeAppearance(NonWorkingHourAppearanceIndex);
		}

		#endregion // ShouldSerializeNonWorkingHourAppearance

		#region ResetNonWorkingHourAppearance

		/// <summary>
		/// Resets the NonWorkingHourAppearance to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNonWorkingHourAppearance()
		{
            this.ResetAppearance(NonWorkingHourAppearanceIndex);
		}

		#endregion // ResetNonWorkingHourAppearance

		#endregion // NonWorkingHourAppearance
		
		#region OwnerScrollBarVisibility

		/// <summary>
		/// Returns/sets whether a vertical scrollbar appears when there are more owners than can be
		/// displayed in the timeline.
		/// </summary>
		[LocalizedCategory("LC_UserInteraction")]
		[LocalizedDescription("LD_UltraTimelineView_OwnerScrollBarVisibility")]
		public TimelineViewOwnerScrollBarVisibility OwnerScrollBarVisibility
		{
			get { return ownerScrollBarVisibility; }
			set
			{
				if (value != ownerScrollBarVisibility)
				{
					ownerScrollBarVisibility = value;					
					
					this.NotifyPropChange(TimelineViewPropertyIds.OwnerScrollBarVisibility);
				}
			}
		}

		#region ShouldSerializeOwnerScrollBarVisibility

		/// <summary>
		/// Determines if the contents of the OwnerScrollBarVisibility property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerScrollBarVisibility()
		{
			return this.OwnerScrollBarVisibility != TimelineViewOwnerScrollBarVisibility.ShowOnlyWhenNeeded;
		}

		#endregion // ShouldSerializeOwnerScrollBarVisibility

		#region ResetOwnerScrollBarVisibility

		/// <summary>
		/// Resets the OwnerScrollBarVisibility to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerScrollBarVisibility()
		{
			this.OwnerScrollBarVisibility = TimelineViewOwnerScrollBarVisibility.ShowOnlyWhenNeeded;
		}

		#endregion // ResetOwnerScrollBarVisibility

		#endregion // OwnerScrollBarVisibility

		#region OwnerSizing
		/// <summary>
		/// Returns/sets whether the owner headers/rows can be sized by the user.
		/// </summary>
		[LocalizedCategory("LC_UserInteraction")]
		[LocalizedDescription("LD_UltraTimelineView_OwnerSizing")]
		public TimelineViewOwnerSizing OwnerSizing
		{
			get { return ownerSizing; }
			set
			{
				if (value != ownerSizing)
				{
					ownerSizing = value;

					this.NotifyPropChange(TimelineViewPropertyIds.OwnerSizing);
				}
			}
		}

		#region ShouldSerializeOwnerSizing

		/// <summary>
		/// Determines if the contents of the OwnerSizing property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeOwnerSizing()
		{
			return this.OwnerSizing != TimelineViewOwnerSizing.HeaderOrRow;
		}

		#endregion // ShouldSerializeOwnerSizing

		#region ResetOwnerSizing

		/// <summary>
		/// Resets the OwnerSizing to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwnerSizing()
		{
			this.OwnerSizing = TimelineViewOwnerSizing.HeaderOrRow;
		}

		#endregion // ResetOwnerSizing

		#endregion // OwnerSizing

		#region PrimaryInterval

		/// <summary>
		/// Returns/sets the primary date/time interval of the timeline.
		/// </summary>
		[LocalizedCategory("LC_DateTimeInterval")]
		[LocalizedDescription("LD_UltraTimelineView_PrimaryInterval")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor("Infragistics.Win.UltraWinSchedule.TimelineView.Design.PrimaryIntervalUITypeEditor, Infragistics.Win.v10.1.Design, Version=10.1.20101.2013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverterAttribute(typeof(Infragistics.Win.UltraWinSchedule.TimelineView.Design.DateTimeIntervalTypeConverter))]
		public DateTimeInterval PrimaryInterval
		{
			get
			{
				return null == this.primaryInterval
					? this.DefaultPrimaryInterval
					: this.primaryInterval;
			}
			set
			{
				if (value != this.primaryInterval)
				{
					// An interval can only be associated with one control.
					// 
					if ( null != value && null != value.Control && value.Control != this )
						throw new Exception( SR.GetString( "UltraTimelineView_E_DateTimeIntervalAssociatedWithOtherControl" ) );

					if (null != this.primaryInterval)
					{
						this.primaryInterval.SubObjectPropChanged -= new PropChangeEventHandler(SubObjectPropChangeHandler);
						this.primaryInterval.SetControl( null );
					}

					this.primaryInterval = value;

					if (null != this.primaryInterval)
					{
						this.primaryInterval.SetControl( this );

						if (null == this.additionalIntervals || !this.additionalIntervals.Contains(value))
							this.primaryInterval.SubObjectPropChanged += new PropChangeEventHandler(SubObjectPropChangeHandler);
					}

					DateTimeInterval primaryInt = null != this.primaryInterval 
						? this.primaryInterval 
						: DefaultPrimaryInterval;

					PrimaryIntervalChangedEventArgs e = new PrimaryIntervalChangedEventArgs( primaryInt );
					this.EventManager.FireEvent( TimelineViewEventIds.PrimaryIntervalChanged, e );

					this.NotifyPropChange(TimelineViewPropertyIds.PrimaryInterval);
				}
			}
		}

		#endregion // PrimaryInterval

		#region SelectedDateTimeRange

		/// <summary>
		/// The range of time that is currently selected.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DateTimeRange SelectedDateTimeRange
		{
			get {
				return this.selectedDateTimeRange;
			}			
		}

		#region SelectedDateTimeRangeAppearance

		/// <summary>
		/// The appearance for a selected date time range.
		/// </summary>
		[LocalizedCategory("LC_DateTimeInterval")]
        [LocalizedDescription("LD_UltraTimelineView_SelectedDateTimeRangeAppearance")]
		public AppearanceBase SelectedDateTimeRangeAppearance
		{
			get { return this.GetAppearance(SelectedDateTimeRangeAppearanceIndex); }
			set
			{
				bool applyChanged = this.SetAppearance(SelectedDateTimeRangeAppearanceIndex, value);
				if (applyChanged)
					this.NotifyPropChange(TimelineViewPropertyIds.SelectedDateTimeRangeAppearance);
			}
		}

		#region HasSelectedDateTimeRangeAppearance

		/// <summary>
		/// Indicates if the SelectedDateTimeRangeAppearance property has been changed.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasSelectedDateTimeRangeAppearance
		{
			get { return this.GetHasAppearance(SelectedDateTimeRangeAppearanceIndex); }
		}

		#endregion // HasSelectedDateTimeRangeAppearance

		#region ShouldSerializeSelectedDateTimeRangeAppearance

		/// <summary>
		/// Determines if the contents of the SelectedDateTimeRangeAppearance property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeSelectedDateTimeRangeAppearance()
		{
			return this.GetShouldSerializeAppearance(SelectedDateTimeRangeAppearanceIndex);
		}

		#endregion // ShouldSerializeSelectedDateTimeRangeAppearance

		#region ResetSelectedDateTimeRangeAppearance

		/// <summary>
		/// Resets the SelectedDateTimeRangeAppearance to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedDateTimeRangeAppearance()
		{
			this.ResetAppearance(SelectedDateTimeRangeAppearanceIndex);
		}

		#endregion // ResetSelectedDateTimeRangeAppearance

		#endregion // SelectedDateTimeRangeAppearance

		#endregion // SelectedDateTimeRange		

		#region SynchronizeWithActiveDay

		/// <summary>
		/// This peroperty determines if changing the ActiveDay property also scrolls the timeline
		/// to that day.
		/// </summary>
		[LocalizedCategory("LC_UserInteraction")]
		[LocalizedDescription("LD_UltraTimelineView_SynchronizeWithActiveDay")]
		public DefaultableBoolean SynchronizeWithActiveDay
		{
			get { return this.synchronizeWithActiveDay; }
			set
			{
				if (value != this.synchronizeWithActiveDay)
				{
					this.synchronizeWithActiveDay = value;					
					
					this.NotifyPropChange(TimelineViewPropertyIds.SynchronizeWithActiveDay);
				}
			}
		}

		#region ShouldSerializeSynchronizeWithActiveDay

		/// <summary>
		/// Determines if the contents of the SynchronizeWithActiveDay property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeSynchronizeWithActiveDay()
		{
			return this.SynchronizeWithActiveDay != DefaultableBoolean.Default;
		}

		#endregion // ShouldSerializeSynchronizeWithActiveDay

		#region ResetSynchronizeWithActiveDay

		/// <summary>
		/// Resets the SynchronizeWithActiveDay to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSynchronizeWithActiveDay()
		{
			this.SynchronizeWithActiveDay = DefaultableBoolean.Default;
		}

		#endregion // ResetSynchronizeWithActiveDay
		
		/// <summary>
		/// Returns false only if SynchronizeWithActiveDay is set to False.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SynchronizeWithActiveDayResolved
		{
			get
			{
				DefaultableBoolean db = this.SynchronizeWithActiveDay;

				if (DefaultableBoolean.False != db) // True or Default
					return true;

				return false;
			}			
		}

		#endregion // SynchronizeWithActiveDay

		#region UIElement

		/// <summary>
		/// The control's UI element that represents the root element.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIElement UIElement
		{
			get { return this.ControlUIElement; }
		}

		#endregion // UIElement

		#region WorkingHourAppearance

		/// <summary>
		/// The appearance for a time cell that falls within a defined working time.
		/// </summary>
        [LocalizedCategory("LC_DateTimeInterval")]
        [LocalizedDescription("LD_UltraTimelineView_WorkingHourAppearance")]
		public AppearanceBase WorkingHourAppearance
		{
			get { return this.GetAppearance(WorkingHourAppearanceIndex); }
			set
			{
				bool applyChanged = this.SetAppearance(WorkingHourAppearanceIndex, value);
				if (applyChanged)
					this.NotifyPropChange(TimelineViewPropertyIds.WorkingHourAppearance);
			}
		}

		#region HasWorkingHourAppearance

		/// <summary>
		/// Indicates if the WorkingHourAppearance property has been changed.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasWorkingHourAppearance
		{
			get { return this.GetHasAppearance(WorkingHourAppearanceIndex); }
		}

		#endregion // HasWorkingHourAppearance

		#region ShouldSerializeWorkingHourAppearance

		/// <summary>
		/// Determines if the contents of the WorkingHourAppearance property should be persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeWorkingHourAppearance()
		{
			return this.GetShouldSerializeAppearance(WorkingHourAppearanceIndex);
		}

		#endregion // ShouldSerializeWorkingHourAppearance

		#region ResetWorkingHourAppearance

		/// <summary>
		/// Resets the WorkingHourAppearance to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWorkingHourAppearance()
		{
			this.ResetAppearance(WorkingHourAppearanceIndex);
		}

		#endregion // ResetWorkingHourAppearance

		#endregion // WorkingHourAppearance

		#region TabNavigation

		/// <summary>
		/// Determines the order in which tab selection occurs.
		/// </summary>
		/// <seealso cref="TabNavigation"/>
		/// <seealso cref="UltraTimelineView"/>
		[LocalizedCategory("LC_UserInteraction")]
		[LocalizedDescription("LD_UltraTimelineView_TabNavigation")]
		public TabNavigation TabNavigation
		{
			get { return this.tabNavigation; }
			set
			{
				if (value != this.tabNavigation)
				{
					this.tabNavigation = value;
		
					this.NotifyPropChange(PropertyIds.TabNavigation);
				}
			}
		}

		#endregion // TabNavigation
	
		#endregion // Properties
	}

	#endregion // UltraTimelineView
} // namespace
