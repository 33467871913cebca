using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.EmbeddableEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinActivityControlBase.Serialization;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinSchedule.RecurrentAppointmentDialog;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;





namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An Infragistics control used to view appointments in one or more day columns.
	/// </summary>
	public partial class UltraDayView : ControlWithActivityBase,

				Infragistics.Shared.IUltraLicensedComponent, 
                ISilentTextBoxOwner, ISelectionManager, IEmbeddableEditorOwner, IValidatorClient
	{
        #region Region: BorderStyle

        internal UIElementBorderStyle BorderStyleResolved
        {
            get
            {
                return this.GetResolvedControlBorderStyle((base.BorderStyle), UIElementBorderStyle.None);
            }
        }

        #endregion BorderStyle

        #region Region: ColumnScrolling
		[Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_ColumnScrolling")]
        public DayViewColumnScrolling ColumnScrolling
        {
            get
            {
                return this.columnScrolling;
            }
            set
            {
                if (value != this.columnScrolling)
                {
                    if ( !Enum.IsDefined( typeof( DayViewColumnScrolling ), value ) )
                        throw new ArgumentOutOfRangeException( "DayViewColumnScrolling" );
                    this.columnScrolling = value;
                    
                    this.DirtyColumnGroupScrollbar( );
                    this.NotifyPropChange( PropertyIds.ColumnScrolling );
                }
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeColumnScrolling() 
		{
            return this.columnScrolling != DayViewColumnScrolling.Default;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public void ResetColumnScrolling() 
		{
			this.ColumnScrolling = DayViewColumnScrolling.Default;
		}
		
		// Added the resolved property of ColumnScrolling.
        /// <summary>
        /// Resolved value of the ColumnScrolling property.
        /// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
        public DayViewColumnScrolling ColumnScrollingResolved
		{
            get
            {
                return DayViewColumnScrolling.Default != this.columnScrolling ? this.columnScrolling : DayViewColumnScrolling.ColumnsAcrossGroups;
            }
		}
		#endregion ColumnScrolling

		// Implemented bidi appointment navigation which allows appointments to be navigated 
		// in the visual nati order in bidi (like left to right appointments being navigated
		// from left to right irrespective of week flow direction). Added CurrentState property.
		//
		#region State
		
		/// <summary>
		/// Provides information about the current state of the control.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraDayViewState CurrentState
		{
			get
			{
				UltraDayViewState state = UltraDayViewState.None;

                if ( this.InPlaceApptEditManager.EditInProgress || this.InPlaceApptEditManager.EditIsPending )
					state |= UltraDayViewState.AppointmentInEdit;

				if ( this.selectingTimeSlots )
					state |= UltraDayViewState.SelectingTimeSlots;

                if (null != this.appointmentDragData)
					state |= UltraDayViewState.DraggingAppointments;

                if (this.selectedTimeSlotRange != null)
				{
					if ( this.selectedTimeSlotRange.StartDateTime.Date > DateTime.MinValue &&
						 this.selectedTimeSlotRange.EndDateTime.Date > DateTime.MinValue )
					{
						state |= UltraDayViewState.TimeSlotSelected;
					}
				}
                
				if ( this.SelectedVisibleDays.Count > 0 )
					state |= UltraDayViewState.VisibleDaySelected;

				if ( this.AppointmentResizeData.Resizing )
					state |= UltraDayViewState.ResizingAppointment;

				if ( this.CalendarInfo.SelectedAppointments.Count > 0 )
					state |= UltraDayViewState.AppointmentsSelected;

                if ( this.selectedTimeSlotRange != null )
				{
					DateTime start  = this.selectedTimeSlotRange.StartDateTime.Date;
					DateTime end    = this.selectedTimeSlotRange.EndDateTime  .Date;

					if ( this.CalendarInfo.GetClosestSelectableDate( start, ClosestDayToReturn.Before, ref start ) )
						state |= UltraDayViewState.PreviousDayIsInMinMaxRange;

					if ( this.CalendarInfo.GetClosestSelectableDate( end, ClosestDayToReturn.After, ref end ) )
						state |= UltraDayViewState.NextDayIsInMinMaxRange;
				}		

				if ( GroupingStyle != DayViewGroupingStyle.NoGrouping )
				{
					state |= UltraDayViewState.Grouping;

					if ( this.ActiveOwnerLocked )
						state |= UltraDayViewState.ActiveOwnerLocked;
				}	

				if ( autoAppointmentCreate )
					state |= UltraDayViewState.AutoAppointmentCreate;

				return state;
			}
		}
		#endregion State

		// Added Cursor overide. The implementation is the same as Font and Color properties.
		//
		#region Cursor

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override Cursor Cursor 
		{
			get
			{
				return base.Cursor;
			}
			set 
			{ 
				base.Cursor = value;
			}
		}

		#endregion Cursor

		#region Region: EditAppearance

		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_EditAppearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase EditAppearance
        {    
            get 
            {

                // instantiate the appearance holder if necessary
                //
                if (this.editAppearanceHolder == null)
				{
					this.editAppearanceHolder = new AppearanceHolder();

					// hook up appearance holder notifications
					//
					this.editAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);				
				}

                this.editAppearanceHolder.Collection =  this.Appearances;

                return this.editAppearanceHolder.Appearance;
            }
            set
            {
                if ( this.editAppearanceHolder == null || 
                     !this.editAppearanceHolder.HasAppearance || 
                     (value != this.editAppearanceHolder.Appearance) )
                {
                    if ( this.editAppearanceHolder == null )
                    {
                        this.editAppearanceHolder = new AppearanceHolder();

                        // hook up the property change notifications
                        //
                        this.editAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);

                    }
                    editAppearanceHolder.Collection = this.Appearances;

                    this.editAppearanceHolder.Appearance = value;
                    

                    // force a repaint
                    //
                    this.Invalidate();

                    // fire the property notification
                    //
                    this.NotifyPropChange(PropertyIds.EditAppearance);
                }
                
            }
        }

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool HasEditAppearance
        { 
            get
            {
                return ( this.editAppearanceHolder != null && this.editAppearanceHolder.HasAppearance );
            }
        }
		
		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeEditAppearance() 
		{
            return this.HasEditAppearance && this.editAppearanceHolder.ShouldSerialize();
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetEditAppearance() 
		{
            if( this.HasEditAppearance )
                this.editAppearanceHolder.Reset();
		}
		#endregion EditAppearance

		#region Region: EventManager

		// Added EventManager property. Added this region
		// 
		#region EventManager 

		/// <summary>
		///  Provides access to the common event manager (<see cref="DayViewEventManager"/>).
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DayViewEventManager EventManager
		{
			get
			{
                if (null == this.eventManager)
                    this.eventManager = new DayViewEventManager(this);

				return this.eventManager;
			}
		}

		#endregion EventManager

		#endregion Region: EventManager

		// Added ability to set and get the first visible time slot.
		//
		#region FirstVisibleTimeSlot

		/// <summary>
		/// Specifies or retrieves the first visible time slot.
		/// </summary>
		/// <remarks>
		/// <p class="body">Determines or updates the first visible time slot in the control. The first visible time slot 
		/// is the first time slot (in day view) or group of time slots (in month view) that appears at the top of the day view. 
		/// After scrollbar scrolling, the top time slot or group of time slots in day view are not necessarily the first visible time slot. </p>
		/// <p class="body">Setting the FirstVisibleTimeSlot property of UltraDayView will scroll the control to display the specified time slot.</p>
		/// </remarks>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TimeSlot FirstVisibleTimeSlot
		{
			get
			{
				return this.TimeSlots[ this.FirstVisibleTimeSlotIndex ];
			}
			set
			{
				if ( value.Index != this.FirstVisibleTimeSlotIndex )
				{
					this.ResetTimeSlotScrollbarMetrics( );

					this.FirstVisibleTimeSlotIndex = value.Index;

					this.NotifyPropChange( PropertyIds.FirstVisibleTimeSlot );
				}
			}
		}

		#endregion // FirstVisibleTimeSlot

		#region Region: Font, ForeColor

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
				base.Font = value;
            }
        }

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}
		#endregion Font, ForeColor

        #region Region: GroupingStyle

		[Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_GroupingStyle")]
        public DayViewGroupingStyle GroupingStyle
        {
            get
            {
                return groupingStyle;
            }
            set
            {
                if (value != groupingStyle)
                {
                    if ( !Enum.IsDefined( typeof( DayViewGroupingStyle ), value ) )
                        throw new ArgumentOutOfRangeException( "DayViewGroupingStyle" );
                    groupingStyle = value;

                    this.NotifyPropChange(PropertyIds.GroupingStyle);
                }
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeGroupingStyle() 
		{
            return groupingStyle != DayViewGroupingStyle.NoGrouping;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetGroupingStyle() 
		{
            this.GroupingStyle = DayViewGroupingStyle.NoGrouping;
		}
		#endregion GroupingStyle

		#region Region: ScrollbarVisible

		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_ScrollbarVisible")]
        public bool ScrollbarVisible
        {
            get
            {
                return scrollbarVisible;
            }
            set
            {
                if (value != scrollbarVisible)
                {
                    scrollbarVisible = value;

                    this.ControlUIElement.DirtyChildElements();

                    this.NotifyPropChange(PropertyIds.ScrollbarVisible);
                }
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeScrollbarVisible() 
		{
            return scrollbarVisible != true;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetScrollbarVisible() 
		{
            this.ScrollbarVisible = true;
		}

		#endregion ScrollbarVisible

		#region Region: HideTimeSlotDescriptorArea

		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_HideTimeSlotDescriptorArea")]
        public bool HideTimeSlotDescriptorArea
        {
            get
            {
                return hideTimeSlotDescriptorArea;
            }
            set
            {
                if (value != hideTimeSlotDescriptorArea)
                {
                    hideTimeSlotDescriptorArea = value;

					this.TimeSlotDescriptorAreaMetrics.WidthDirty = true;

					// Added code so the color bars only display when needed.
					//
					// In multi-day view there is a time slot descriptor on the left side of the
					// each day.
					//
					this.VerifyCurrentTimeIndicatorVisibility( );

                    this.ControlUIElement.DirtyChildElements();

                    this.NotifyPropChange(PropertyIds.HideTimeSlotDescriptorArea);
                }
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeHideTimeSlotDescriptorArea() 
		{
            return this.hideTimeSlotDescriptorArea;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetHideTimeSlotDescriptorArea() 
		{
            this.HideTimeSlotDescriptorArea = false;
		}
		#endregion HideTimeSlotDescriptorArea

		#region Region: IdleTimeBarColor

		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_IdleTimeBarColor")]
        public Color IdleTimeBarColor
        {
            get
            {
                return idleTimeBarColor;
            }
            set
            {
                if (value != idleTimeBarColor)
                {
                    idleTimeBarColor = value;

                    this.Invalidate();

                    this.NotifyPropChange(PropertyIds.IdleTimeBarColor);
                }
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeIdleTimeBarColor() 
		{
            return idleTimeBarColor != Color.White;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetIdleTimeBarColor() 
		{
            IdleTimeBarColor = Color.White;
		}
		#endregion IdleTimeBarColor

		#region Region: InViewColumns, InViewColumnCount, InViewGroupCount

		/// <summary>
		/// A collection of <see cref="InViewColumn"/> objects.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public InViewColumnsCollection InViewColumns
		{
			get
			{
				if ( null == inViewColumns )
					inViewColumns = new InViewColumnsCollection( this );
				return inViewColumns;
			}
		}
		
		/// <summary>
		/// The number of logical columns displayed in view.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int InViewColumnCount
		{
            get
            {
                return GetInViewColumnCount( preferredColumnWidth );
            }
		}

		/// <summary>
		/// the same as the public InViewColumnCount except taking the preferredColWidth
		/// parameter to determine the width of the columns instead of the preferredColumnWidth.
		/// </summary>
		/// <param name="preferredColWidth"></param>
		/// <returns></returns>
		internal int GetInViewColumnCount ( int preferredColWidth )
		{
			int logicalColumnCount = this.LogicalColumnCount;
			int cnt = logicalColumnCount;

			int dayAreaWidth = 0;
			if ( ! initializing && IsHandleCreated )
				dayAreaWidth = this.DayAreaWidth;

			if ( preferredColWidth > 0 && dayAreaWidth > 0 )
			{
				cnt = Math.Max( 1, dayAreaWidth / preferredColWidth );
				cnt = Math.Min( cnt, logicalColumnCount );
			}
			else if ( preferredInViewColumnCount > 0 )
			{
				cnt = Math.Min( preferredInViewColumnCount, logicalColumnCount );
			}
			else
			{
				// If both PreferredColumnWidth and PreferredInViewColumnCount are
				// not specified, then show all the logical columns.
				//
				cnt = logicalColumnCount;
			}

			// Don't display more logical columns than the number of columns
			// that can fit the available horizontal space with column width
			// atleast MinimumColumnWidth wide.
			// 
			if ( dayAreaWidth > 0 )
				cnt = Math.Min( cnt, Math.Max( 1, dayAreaWidth / MinimumColumnWidth ) );

			if ( 0 == logicalColumnCount )
				return 0;

			// Don't allow partial groups to be displayed when grouping.
			//
			if ( DayViewColumnScrolling.ColumnsAcrossGroups != ColumnScrollingResolved &&
				DayViewGroupingStyle.NoGrouping != groupingStyle )
			{
				int groupCount = this.LogicalGroupCount;
				int cntInGroup = logicalColumnCount / groupCount;
				int inViewGroupCount;

				// If PreferredInViewGroupCount is specified, then find that number of in-view groups.
				//
				if ( preferredInViewGroupCount > 0 )
				{
					inViewGroupCount = Math.Min( preferredInViewGroupCount, groupCount );
				}
				else
				{
					// Otherwise adjust the number of visible columns in order to minimize
					// horizintal scrolling. We don't want part of group a in view and the rest of
					// it out of view.
					//
					// If PreferredInViewColumnCount is specified, then calculate the number of in-view
					// groups as the cnt (number of columns to show) divided by columns in each group.
					//
					if ( ( 0 == preferredColWidth || 0 == dayAreaWidth ) && preferredInViewColumnCount > 0 )
					{
						inViewGroupCount = 1 + ( cnt - 1 ) / cntInGroup;
						inViewGroupCount = Math.Min( inViewGroupCount, groupCount );
					}
					else
						// Show at least 1 group instead of 1 column.
						// 
						inViewGroupCount = Math.Max( 1, cnt / cntInGroup );
				}

				inViewGroupCount = Math.Min( inViewGroupCount, cnt );

				// Now calculate the in-view column count which is the number of in-view groups multiplied with
				// number of columns in the largest group. This way we won't partial groups to be displayed in
				// view.
				//
				if ( inViewGroupCount > 0 )
				{
					cnt = Math.Min( cnt, cntInGroup * inViewGroupCount );
					cnt /= inViewGroupCount;
					cnt *= inViewGroupCount;
				}
			}

			return cnt;
		}

		/// <summary>
		/// The number of groups displayed in view.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int InViewGroupCount
		{
			get
			{
				if ( DayViewGroupingStyle.NoGrouping == groupingStyle ) 
					return 1;

				int groupCount = LogicalGroupCount;
				if ( groupCount < 2 )
					return 1;

				int cntInGroup = LogicalColumnCount / groupCount;
				int inViewColumnCount = InViewColumnCount;

				if ( DayViewColumnScrolling.ColumnsAcrossGroups == ColumnScrollingResolved )
					return ( inViewColumnCount + cntInGroup - 1 ) / cntInGroup;

				int maxGroupCount;
				if ( preferredInViewGroupCount > 0 )
					maxGroupCount = Math.Min( preferredInViewGroupCount, groupCount );
				else
					maxGroupCount = groupCount;

				if ( cntInGroup < 2 )
					return inViewColumnCount;

				if ( preferredInViewGroupCount > 0 )
					return Math.Min( maxGroupCount, inViewColumnCount );

				return 1 + ( inViewColumnCount - 1 ) / cntInGroup;
			}
		}
		#endregion InViewColumns, InViewColumnCount, InViewGroupCount

        #region Region: KeyActionMappings

		#region KeyActionMappings

		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public UltraDayViewKeyActionMappings KeyActionMappings
        {
            get
            {
                if(keyActionMappings == null)
                    keyActionMappings = new UltraDayViewKeyActionMappings();
                return keyActionMappings;
            }
        }

		#endregion KeyActionMappings

		#endregion KeyActionMappings

		#region Region: LogicalColumnCount

		/// <summary>
		/// The number of logical columns.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int LogicalColumnCount
		{
			get 
			{
				return VisibleDays.Count * LogicalOwnerCount;
			}
		}
		#endregion LogicalColumnCount

		#region Region: MaximumVisibleDays

		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_MaximumVisibleDays")]
        public int MaximumVisibleDays
        {
            get
            {
                return maximumVisibleDays;
            }
            set
            {
                if (value != maximumVisibleDays)
                {
                    if (value < 0)
                        throw new ArgumentOutOfRangeException();

                    maximumVisibleDays = value;

                    this.ReloadVisibleDays(true, true);
                    this.DirtyColumnGroupScrollbar( );

                    this.NotifyPropChange(PropertyIds.MaximumVisibleDays);
                }
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeMaximumVisibleDays() 
		{
            return this.maximumVisibleDays > 0;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetMaximumVisibleDays() 
		{
            this.MaximumVisibleDays = 0;
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int MaximumVisibleDaysResolved
		{
			get
			{
				if ( maximumVisibleDays > 0 )
					return maximumVisibleDays;
				else
					return this.GroupingStyle != DayViewGroupingStyle.NoGrouping ? 0 : 14; // Default is 2 weeks.
			}
		}
		#endregion MaximumVisibleDays

		#region Region: MinimumColumnWidth

		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_MinimumColumnWidth")]
        public int MinimumColumnWidth
        {
            get
            {
                return Math.Max( this.minimumColumnWidth, DayView.TimeSlotUIElement.COLOR_BAR_WIDTH + 2 );
            }
            set
            {
                if (value != this.minimumColumnWidth)
                {
                    if (value < 1)
                        throw new ArgumentOutOfRangeException();
                    this.minimumColumnWidth = value;

                    this.DirtyColumnGroupScrollbar( );

                    this.NotifyPropChange(PropertyIds.MinimumColumnWidth);
                }
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeMinimumColumnWidth() 
		{
            return this.minimumColumnWidth != DefaultMinimumColumnWidth;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetMinimumColumnWidth() 
		{
            this.MinimumColumnWidth = DefaultMinimumColumnWidth;
		}
		#endregion MinimumColumnWidth

		#region Region: MinimumVisibleTimeSlots

		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_MinimumVisibleTimeSlots")]
        [DefaultValue(0)]
        public int MinimumVisibleTimeSlots
        {
            get
            {
                return minimumVisibleTimeSlots;
            }
            set
            {
				if ( minimumVisibleTimeSlots == value )
					return;

				if ( value < 0 )
					throw new ArgumentOutOfRangeException( "value", value, "Value must be at least '0'" );

				if ( ! this.isInitializingComponent )
				{
					// Clear saved scroll position if the new minimum affects the time slot layout.
					// 
					if ( value > this.TotalVisibleTimeSlots ||
						value < minimumVisibleTimeSlots && this.AllDayEventManager.AllDayEventAreaHeight > this.DayAreaHeight )
					{
						// Clear the timeslot scrolled position.
						// 
						this.ResetTimeSlotScrollbarMetrics( );

						// Dirty the rects to make sure the rectangles get recalculated.
						// 
						this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;
						this.dayHeaderHeightDirty = true;
						this.timeSlotHeightDirty = true;

						this.ControlUIElement.DirtyChildElements( );
					}
				}

				minimumVisibleTimeSlots = value;

				this.NotifyPropChange( PropertyIds.MinimumVisibleTimeSlots );
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeMinimumVisibleTimeSlots() 
		{
            return this.minimumVisibleTimeSlots > 0;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetMinimumVisibleTimeSlots() 
		{
            this.minimumVisibleTimeSlots = 0;
		}

		private int MinimumVisibleTimeSlotsResolved 
		{
			get 
			{
				return this.MinimumVisibleTimeSlots > this.TotalTimeSlots ? this.TotalTimeSlots : this.MinimumVisibleTimeSlots;
			}
		}

		#endregion MinimumVisibleTimeSlots

		#region Region: NonWorkingHourTimeSlotAppearance

		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_NonWorkingHourTimeSlotAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase NonWorkingHourTimeSlotAppearance
        {    
            get 
            {

                // instantiate the appearance holder if necessary
                //
                if (this.nonWorkingHourTimeSlotAppearanceHolder == null)
				{
					this.nonWorkingHourTimeSlotAppearanceHolder = new AppearanceHolder();

					// hook up appearance holder notifications
					//
					this.nonWorkingHourTimeSlotAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);				
				}

                this.nonWorkingHourTimeSlotAppearanceHolder.Collection =  this.Appearances;

                return this.nonWorkingHourTimeSlotAppearanceHolder.Appearance;
            }
            set
            {
                if ( this.nonWorkingHourTimeSlotAppearanceHolder == null || 
                     !this.nonWorkingHourTimeSlotAppearanceHolder.HasAppearance || 
                     (value != this.nonWorkingHourTimeSlotAppearanceHolder.Appearance) )
                {
                    if ( this.nonWorkingHourTimeSlotAppearanceHolder == null )
                    {
                        this.nonWorkingHourTimeSlotAppearanceHolder = new AppearanceHolder();

                        // hook up the property change notifications
                        //
                        this.nonWorkingHourTimeSlotAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }

                    nonWorkingHourTimeSlotAppearanceHolder.Collection = this.Appearances;

                    this.nonWorkingHourTimeSlotAppearanceHolder.Appearance = value;

                    // force a repaint
                    //
                    this.Invalidate();

                    // fire the property notification
                    //
                    this.NotifyPropChange(PropertyIds.NonWorkingHourTimeSlotAppearance);
                }
                
            }
        }

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool HasNonWorkingHourTimeSlotAppearance
        { 
            get
            {
                return ( this.nonWorkingHourTimeSlotAppearanceHolder != null && this.nonWorkingHourTimeSlotAppearanceHolder.HasAppearance );
            }
        }
		
		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeNonWorkingHourTimeSlotAppearance() 
		{
            return this.HasNonWorkingHourTimeSlotAppearance && this.nonWorkingHourTimeSlotAppearanceHolder.ShouldSerialize();
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetNonWorkingHourTimeSlotAppearance() 
		{
            if( this.HasNonWorkingHourTimeSlotAppearance )
                this.nonWorkingHourTimeSlotAppearanceHolder.Reset();
		}
		#endregion NonWorkingHourTimeSlotAppearance

		#region Region: PreferredColumnWidth

		[Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_PreferredColumnWidth")]
        public int PreferredColumnWidth
        {
            get
            {
                return preferredColumnWidth;
            }
            set
            {
                if (value != preferredColumnWidth)
                {
                    if (value < 0 )
                        throw new ArgumentOutOfRangeException();
                    
                    preferredColumnWidth = value;

                    this.DirtyColumnGroupScrollbar( );

                    this.NotifyPropChange(PropertyIds.PreferredColumnWidth);
                }
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializePreferredColumnWidth() 
		{
            return preferredColumnWidth != 0;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetPreferredColumnWidth() 
		{
            PreferredColumnWidth = 0;
		}
		#endregion PreferredColumnWidth

		#region Region: PreferredInViewColumnCount

		[Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_PreferredInViewColumnCount")]
        public int PreferredInViewColumnCount
        {
            get
            {
                return preferredInViewColumnCount;
            }
            set
            {
                if (value != preferredInViewColumnCount)
                {
                    if (value < 0)
                        throw new ArgumentOutOfRangeException();

                    preferredInViewColumnCount = value;

                    this.DirtyColumnGroupScrollbar( );

                    this.NotifyPropChange(PropertyIds.PreferredInViewColumnCount);
                }
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializePreferredInViewColumnCount() 
		{
            return preferredInViewColumnCount != 0;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetPreferredInViewColumnCount() 
		{
            PreferredInViewColumnCount = 0;
		}
		#endregion PreferredInViewColumnCount

		#region Region: PreferredInViewGroupCount

		[Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_PreferredInViewGroupCount")]
        public int PreferredInViewGroupCount
        {
            get
            {
                return preferredInViewGroupCount;
            }
            set
            {
                if (value != preferredInViewGroupCount)
                {
                    if (value < 0)
                        throw new ArgumentOutOfRangeException();
                    preferredInViewGroupCount = value;

                    this.DirtyColumnGroupScrollbar( );

                    this.NotifyPropChange(PropertyIds.PreferredInViewGroupCount);
                }
            }
        }

		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializePreferredInViewGroupCount() 
		{
            return preferredInViewGroupCount != 0;
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetPreferredInViewGroupCount() 
		{
            PreferredInViewGroupCount = 0;
		}
		#endregion PreferredInViewGroupCount

		#region Region: SelectedVisibleDayAppearance

		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_SelectedVisibleDayAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase SelectedVisibleDayAppearance
        {    
            get 
            {

                // instantiate the appearance holder if necessary
                //
                if (this.selectedVisibleDayAppearanceHolder == null)
				{
					this.selectedVisibleDayAppearanceHolder = new AppearanceHolder();

					// hook up appearance holder notifications
					//
					this.selectedVisibleDayAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);				
				}

                this.selectedVisibleDayAppearanceHolder.Collection =  this.Appearances;

                return this.selectedVisibleDayAppearanceHolder.Appearance;
            }
            set
            {
                if ( this.selectedVisibleDayAppearanceHolder == null || 
                     !this.selectedVisibleDayAppearanceHolder.HasAppearance || 
                     (value != this.selectedVisibleDayAppearanceHolder.Appearance) )
                {
                    if ( this.selectedVisibleDayAppearanceHolder == null )
                    {
                        this.selectedVisibleDayAppearanceHolder = new AppearanceHolder();

                        // hook up the property change notifications
                        //
                        this.selectedVisibleDayAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);

                    }

                    selectedVisibleDayAppearanceHolder.Collection = this.Appearances;

                    this.selectedVisibleDayAppearanceHolder.Appearance = value;
                    

                    // force a repaint
                    //
                    this.Invalidate();

                    // fire the property notification
                    //
                    this.NotifyPropChange(PropertyIds.SelectedVisibleDayAppearance);
                }
                
            }
        }

		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool HasSelectedVisibleDayAppearance
        { 
            get
            {
                return ( this.selectedVisibleDayAppearanceHolder != null && this.selectedVisibleDayAppearanceHolder.HasAppearance );
            }
        }
		
		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeSelectedVisibleDayAppearance() 
		{
            return this.HasSelectedVisibleDayAppearance && this.selectedVisibleDayAppearanceHolder.ShouldSerialize();
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetSelectedVisibleDayAppearance() 
		{
            if( this.HasSelectedVisibleDayAppearance )
                this.selectedVisibleDayAppearanceHolder.Reset();
		}
		#endregion SelectedVisibleDayAppearance

		#region Region: SelectedTimeSlotAppearance

		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_UltraDayView_P_SelectedTimeSlotAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase SelectedTimeSlotAppearance
        {    
            get 
            {

                // instantiate the appearance holder if necessary
                //
                if (this.selectedTimeSlotAppearanceHolder == null)
				{
					this.selectedTimeSlotAppearanceHolder = new AppearanceHolder();

					// hook up appearance holder notifications
					//
					this.selectedTimeSlotAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);				
				}

                this.selectedTimeSlotAppearanceHolder.Collection =  this.Appearances;

                return this.selectedTimeSlotAppearanceHolder.Appearance;
            }
            set
            {
                if ( this.selectedTimeSlotAppearanceHolder == null || 
                     !this.selectedTimeSlotAppearanceHolder.HasAppearance || 
                     (value != this.selectedTimeSlotAppearanceHolder.Appearance) )
                {
                    if ( this.selectedTimeSlotAppearanceHolder == null )
                    {
                        this.selectedTimeSlotAppearanceHolder = new AppearanceHolder();

                        // hook up the property change notifications
                        //
                        this.selectedTimeSlotAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);

                    }

                    selectedTimeSlotAppearanceHolder.Collection = this.Appearances;

                    this.selectedTimeSlotAppearanceHolder.Appearance = value;
                    

                    // force a repaint
                    //
                    this.Invalidate();

                    // fire the property notification
                    //
                    this.NotifyPropChange(PropertyIds.SelectedTimeSlotAppearance);
                }
                
            }
        }

		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool HasSelectedTimeSlotAppearance
        { 
            get
            {
                return ( this.selectedTimeSlotAppearanceHolder != null && this.selectedTimeSlotAppearanceHolder.HasAppearance );
            }
        }
		
		/// <summary>
        /// Checks whether the property should be serialized.
		/// </summary>
		/// <returns> True or false.</returns>
		protected bool ShouldSerializeSelectedTimeSlotAppearance() 
		{
            return this.HasSelectedTimeSlotAppearance && this.selectedTimeSlotAppearanceHolder.ShouldSerialize();
		}

		// Methods for resetting the property from a context menu. Some property grids
		// behave differently and still call ShouldSerialize methods to determine whether
		// to disable the Reset option. So changed the Reset methods to always enable
		//
		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public void ResetSelectedTimeSlotAppearance() 
		{
            if( this.HasSelectedTimeSlotAppearance )
                this.selectedTimeSlotAppearanceHolder.Reset();
		}
		#endregion SelectedTimeSlotAppearance
	}
}
