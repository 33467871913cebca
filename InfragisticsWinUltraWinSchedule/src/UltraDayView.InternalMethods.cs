using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinSchedule.MiscUIElements;
using Infragistics.Win.UltraWinSchedule.TimeZoneSupport;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinScheduleDialogs;
using Infragistics.Win.AppointmentRecurrenceDialog;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared;
using Infragistics.Win.Misc;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView
	/// <summary>
	/// Presents a user interface where appointments are displayed in columns, one per day.
	/// Days are divided up into configurable time slots.
	/// </summary>
	public partial class UltraDayView										: ControlWithActivityBase,
																			  Infragistics.Shared.IUltraLicensedComponent,
																			  ISelectionManager,
																			  ISilentTextBoxOwner,
																			  IEmbeddableEditorOwner,
																			  IValidatorClient
	{
		#region Internal Methods
    
		#region ApptDisplay

		internal void DisplayAppointmentDialog(
			bool allDayEvent,
			System.DateTime startTime,
			Owner owner )
		{
			DisplayAppointmentDialog( allDayEvent, startTime, owner, System.TimeSpan.Zero );
		}

		internal void DisplayAppointmentDialog(
			bool allDayEvent,
			System.DateTime startTime,
			Owner owner, 
			System.TimeSpan timeSpanned )
		{
			int diff = timeSpanned == System.TimeSpan.Zero ? (int)this.TimeSlotInterval : (int)timeSpanned.TotalMinutes;
			System.DateTime endTime = startTime.AddMinutes( diff );
			DisplayAppointmentDialog( allDayEvent, startTime, endTime, owner );
		}

		internal void DisplayAppointmentDialog(
			bool allDayEvent,
			System.DateTime startTime,
			System.DateTime endTime,
			Owner owner )
		{
			CalendarInfo.DisplayAppointmentDialog( startTime, endTime, allDayEvent, owner );
		}

		#endregion ApptDisplay

		#region ColumnGroupScr                             

		internal Appointment AutoCreatedAppointment
		{
			get { return this.autoCreatedAppointment; }
		}

		internal Infragistics.Win.UltraWinScrollBar.ScrollBarInfo ColumnGroupScrollBar
		{
			get
			{
				this.ConfigureColumnGroupScrollBar();
				return this.columnGroupScrollBar;
			}
		}

		/// <summary>
		/// Move the column or group scroll by scrolling in the requested direction.
		/// </summary>
		/// <param name="timerInterval"></param>
		void ISelectionManager.DoDragScrollHorizontal( int timerInterval )
		{
			// We only have to populate certain members here. It's not necessary to populate the
			// whole thing. Populating the whole thing can be expensive especially in non-horizontal
			// column scrolling. 
			//             
			ScrollBarInfo vsbInfo = this.ColumnGroupScrollBar;

			Point pt = this.PointToClient( System.Windows.Forms.Control.MousePosition );

			int diffFromLeft = 0, diffFromRight = 0;
			if ( ! this.IsInHorizontalDragScrollArea( pt, out diffFromLeft, out diffFromRight ) )
				return;

			// initialize a boolean if we need to see if we need to scroll to the left
			bool mayNeedToScrollLeft = diffFromLeft > 0;

			// initialize a boolean if we need to see if we need to scroll to the right
			bool mayNeedToScrollRight = diffFromRight > 0;

			// If we aren't using the scroll bar, then use the next/prev buttons.
			if ( ! this.NeedColumnGroupScrollBar && this.NeedGroupScrollButtons )
			{
				int amount = mayNeedToScrollLeft ? -1 : 1;

				this.GroupScrollPosition += amount;
				return;
			}

			// Check for a scroll left
			ScrollEventType scrolleventtype = (ScrollEventType) ( mayNeedToScrollLeft ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement );

			// We need to use Value instead of ScrollPostion because ScrollPostion could
			// be different from Value (ScrollPostion could be scaled down).
			// 
			int oldValue = vsbInfo.Value;

			int newValue = mayNeedToScrollLeft ? oldValue - vsbInfo.SmallChange :
				( mayNeedToScrollRight ? oldValue + vsbInfo.SmallChange : oldValue );
			
			if ( newValue == oldValue )
				return;
			
			// Only allow drag scrolls up to the largest legal scroll position
			newValue = Math.Min( newValue, vsbInfo.MaximumDragValue );

			// chcek against the minimum value of the horizontal scroll bar
			newValue = Math.Max( newValue, vsbInfo.Minimum );

			ScrollEventArgs scrollEventArgs = new ScrollEventArgs( scrolleventtype, newValue );
		
			this.OnColumnGroupScroll( vsbInfo, scrollEventArgs );
		}

		/// <summary>
		/// Column scrolling position in columns.
		/// </summary>
		internal int ColumnScrollPosition
		{
			get
			{
				this.VerifyColumnGroupScrollPositions( );
				return this.columnScrollPosition;
			}
			set
			{
				// pin to the respecitive bounds of min and max
				int newPos;
				int max = this.LargestColumnScrollPosition;
				if ( value < 0 )
				{
					newPos = 0;
				}
				else if ( value > max )
				{
					newPos = max;
				}
				else
				{
					newPos = value;
				}

				// process the position only if it will change the value
				if ( newPos != columnScrollPosition )
				{
					// When grouping by date within owner, we need to
					// adjust the value when we get a logicalcolumncount
					// which is a multiple of the group count.
					int newDayColumn = newPos;
					int groupCount = LogicalGroupCount;
                    if (groupCount > 1
						// Don't adjust for ColumnsAcrossGroups mode
						&& ColumnScrollingResolved != DayViewColumnScrolling.ColumnsAcrossGroups)
					{
						int groupPosition = this.GroupScrollPosition;
						if ( groupPosition > 0 )
						{
							int columnsPerGroup = LogicalColumnCount / groupCount;
							newDayColumn += columnsPerGroup * groupPosition;
						}
					}
					DateTime date = this.GetDateAtLogicalColumn( newDayColumn );
					Owner owner = this.GetOwnerAtLogicalColumn( newDayColumn );
					
					BeforeDayViewScrollEventArgs e = new BeforeDayViewScrollEventArgs( date, owner, DayViewScrollType.Column );
					if ( !this.initializing )
						this.FireEvent( DayViewEventIds.BeforeScroll, e );

					if ( !e.Cancel || initializing )
					{
                        InPlaceApptEditManager.EndCurrentEdit( true, false );

						// Change the position property now
						this.columnScrollPosition = newPos;
						this.ResetColumnGroupScrollbarMetrics( );
						((UIElement)ControlUIElement).DirtyChildElements( false );
						((UIElement)ControlUIElement).Invalidate( true );

						if ( !this.initializing )
						{
							AfterDayViewScrollEventArgs afterEvent = new AfterDayViewScrollEventArgs( date, owner, DayViewScrollType.Column );
							this.FireEvent( DayViewEventIds.AfterScroll, afterEvent );
						}
					}
				}
			}
		}

		/// <summary>
		/// current scroll position when grouping by owner within date
		/// </summary>
		internal int GroupScrollPosition
		{
			get
			{
				this.VerifyColumnGroupScrollPositions();
				return this.groupScrollPosition;
			}
			set
			{
				// pin to the respecitive bounds of min and max
				int newPos;
				int max = this.LargestGroupScrollPosition;
				if ( value < 0 )
				{
					newPos = 0;
				}
				else if ( value > max )
				{
					newPos = max;
				}
				else
				{
					newPos = value;
				}

				if ( newPos != groupScrollPosition )
				{
					int columnPosition = this.ColumnScrollPosition;
					if ( newPos > 0 )
					{
						int columnsPerGroup = LogicalColumnCount / this.LogicalGroupCount;
						columnPosition += columnsPerGroup * newPos;
					}

					DateTime date = this.GetDateAtLogicalColumn( columnPosition );
					Owner owner = this.GetOwnerAtLogicalColumn( columnPosition );
					
					BeforeDayViewScrollEventArgs e = new BeforeDayViewScrollEventArgs( date, owner, DayViewScrollType.Group );
					if ( !this.initializing )
						this.FireEvent( DayViewEventIds.BeforeScroll, e );
				
					if ( !e.Cancel || this.initializing )
					{
                        InPlaceApptEditManager.EndCurrentEdit( true, false );

						this.groupScrollPosition = newPos;
						this.ResetColumnGroupScrollbarMetrics();
						((UIElement)ControlUIElement).DirtyChildElements( false );
						((UIElement)ControlUIElement).Invalidate( true );

						if ( !this.initializing )
						{
							AfterDayViewScrollEventArgs afterEvent = new AfterDayViewScrollEventArgs( date, owner, DayViewScrollType.Group );
							this.FireEvent( DayViewEventIds.AfterScroll, afterEvent );
						}
					}
				}
			}
		}

		#endregion ColumnGroupScroll

		#region DayAreaMetrics

		internal int ColumnGroupScrollBarHeight
		{
			// We need to use the system's horizontal scrollbar height,
			// because we need the row of schedule to be the same height on both sides
			// in remoting.  The UltraScrollBar has its own widths/heights info, which we
			// don't necessarily want to "leak" outside.
			//
			get 
			{
				if ( !this.NeedColumnGroupScrollBar )
					return 0;

				return System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
			}
		}

		internal TimeSlotDescriptorAreaMetrics TimeSlotDescriptorAreaMetrics
		{
			get
			{
				if ( null == this.timeSlotDescriptorAreaMetrics )
					this.timeSlotDescriptorAreaMetrics = new TimeSlotDescriptorAreaMetrics( this );
				return this.timeSlotDescriptorAreaMetrics;
			}
		}

		internal bool HasGroupScrollButtons
		{
			get
			{
				switch ( ColumnScrollingResolved )
				{
					case DayViewColumnScrolling.ColumnsAndGroupsSeparately:
					case DayViewColumnScrolling.GroupScrollButtonsOnly:
						return true;

					default:
						return false;
				}
			}
		}

		/// <summary>
		/// Height of the heading area of the control, which appears at the top of the control.
		/// </summary>
		internal int HeadingAreaHeight
		{
			get
			{
				int height = this.DayHeaderHeightMinimum;

				height += this.AllDayEventManager.AllDayEventAreaHeight;

				bool office2007 = this.ViewStyleResolved == ViewStyle.Office2007;

				height += office2007 ? 2 : 0;

				height += this.OwnerHeaderHeight;

				if ( height == 0 )
					return 0;

				// ok, we have a heading area height greater than 0. We need to adjust to not
				// have a partial time slot visible in the time slot descriptor area.
				//
				int totalHeight = this.ControlUIElement.RectInsideBorders.Height;
				int roomForTimeSlots = totalHeight - height;
				roomForTimeSlots -= this.ColumnGroupScrollBarHeight;
				// We should work with all of the time slots when calculating the heading height.
				int potentialRoomForTimeSlots = this.TotalTimeSlots * this.TimeSlotHeight;

				if ( roomForTimeSlots > potentialRoomForTimeSlots )
				{
					height += roomForTimeSlots - potentialRoomForTimeSlots;
					
					// The room for time slots should be capped at the potential room.
					roomForTimeSlots = potentialRoomForTimeSlots;
				}

				// Hold onto the min visible amount so we don't have to retrieve it later.
				int minVerticalTimeSlots = this.TimeSlotHeight * this.MinimumVisibleTimeSlotsResolved;

				if ( minVerticalTimeSlots > 0 && roomForTimeSlots < minVerticalTimeSlots )
				{
					int allDayEventAreaHeight = this.DayHeaderHeightMinimum +
						DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT;

					int roomForHeadingArea = this.ControlUIElement.RectInsideBorders.Height - allDayEventAreaHeight;

					// If the control is not big enough to display the minimum amount of time slots, use all of the
					// time slots plus a portion of the heading area.
					if ( roomForHeadingArea <= minVerticalTimeSlots )
						height = ( roomForHeadingArea % this.TimeSlotHeight ) + allDayEventAreaHeight;
					else
						height = roomForHeadingArea - minVerticalTimeSlots + allDayEventAreaHeight;
				}
				else if ( roomForTimeSlots < this.TimeSlotHeight )
				{
					height += roomForTimeSlots;
				}
				else
				{
					height += roomForTimeSlots % this.TimeSlotHeight;
				}

				if ( MinimumHeadingAreaHeight > height )
					return MinimumHeadingAreaHeight;

				return height;
			}
		}

		internal float LastTimeSlotMeasureFontSize
		{
			get { return this.lastTimeSlotMeasureFontSize; }
		}

		internal int TimeSlotsPerDescriptor
		{
			get { return 60 / (int)this.timeSlotInterval; }
		}

		internal int TimeSlotHeight
		{
			get
			{
				if ( timeSlotHeightDirty && !inTimeSlotHeight_get )
				{
					this.inTimeSlotHeight_get = true;

					float fontSize = Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement.FONT_SIZE;
					string fontName = "";
					this.ResolveAppointmentFontProperties( ref fontName, ref fontSize );

					if ( fontName.Length == 0 )
						fontName = Infragistics.Win.UltraWinSchedule.DayView.AppointmentUIElement.FONT_NAME;        
          
					this.lastTimeSlotMeasureFontSize = fontSize;

					Size size = new Size( 0, 0 );
					AppearanceData appData = new AppearanceData( );
					try
					{
						Font f = new Font( fontName, fontSize );
						size = MeasureString( appData, f, "Wy" );
						f.Dispose();
					}
					catch
					{
						try
						{
							Font f = new Font( "Tahoma", fontSize );
							size = MeasureString( appData, f, "Wy");
							f.Dispose();
						}
						catch
						{
							size = MeasureString( appData, this.Font, "Wy" );
							this.lastTimeSlotMeasureFontSize = this.Font.SizeInPoints;
						}
					}

					bool office2007 = this.ViewStyleResolved == Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;
					int heightpad = office2007 ? ScheduleDrawUtility.OFFICE2007_DAYVIEW_APPOINTMENT_HEIGHT_PADDING : 5;
					this.timeSlotHeight = size.Height + heightpad;
					int maxDefaultTimeSlotHeight = timeSlotHeight;
        
					if ( !this.HideTimeSlotDescriptorArea )
					{
						Size hourSize = this.TimeSlotDescriptorAreaMetrics.HourSize;

						if ( hourSize.Height + 4 > maxDefaultTimeSlotHeight * this.TimeSlotsPerDescriptor )
						{
							this.timeSlotHeight = ( this.TimeSlotDescriptorAreaMetrics.HourSize.Height + 4 ) / this.TimeSlotsPerDescriptor;
						}
						else
						{
							this.timeSlotHeight = maxDefaultTimeSlotHeight;
						}
					}

					timeSlotHeightDirty = false;
					this.inTimeSlotHeight_get = false;

					this.calculatedTimeSlotHeight = this.timeSlotHeight;
				}

				if ( null != this.UIElement )
				{
					int headerPixels = this.DayHeaderHeightMinimum + this.AllDayEventManager.AllDayEventAreaHeight + this.OwnerHeaderHeight;

					if ( needColumnGroupScrollbar )
						headerPixels += System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
        
					int totalTimeSlotHeight = this.TotalTimeSlots * this.calculatedTimeSlotHeight + headerPixels;
					int actualRectHeight = ((UIElement)this.UIElement).RectInsideBorders.Height;

					if ( totalTimeSlotHeight < actualRectHeight )
						this.timeSlotHeight = Math.Max(1, (actualRectHeight - headerPixels) / this.TotalTimeSlots);

					if ( this.timeSlotHeight < this.minimumTimeSlotHeight)
						this.timeSlotHeight = this.minimumTimeSlotHeight;
				}

				return this.timeSlotHeight;
			}
		}

		internal int TimeSlotDescriptorHeight
		{
			get { return this.TimeSlotHeight * this.TimeSlotsPerDescriptor; }
		}

		internal int TotalTimeSlots
		{
			get
			{
				return this.GetTotalTimeSlots();
			}
		}

		internal int TotalVisibleTimeSlots
		{
			get
			{				
				int height = this.TimeSlotDescriptorAreaMetrics.Height;
				if ( height < 1 )
					return 0;

				int totalVisibleSlots = height / this.TimeSlotHeight;
				totalVisibleSlots = Math.Min( totalVisibleSlots, this.TotalTimeSlots );

				return totalVisibleSlots;
			}
		}

		/// <summary>
		/// The total number of time slot descriptors that are displayed given 
		/// the control's current height.
		/// </summary>
		internal int TotalVisibleTimeSlotDescriptors
		{
			get
			{
				int totalVisibleTimeSlotDescriptors = 0;
				int totalVisibleTimeSlots = this.TotalVisibleTimeSlots;
				int timeSlotsPerDescriptor = this.TimeSlotsPerDescriptor;
				int timeSlotsInFirstHour = this.TimeSlotsInFirstHour;
				TimeSlot firstVisibleTimeSlot = this.FirstVisibleTimeSlot;
				if ( this.firstVisibleTimeSlotIndex < timeSlotsInFirstHour )
				{
					totalVisibleTimeSlotDescriptors++;
					totalVisibleTimeSlots -= timeSlotsInFirstHour - this.firstVisibleTimeSlotIndex;
				}
				else if ( firstVisibleTimeSlot.StartTime.Minute != 0 )
				{
					totalVisibleTimeSlotDescriptors++;

					int minutesRemaining = 60 - firstVisibleTimeSlot.StartTime.Minute;
					int diff = minutesRemaining / (int)this.TimeSlotInterval;
					totalVisibleTimeSlots -= diff;
				}

				totalVisibleTimeSlotDescriptors += (int)Math.Ceiling( (double)totalVisibleTimeSlots / (double)timeSlotsPerDescriptor );
				
				// See if we go beyond the total available descrioptors.
				totalVisibleTimeSlotDescriptors = Math.Min( totalVisibleTimeSlotDescriptors,
					this.TotalTimeSlots );

				return totalVisibleTimeSlotDescriptors;
			}
		}

		#endregion DayAreaMetrics

		#region FirstTimeSlotHeaders

		/// <summary>
		/// Index of the FirstVisibleTimeSlot in the TimeSlots collection.
		/// </summary>
		internal int FirstVisibleTimeSlotIndex
		{
			get
			{
				if ( this.firstVisibleTimeSlotIndex > this.LargestAllowableFirstVisibleTimeSlotIndex )
					this.firstVisibleTimeSlotIndex = this.LargestAllowableFirstVisibleTimeSlotIndex;
				return this.firstVisibleTimeSlotIndex;
			}
			set
			{
				if ( value != this.firstVisibleTimeSlotIndex )
				{
					int pos = 0;
					if ( value < 0 )
					{
						pos = 0;
					}
					else if ( value > this.LargestAllowableFirstVisibleTimeSlotIndex )
					{
						pos = this.LargestAllowableFirstVisibleTimeSlotIndex;
					}
					else
					{
						pos = value;
					}

					BeforeDayViewScrollEventArgs e = new BeforeDayViewScrollEventArgs( TimeSlots[ pos ] );
					if ( !this.initializing )
						this.FireEvent( DayViewEventIds.BeforeScroll, e );

					if ( !e.Cancel || this.initializing )
					{
						this.firstVisibleTimeSlotIndex = pos;

						// Clear any set "more items" inditators since they may no longer be in
						// view.
						this.InViewColumns.ResetShowMoreItemsIndicators();

						((UIElement)ControlUIElement).DirtyChildElements( false );
						((UIElement)ControlUIElement).Invalidate( true );

						if ( !this.initializing )
						{
							AfterDayViewScrollEventArgs afterEvent = new AfterDayViewScrollEventArgs( TimeSlots[ this.firstVisibleTimeSlotIndex ] );
							this.FireEvent( DayViewEventIds.AfterScroll, afterEvent );
						}

                        if ( this.InPlaceApptEditManager.EditInProgress )
                        {
                            bool displayAllDay = this.DisplayAppointmentInAllDayEventArea( this.InPlaceApptEditManager.Appointment );
                            
                            // If the appointment to edit is an all day event, let the all day event areas handle the visibility.
                            if ( displayAllDay )
                                return;

                            bool inView = this.IsAppointmentInView( this.InPlaceApptEditManager.Appointment, this.InPlaceApptEditManager.AppointmentDate );
                            if ( inView )
                                return;

                            this.InPlaceApptEditManager.EndCurrentEdit( true, true );
                        }
					}
				}
			}
		}

		/// <summary>
		/// Index in the timeslot collection of the last visible time slot.
		/// </summary>
		internal int LastVisibleTimeSlotIndex
		{
			get
			{
				return this.firstVisibleTimeSlotIndex + this.TotalVisibleTimeSlots - 1;
			}
		}

		#endregion FirstTimeSlotHeaders

		#region GroupScrollPositions

		internal int LargestColumnScrollPosition
		{
			get
			{
				int columnsVisible = this.InViewColumnCount;
				int groupCount = this.LogicalGroupCount;
				bool useAllColumnsInMaxCalc = DayViewColumnScrolling.ColumnsAcrossGroups == this.ColumnScrollingResolved || 1 == groupCount;

				if ( useAllColumnsInMaxCalc )
					return this.LogicalColumnCount - columnsVisible;

				int visibleGroupCount = this.InViewGroupCount;
				int columnsVisiblePerGroup = columnsVisible / visibleGroupCount;
				int totalColumnsPerGroup = this.LogicalColumnCount / groupCount;

				return Math.Max( 0, totalColumnsPerGroup - columnsVisiblePerGroup );
			}
		}

		internal int LargestGroupScrollPosition
		{
			get
			{
				int groupCount = this.LogicalGroupCount;
				if ( DayViewColumnScrolling.ColumnsAcrossGroups == this.ColumnScrollingResolved || 1 == groupCount )
					return 0;
	
				int visibleGroupCount = this.InViewGroupCount;
				return Math.Max( 0, groupCount - visibleGroupCount );
			}
		}

		#endregion GroupScrollPositions

		#region Metrics

		internal int LargestAllowableFirstVisibleTimeSlotIndex
		{
			get
			{
				return Math.Min( this.TotalTimeSlots - 1, this.TotalTimeSlots - this.TotalVisibleTimeSlots);
			}
		}

		internal Font TimeSlotDescriptorSmallFont
		{
			get
			{
				FontStyle style = FontStyle.Regular;

				if ( DefaultableBoolean.True == Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.SMALL_FONT_BOLD )
					style |= FontStyle.Bold;
				if ( DefaultableBoolean.True == Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.SMALL_FONT_ITALIC )
					style |= FontStyle.Italic;
				if ( DefaultableBoolean.True == Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.SMALL_FONT_STRIKEOUT )
					style |= FontStyle.Strikeout;
				if ( DefaultableBoolean.True == Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.SMALL_FONT_UNDERLINE )
					style |= FontStyle.Underline;
            
				Font f = null;

				try
				{
					f = new Font(   Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.SMALL_FONT_NAME,
						Infragistics.Win.UltraWinSchedule.DayView.TimeSlotDescriptorUIElement.SMALL_FONT_SIZE,
						style );
				}
				catch {}
            
				if ( null == f )
					return this.Font;

				return f;
			}
		}

		#endregion Metrics

		#region NeedColumnGroupScrollBar

		internal bool NeedGroupScrollButtons
		{
			get
			{
				switch ( this.ColumnScrollingResolved )
				{
					case DayViewColumnScrolling.ColumnsAndGroupsSeparately:
					case DayViewColumnScrolling.GroupScrollButtonsOnly:
						return this.InViewGroupCount < this.LogicalGroupCount;

					default:
						return false;
				}
			}
		}

		internal bool NeedColumnGroupScrollBar
		{
			get
			{
				if ( this.inNeedColumnGroupScrollBar )
					return this.needColumnGroupScrollbar;

				this.inNeedColumnGroupScrollBar = true;

				try
				{
					bool oldNeedColumnGroupScrollbar = this.needColumnGroupScrollbar;
					DayViewColumnScrolling scrolling = this.ColumnScrollingResolved;
					switch ( scrolling )
					{
						case DayViewColumnScrolling.None:
						case DayViewColumnScrolling.GroupScrollButtonsOnly:
							needColumnGroupScrollbar = false;
							break;
						case DayViewColumnScrolling.ColumnsAcrossGroups:
							needColumnGroupScrollbar = InViewColumnCount < LogicalColumnCount;
							break;
						case DayViewColumnScrolling.GroupScrollbarOnly:
							needColumnGroupScrollbar = InViewGroupCount < LogicalGroupCount;
							break;
						case DayViewColumnScrolling.ColumnsWithinGroupsOnly:
						case DayViewColumnScrolling.ColumnsAndGroupsSeparately:
							// check the logicalgroupcount first, because we don't want
							// to compare against zero
							int logicalGroupCount = LogicalGroupCount;
							int visibleGroupCount = InViewGroupCount;
							int totalColumnsPerGroup = logicalGroupCount > 0 ?
								LogicalColumnCount / logicalGroupCount : 0;
							int columnsVisiblePerGroup = visibleGroupCount > 0 ?
								InViewColumnCount / visibleGroupCount : 0;
							needColumnGroupScrollbar = columnsVisiblePerGroup < totalColumnsPerGroup;
							break;
					}

					if ( oldNeedColumnGroupScrollbar != needColumnGroupScrollbar )
						this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;

					return needColumnGroupScrollbar;
				}
				finally
				{
					this.inNeedColumnGroupScrollBar = false;
				}
			}
		}

		#endregion NeedColumnGroupScrollBar

		#region NeedTimeSlotScrollBar

		internal bool NeedTimeSlotScrollBar
		{
			get
			{
				if ( !ScrollbarVisible )
					return false;

				return this.TotalVisibleTimeSlots < this.TotalTimeSlots;
			}
		}

		#endregion NeedTimeSlotScrollBar

		#region OwnerHeaders

		/// <summary>
		/// Returns the width in pixels of the ScrollBar
		/// </summary>
		internal int ScrollBarWidth
		{
			get 
			{
				this.ConfigureTimeSlotScrollBar();
				if ( null != this.timeSlotScrollBar && cachedNeededTimeSlotScrollBar )
					return System.Windows.Forms.SystemInformation.VerticalScrollBarWidth; 

				return 0;
			}
		}

		internal Infragistics.Win.UltraWinScrollBar.ScrollBarInfo TimeSlotScrollBar
		{
			get
			{
				this.ConfigureTimeSlotScrollBar();
				return this.timeSlotScrollBar;
			}
		}

		internal int DayAreaHeight
		{
			get
			{
				// get the size in pixels of the descriptor area
				int descriptorAreaHeight = this.TimeSlotDescriptorAreaMetrics.Height;

				if ( this.ViewStyleResolved == ViewStyle.Office2007 )
					descriptorAreaHeight += 2;

				return descriptorAreaHeight;
			}
		}

		internal int DayAreaWidth
		{
			get
			{
				return ControlUIElement.RectInsideBorders.Width -  this.ScrollBarWidth - this.TimeSlotDescriptorAreaMetrics.ContainerWidth;
			}
		}

		internal int HeadingAreaWidth
		{
			get
			{
				return this.DayAreaWidth;
			}
		}

		/// <summary>
		/// The height in pixels of the owner header area
		/// </summary>
		internal int OwnerHeaderHeight
		{
			get
			{
				if ( !this.ShowOwnerHeaderResolved )
					return 0;
				
				if ( this.ownerHeaderHeightVersion != this.CalendarInfo.VisibleOwners.Version )
				{
					AppearanceData appData = new AppearanceData();
					AppearancePropFlags requestedValues = AppearancePropFlags.FontData | AppearancePropFlags.ImageVAlign | AppearancePropFlags.Image;
					this.ResolveOwnerHeaderAppearance( null, ref appData, ref requestedValues );
            
					int ownerAreaHeight = 0;

					System.Drawing.Image image = appData.Image as System.Drawing.Image;

					if ( null != image )
						ownerAreaHeight = image.Size.Height;
							
					// loop through the owners and make the height the height of the
					// max image or text
					foreach ( Owner owner in this.CalendarInfo.VisibleOwners )
					{
						if ( !owner.HasHeaderAppearance )
							continue;

						// modify the appdata
						if ( owner.HeaderAppearance.FontData.SizeInPoints > appData.FontData.SizeInPoints )
							appData.FontData.SizeInPoints = owner.HeaderAppearance.FontData.SizeInPoints;

						image = owner.HeaderAppearance.Image as System.Drawing.Image;
						if ( null == image )
							continue;

						if ( image.Size.Height > ownerAreaHeight )
							ownerAreaHeight = image.Size.Height;
					}
            
					// get the height of the text
					Size size = MeasureString( appData, null, "Wy" );

					// Increased the height a bit to include border.
					int ownerHdrHeightPad = this.UseFlatModeResolved ? 2 : 3;

					this.ownerHeaderHeight = Math.Max( ownerAreaHeight, size.Height ) + ownerHdrHeightPad;

					this.ownerHeaderHeightVersion = this.CalendarInfo.VisibleOwners.Version;
				}

				return this.ownerHeaderHeight;
			}
		}

		internal int DayHeaderHeightMinimum
		{
			get
			{
				// If the DayHeader is hidden, we should compute the DayHeaderHeight as 0.
				if (this.ShowDayHeader == false)
					return 0;

				if ( this.dayHeaderHeightDirty )
				{
					float fontSize = DayHeaderUIElement.FONT_SIZE;
					string fontName = "";
					this.ResolveDayHeaderFontProperties(ref fontName, ref fontSize);

					if (fontName.Length == 0)
						fontName = DayHeaderUIElement.FONT_NAME;
					
					Size size = Size.Empty;

					Font dayHeaderFont = null;
					try
					{
						dayHeaderFont = new Font(fontName, fontSize);
					}
					catch {}

                    // Create a default AppearanceData to use for measuring
                    AppearanceData apData = new AppearanceData();

					if (dayHeaderFont != null)
						size = this.MeasureString(apData, dayHeaderFont, "Wy");
					else
						size = this.MeasureString(apData, this.Font, "Wy" );

					if (dayHeaderFont != null)
						dayHeaderFont.Dispose();

					ViewStyle viewStyle = this.ViewStyleResolved;

					int heightpad = viewStyle == ViewStyle.Standard ? 2 : 4;

					this.dayHeaderHeightMinimum = size.Height + heightpad;

					dayHeaderHeightDirty = false;
				}

				return dayHeaderHeightMinimum;
			}
		}

		internal int DayHeaderHeight
		{
			get
			{
				if ( !CalendarInfo.AllowAllDayEvents )
				{
					// Return the typical value in this case to avoid any math errors on the otherside
					//
					return this.HeadingAreaHeight - this.OwnerHeaderHeight;
				}

				return DayHeaderHeightMinimum;
			}
		}
		#endregion OwnerHeaders
        
		#region MoreItemsIndicator

		/// <summary>
		/// Reminder icon shown in appointments with reminders.
		/// </summary>
		/// <remarks>
		/// This method will get an image that will be used for reminders in
		/// appointments. If the image resource has not been loaded yet it will
		/// be loaded and cached. Otherwise it will just return the cached
		/// reference.
		/// </remarks>
		/// <returns>Image used for reminders</returns>
		internal Image ReminderImage
		{
			get
			{
				if ( null == reminderImage )
				{
					System.Type t = typeof(UltraDayView);
					System.IO.Stream stream = 
						t.Module.Assembly.GetManifestResourceStream(t, "bell.ico");
					System.Drawing.Icon icon = new System.Drawing.Icon(stream);
					reminderImage = icon.ToBitmap();
					icon.Dispose();
					stream.Close();
				}
				return reminderImage;
			}
		}

		internal Image MoreItemsUpImage
		{
			get
			{
				// If the moreItemsImagesDirty flag is set then we need to regenerate the image.
				Image oldImage = null;

				if ( null != this.moreItemsUpImage && this.moreItemsImagesDirty )
				{
					oldImage = this.moreItemsUpImage;
					moreItemsUpImage = null;
				}

				if ( null == moreItemsUpImage )
					moreItemsUpImage = MoreActivityIndicator.GetMoreActivityIndicator(this.ScheduleControlRole, false);
				
				if ( null != oldImage )
					oldImage.Dispose();

				return moreItemsUpImage;
			}
		}

		internal Image MoreItemsDownImage
		{
			get
			{
				// If the moreItemsImagesDirty flag is set then we need to regenerate the image.
				Image oldImage = null;

				if ( null != this.moreItemsDownImage && this.moreItemsImagesDirty )
				{
					oldImage = this.moreItemsDownImage;
					moreItemsDownImage = null;
				}

				if ( null == moreItemsDownImage )
					moreItemsDownImage = MoreActivityIndicator.GetMoreActivityIndicator(this.ScheduleControlRole, true);

				if ( null != oldImage )
					oldImage.Dispose();

				return this.moreItemsDownImage;
			}
		}

		internal bool ShowMoreItemsUpIndicator
		{
			get
			{
				if ( this.HideMoreActivityIndicator )
					return false;
			
				return showMoreItemsUpIndicator;
			}
			set
			{
				showMoreItemsUpIndicator = value;
			}
		}

		internal bool ShowMoreItemsDownIndicator
		{
			get
			{
				if ( this.HideMoreActivityIndicator )
					return false;

				return showMoreItemsDownIndicator;
			}
			set
			{
				showMoreItemsDownIndicator = value;
			}
		}

		#endregion MoreItemsIndicator

		#region Transactio                          

		internal AllDayEventManager AllDayEventManager
		{
			get{ return this.allDayEventManager; }
		}

		internal AppointmentResizeData AppointmentResizeData
		{
			get
			{
				if ( null == this.apptResizeData )
					this.apptResizeData = new AppointmentResizeData( );

				return this.apptResizeData;
			}
		}

		internal AppointmentDragData AppointmentDragData
		{
			get{ return this.appointmentDragData; }
			set{ this.appointmentDragData = value; }
		}

		#endregion

		#region ToolTip

		internal ToolTip ToolTip
		{
			get
			{
				if ( null == this.toolTip )
				{
					toolTip = new ToolTip(this);
				}
				return toolTip;
			}
		}

		#endregion // ToolTip

		#region InPlaceEdit

		internal InPlaceApptEditManager InPlaceApptEditManager
		{
			get
			{
				if ( null == this.inPlaceApptEditManager )
				{
					this.inPlaceApptEditManager = new InPlaceApptEditManager(this);
				}

				return this.inPlaceApptEditManager;
			}
		}

		#endregion InPlaceEdit

		#region Miscellaneous

		#region MoreLogicalItems
        
		/// <summary>
		/// Returns true if the hour descriptors should use the large font.
		/// </summary>
		internal bool UseLargeFontOnHourElement
		{
			get 
			{ 
				return this.TimeSlotsPerDescriptor > 1 && 
					this.TimeSlotDescriptorLabelStyleResolved == Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorLabelStyle.HourOnly; 
			}
		}

		/// <summary>
		/// Returns the number of logical groups.
		/// </summary>
		internal int LogicalGroupCount
		{
			get
			{
				switch ( this.groupingStyle )
				{
					case DayViewGroupingStyle.DateWithinOwner:
					{
						return Math.Max( 1, this.CalendarInfo.VisibleOwners.Count );
					}
					case DayViewGroupingStyle.OwnerWithinDate:
					{
						return  this.VisibleDays.Count;
					}
					default:
						return 1;
				}
			}
		}

		/// <summary>
		/// Returns the number of logical owners.
		/// </summary>
		/// <remarks>
		/// <p class="body"> 
		/// When there is no grouping, a single logical owner is returned. </p>
		/// </remarks>
		internal int LogicalOwnerCount
		{
			get
			{
				if ( this.groupingStyle == DayViewGroupingStyle.None )
					return 1;
				return this.CalendarInfo.VisibleOwners.Count;
			}
		}

		#endregion MoreLogicalItems
		
		#region StateProperties

		#region DoubleClickReceived

		internal bool DoubleClickReceived
		{
			get{ return this.doubleClickReceived; }
			set{ this.doubleClickReceived = value; }
		}

		#endregion DoubleClickReceived

		#region HeadingAreaHeights

		internal int MinimumTimeSlotHeight
		{
			get
			{
				return this.minimumTimeSlotHeight;
			}
			set
			{
				if ( this.minimumTimeSlotHeight == value )
					return;

				this.minimumTimeSlotHeight = value;

				bool timeSlotHeightDirty = true;
				if ( this.timeSlotHeight < value )
					this.timeSlotHeight = value;
				else if ( value < this.calculatedTimeSlotHeight )
					this.timeSlotHeight = this.calculatedTimeSlotHeight;
				else
					timeSlotHeightDirty = false;

				if ( timeSlotHeightDirty )
				{
					this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;
					this.dayHeaderHeightDirty = true;
				}
			}
		}

		internal int MinimumHeadingAreaHeight
		{
			get
			{
				return this.minimumHeadingAreaHeight;
			}
			set
			{
				this.minimumHeadingAreaHeight = value;
				this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;
				this.dayHeaderHeightDirty = true;

				if ( null != this.ControlUIElement )
					((UIElement)ControlUIElement).DirtyChildElements( false );
			}
		}

		internal float PrintTimeSlotFontSize
		{
			get { return this.printTimeSlotFontSize; }
			set 
			{
				if (value != this.printTimeSlotFontSize)
				{
					this.printTimeSlotFontSize = value;
					this.DirtyCachedHeights();
				}
			}
		}

		#endregion HeadingAreaHeights

		#endregion StateProperties

		#endregion Miscellaneous

		#region DayViewLogic

		#region OwnerColumnHeader

		internal bool ShowDayHeader
		{
			get { return this.showDayHeader; }
			set 
			{ 
				this.showDayHeader = value; 
				this.DirtyCachedHeights();
			}
		}

		#endregion OwnerColumnHeader
        
		#endregion DayViewLogic

		#endregion Internal Methods
    
		#region Interface Implementations

		#region ISelectionManager

		bool ISelectionManager.ActivateItem( Infragistics.Shared.ISelectableItem item )
		{
			// Don't focus the control if we are in edit mode
			//
			Appointment appt = item as Appointment;

			bool focusInEditMode = null != appt && this.EditorInfoProvider.IsActivityInEditMode( appt );

			if ( null!=item && 
				!this.Focused && 
				!focusInEditMode )
			{
				ScheduleUtilities.FocusIGControl(this);
			}

			return false;
		}
		void ISelectionManager.ClearInitialSelection( ){ }
		void ISelectionManager.EnterSnakingMode( Infragistics.Shared.ISelectableItem item ){ }

		/// <summary>
		/// Scrolls the control if the mouse hovered over the edge.
		/// </summary>
		/// <param name="timerInterval"></param>
		void ISelectionManager.DoDragScrollVertical( int timerInterval )
		{
			// get the mouse position
			Point pt = this.PointToClient(System.Windows.Forms.Cursor.Position);
			Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement element = 
				this.DayAreaNearestPoint( pt );

			bool autoScrolled = false;

			if ( pt.Y < element.Rect.Top + this.TimeSlotHeight )
			{
				// we are over the top time slot so try to auto
				// scroll up and select the previous time slots
				if ( FirstVisibleTimeSlotIndex > 0 )
				{
					ScrollBy( -1 );
					autoScrolled = true;
				}
			}
			else 
			{
				// we are below the top time slot so try to auto
				// scroll down and select the next time slots
				if ( this.LastVisibleTimeSlotIndex < this.TotalTimeSlots-1)
				{
					ScrollBy( 1 );
					autoScrolled = true;
				}
			}
			if ( autoScrolled && timeSlotPivot != null && appointmentDragData == null )
			{
				// get the time slot closest to where the drag point is
				// and use it to extend the date range selection to it
				if ( this.selectingTimeSlots || this.AppointmentResizeData.Resizing )
				{
					SelectableTimeSlot sti = (SelectableTimeSlot)
						this.TimeSlotNearestPoint(pt, false).SelectableItem;

					if (sti != null)
					{
						ISelectionStrategy strategy = new SelectionStrategyContiguous( (ISelectionManager)this );

						if ( this.selectingTimeSlots )
							sti.Type = SelectableTimeSlotType.TimeSlotSelection;
						else
							sti.Type = SelectableTimeSlotType.AppointmentResizing;

						strategy.ProcessKeyBoardItem( sti, true, false );
					}
				}
			}
		}
        

		#endregion ISelectionManager

		#endregion Interface Implementations
	}
	#endregion UltraDayView
}
