using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Infragistics.Win.Design.Shared;
using Infragistics.Shared;
using Infragistics.Win.Printing;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
    #region UltraDayView Class

	public partial class UltraDayView : ControlWithActivityBase, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
    {
		#region Performing Actions and Determining Current State

		/// <summary>
		/// Performs the specified action.
		/// </summary>
		public virtual bool PerformAction( UltraDayViewAction actionCode )
		{
			return this.PerformKeyAction( actionCode, false, false );
		}

		/// <summary>
		/// Performs the specified action with the given shift and control key states.
		/// </summary>
		public virtual bool PerformKeyAction( UltraDayViewAction actionCode, bool shift, bool control )
		{
			if ( false == this.KeyActionMappings.IsActionAllowed( actionCode, (long)this.CurrentState ) )
				return false;

			BeforeDayViewPerformActionEventArgs beforeArgs = new BeforeDayViewPerformActionEventArgs( actionCode );

			this.FireEvent( DayViewEventIds.BeforePerformAction, beforeArgs );

			if( beforeArgs.Cancel )
				return false;

			bool result = this.PerformKeyActionHelper(  actionCode, shift, control);

			AfterDayViewPerformActionEventArgs afterArgs = new AfterDayViewPerformActionEventArgs( actionCode );

			this.FireEvent( DayViewEventIds.AfterPerformAction, afterArgs );
			
			return result;
		}
		#endregion // Performing Actions and Determining Current State		

		#region Properties

		#region UIElement Property
		/// <summary>
		/// Returns the main UIElement of the control.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public DayView.UltraDayViewUIElement UIElement
		{
			get
			{
				UIElement controlUIElement = this.ControlUIElement;
				if ( controlUIElement.Rect.IsEmpty )
					controlUIElement.Rect = new Rectangle( Point.Empty, this.Size );
				
				return controlUIElement as UltraDayViewUIElement;
			}
		}
		#endregion // UIElement Property

		#region TimeSlot Properties
		/// <summary>
		/// Time Slots
		/// </summary>
		[ Browsable( false ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ LocalizedCategory( "LC_Appearance" ) ]
		[LocalizedDescription("LD_UltraDayView_P_TimeSlots")]
		public TimeSlotsCollection TimeSlots
		{
			get
			{
				if ( null == this.timeSlots )
				{
					this.timeSlots			= new TimeSlotsCollection( this, this.timeSlotInterval );

					if( null != this.mainElement )
						this.mainElement.VerifyChildElements(true);

					this.timeSlots.SubObjectPropChanged	+= this.SubObjectPropChangeHandler;
				}

				return this.timeSlots;
			}
		}
        #endregion // TimeSlot Properties

		#region SelectedTimeSlotRange Property

		/// <summary>
		/// The time slot(s) that are currently selected.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public SelectedTimeSlotRange SelectedTimeSlotRange
		{
			get
			{
				if ( this.selectedTimeSlotRange == null )
				{
					this.SetDefaultSelectedTimeSlotRange( );
				}

				return this.selectedTimeSlotRange;
			}
		}

		#endregion // SelectedTimeSlotRange Property
		
		#region Visible and Select Day(s) Properties

		/// <summary>
        /// Returns a collection of selected Visible Days.
		/// </summary>
		[LocalizedCategory("LC_Misc")]
		[LocalizedDescription("LD_UltraDayView_P_SelectedVisibleDays")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public VisibleDaysCollection SelectedVisibleDays
		{
			get 
			{
				if(null == this.selectedVisibleDays)
					this.selectedVisibleDays = new VisibleDaysCollection(this);

				return this.selectedVisibleDays;
			}
		}

		/// <summary>
		/// Returns a collection of Visible Day(s) .
		/// </summary>
		[LocalizedCategory("LC_Misc")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public VisibleDaysCollection VisibleDays
		{
			get 
			{
				if(null == this.visibleDays)
				{
					this.visibleDays = new VisibleDaysCollection(this);
					this.visibleDays.SubObjectPropChanged += this.SubObjectPropChangeHandler;

					UltraCalendarInfo info = this.CalendarInfo;
					
					if ( this.visibleDays.Count == 0 )
						this.visibleDays.Add(info.ActiveDay);
				}

				return this.visibleDays;
			}
		}

		#endregion // Visible and Select Day(s) Properties

		#region WorkingHourTimeSlotAppearance

		/// <summary>
		/// Gets or sets the appearance of the time-slot(s) defined as working hours.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_UltraDayView_P_WorkingHourTimeSlotAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase WorkingHourTimeSlotAppearance
		{
			get
			{
				if(this.workingHourTimeSlotAppearanceHolder == null)
				{
					this.workingHourTimeSlotAppearanceHolder = new AppearanceHolder();
					this.workingHourTimeSlotAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				}
				this.workingHourTimeSlotAppearanceHolder.Collection = this.Appearances;
				return this.workingHourTimeSlotAppearanceHolder.Appearance; 
			}
			set
			{
				if ( this.workingHourTimeSlotAppearanceHolder == null ||
					!this.workingHourTimeSlotAppearanceHolder.HasAppearance ||
					value != this.workingHourTimeSlotAppearanceHolder.Appearance )
				{
					if(this.workingHourTimeSlotAppearanceHolder == null)
					{
						this.workingHourTimeSlotAppearanceHolder = new AppearanceHolder();
						this.workingHourTimeSlotAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
					}
					this.workingHourTimeSlotAppearanceHolder.Collection = this.Appearances;
					this.workingHourTimeSlotAppearanceHolder.Appearance = value; 
					this.Invalidate();
					this.NotifyPropChange( PropertyIds.WorkingHourTimeSlotAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true of the WorkingHourTimeSlotAppearance property is set.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public bool HasWorkingHourTimeSlotAppearance
		{
			get
			{
				return null != this.workingHourTimeSlotAppearanceHolder && this.workingHourTimeSlotAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeWorkingHourTimeSlotAppearance()
		{
			return this.HasWorkingHourTimeSlotAppearance && this.workingHourTimeSlotAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the WorkingHourTimeSlotAppearance property to its default value (empty).
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced ) ]
		public void ResetWorkingHourTimeSlotAppearance( )
		{
			if ( this.HasWorkingHourTimeSlotAppearance )
				this.workingHourTimeSlotAppearanceHolder.Reset();
		}

		#endregion // WorkingHourTimeSlotAppearance

		#region TimeSlotDescriptorAppearance
		/// <summary>
		/// Gets or sets the appearance of the time slot descriptors.
		/// </summary>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraDayView_P_TimeSlotDescriptorAppearance") ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		public AppearanceBase TimeSlotDescriptorAppearance 
		{
			get
			{
				if(this.timeSlotDescriptorAppearanceHolder == null)
				{
					this.timeSlotDescriptorAppearanceHolder = new AppearanceHolder();
					this.timeSlotDescriptorAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
				}
				this.timeSlotDescriptorAppearanceHolder.Collection = this.Appearances;
				return this.timeSlotDescriptorAppearanceHolder.Appearance; 
			}
			set
			{
				if((this.timeSlotDescriptorAppearanceHolder == null || !this.timeSlotDescriptorAppearanceHolder.HasAppearance || value != this.timeSlotDescriptorAppearanceHolder.Appearance))
				{
					if(this.timeSlotDescriptorAppearanceHolder == null)
					{
						this.timeSlotDescriptorAppearanceHolder = new AppearanceHolder();
						this.timeSlotDescriptorAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
					}
					this.timeSlotDescriptorAppearanceHolder.Collection = this.Appearances;
					this.timeSlotDescriptorAppearanceHolder.Appearance = value; 
					this.Invalidate(); 
					this.NotifyPropChange( PropertyIds.TimeSlotDescriptorAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true of the TimeSlotDescriptorAppearance property is set.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public  bool HasTimeSlotDescriptorAppearance
		{
			get
			{
				return (this.timeSlotDescriptorAppearanceHolder != null && this.timeSlotDescriptorAppearanceHolder.HasAppearance);
			}
		}

		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeTimeSlotDescriptorAppearance()
		{
			return this.HasTimeSlotDescriptorAppearance &&
				this.timeSlotDescriptorAppearanceHolder.ShouldSerialize();
		}
		
		/// <summary>
		/// Resets the TimeSlotDescriptorAppearance property to its default value (empty).
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetTimeSlotDescriptorAppearance()
		{
			if(this.HasTimeSlotDescriptorAppearance)
				this.timeSlotDescriptorAppearanceHolder.Reset();
		}
        #endregion // TimeSlotDescriptorAppearance
		
        #region TimeSlotInterval
		/// <summary>
		/// Gets or sets the length of each time slot.
		/// </summary>		
		[ LocalizedDescription("LD_UltraDayView_P_TimeSlotInterval") ]
		[ LocalizedCategory("LC_Appearance") ]
		public TimeSlotInterval TimeSlotInterval
		{
			get
			{
				return this.timeSlotInterval;
			}
			set
			{
				if( value != this.timeSlotInterval )
				{
					if( false == Enum.IsDefined(typeof( TimeSlotInterval), value ) )
						throw new ArgumentException( );

					this.timeSlotInterval = value;

					bool hasDirtyTimeSlots = null != this.timeSlots && this.timeSlots.TimeSlotInterval != value;
					
					this.DirtyTimeSlots( hasDirtyTimeSlots );

					this.ControlUIElement.DirtyChildElements( );

					this.NotifyPropChange( PropertyIds.TimeSlotInterval );	
				}
			}
		}

		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeTimeSlotInterval()
		{
			return this.timeSlotInterval != TimeSlotInterval.FifteenMinutes;
		}
	
		/// <summary>
		/// Resets the TimeSlotInterval property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced ) ]
		public void ResetTimeSlotInterval()
		{
            this.TimeSlotInterval = TimeSlotInterval.FifteenMinutes;
		}
		#endregion TimeSlotInterval

		#region Editors

		#region AppointmentEditorControl
		/// <summary>
		/// This property is obsolete; please use AppointmentEditorComponent.
		/// </summary>
		[TypeConverter ( typeof(EmbeddableEditorBase.EmbeddableEditorControlConverter) )]
		[LocalizedDescription("LDR_P_AppointmentEditorControl")]
		[LocalizedCategory("LC_Behavior")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("This property has been deprecated; use the AppointmentEditorComponent property instead.")]
		public System.Windows.Forms.Control AppointmentEditorControl
		{
			get
			{
				return this.AppointmentEditorComponent as System.Windows.Forms.Control;
			}
			set
			{
				this.AppointmentEditorComponent = value;
			}
		}

		/// <summary>
		/// Resets the AppointmentEditorControl property to its default value (null).
		/// </summary>
		/// <seealso cref="ShouldSerializeAppointmentEditorControl"/>
		[ EditorBrowsable(EditorBrowsableState.Advanced ) ]
		public void ResetAppointmentEditorControl()
		{            
			this.AppointmentEditorControl = null;
		}

		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		public bool ShouldSerializeAppointmentEditorControl()
		{
			return null != this.appointmentEditorControl;
		}

		#endregion // AppointmentEditorControl

		#region IsInEditMode

		/// <summary>
		/// Returns true if an appointment is currently being edited.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsInEditMode
		{
			get { return this.EditorInfoProvider.IsInEditMode; }
		}

		#endregion // IsInEditMode

		#region ShowEditorButtons
		/// <summary>
		/// Indicates whether to show browse buttons in the editor.
		/// </summary>
		[LocalizedDescription("LDR_P_ShowEditorButtons")]
		[LocalizedCategory("LC_Behavior")]
		public ShowEditorButtons ShowEditorButtons 
		{
			get { return this.showEditorButtons; }
			set 
			{
				if (value != this.showEditorButtons)
				{
					if (!Enum.IsDefined(typeof(ShowEditorButtons), value))
						throw new ArgumentException("Invalid ShowEditorButtons value.");

					this.showEditorButtons = value;

					this.NotifyPropChange(PropertyIds.ShowEditorButtons);

					if (this.ControlUIElement != null)
						this.ControlUIElement.DirtyChildElements(true);
				}
			}
		}

		/// <summary>
		/// Resets the ShowEditorButtons property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced ) ]
		public void ResetShowEditorButtons()
		{			
			this.ShowEditorButtons = defaultShowEditorButtons;
		}

		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeShowEditorButtons()
		{			
			return this.showEditorButtons != defaultShowEditorButtons;
		}
		
		#endregion // ShowEditorButtons

		#endregion // Editors
		#region AdditionalTimeZoneLabel

		/// <summary>
		/// Gets or sets the label displayed for the additional time zone.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_P_AdditionalTimeZoneLabel") ]
		[ LocalizedCategory("LC_Appearance") ]
		public string AdditionalTimeZoneLabel
		{
			get
			{
				if ( this.additionalTimeZoneLabel == null )
				{
					this.additionalTimeZoneLabel = string.Empty;
				}

				return this.additionalTimeZoneLabel;
			}
			set
			{
				if ( this.additionalTimeZoneLabel != value )
				{
					this.additionalTimeZoneLabel = value;
					this.NotifyPropChange( PropertyIds.AdditionalTimeZoneLabel );

					if ( this.ControlUIElement != null )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}
		
		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeAdditionalTimeZoneLabel()
		{
			return this.AdditionalTimeZoneLabel.Length > 0;
		}

		/// <summary>
		/// Resets the AdditionalTimeZoneLabel property to its default value ('').
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAdditionalTimeZoneLabel()
		{
			this.AdditionalTimeZoneLabel = string.Empty;
		}

		#endregion // AdditionalTimeZoneLabel

		#region CurrentTimeZoneLabel

		/// <summary>
		/// Gets or sets the label displayed for the current time zone.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_P_CurrentTimeZoneLabel") ]
		[ LocalizedCategory("LC_Appearance") ]
		public string CurrentTimeZoneLabel
		{
			get
			{
				if ( this.currentTimeZoneLabel == null )
				{
					this.currentTimeZoneLabel = string.Empty;
				}

				return this.currentTimeZoneLabel;
			}
			set
			{
				if ( this.currentTimeZoneLabel != value )
				{
					this.currentTimeZoneLabel = value;
					this.NotifyPropChange( PropertyIds.CurrentTimeZoneLabel );
					if ( this.ControlUIElement != null )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}

		
		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeCurrentTimeZoneLabel()
		{
			return this.CurrentTimeZoneLabel.Length > 0;
		}

		/// <summary>
		/// Resets the CurrentTimeZoneLabel property to its default value ('').
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetCurrentTimeZoneLabel()
		{
			this.CurrentTimeZoneLabel = string.Empty;
		}
		#endregion // CurrentTimeZoneLabel

		#region AdditionalTimeZoneUtcOffset

		/// <summary>
		/// Gets or sets the UTC offset of the additional time zone.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_P_AdditionalTimeZoneUtcOffset") ]
		[ LocalizedCategory("LC_Behavior") ]
		[TypeConverter( typeof(TimeZoneUtcOffsetTypeConverter) )]
		[Editor(typeof(TimeZoneUtcOffsetTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.TimeSpan AdditionalTimeZoneUtcOffset
		{
			get
			{
				return this.additionalTimeZoneUtcOffset;
			}
			set
			{
				if ( value != this.additionalTimeZoneUtcOffset )
				{
					if ( value.Hours > 12 || value.Hours < -13 ) 
					{
						throw new Exception( Infragistics.Shared.SR.GetString("LE_UltraDayView_AdditionalTimeZoneUtcOffset_InvalidTimeSpan") );
					}

					this.additionalTimeZoneUtcOffset = value;
					this.DirtyTimeSlots( true );
					this.NotifyPropChange( PropertyIds.AdditionalTimeZoneUtcOffset );

					if ( this.ControlUIElement != null )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}
		
		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeAdditionalTimeZoneUtcOffset()
		{
			return this.AdditionalTimeZoneUtcOffset != System.TimeSpan.Zero;
		}

		/// <summary>
		/// Resets the AdditionalTimeZoneUtcOffset property to its default value (zero).
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced ) ]
		public void ResetAdditionalTimeZoneUtcOffset()
		{
			this.AdditionalTimeZoneUtcOffset = TimeSpan.Zero;
		}
		#endregion // AdditionalTimeZoneUtcOffset

		#region AdditionalTimeZoneVisible

		/// <summary>
		/// Gets or sets whether the additional time zone is displayed.
		/// </summary>		
		[ LocalizedDescription("LD_UltraDayView_P_AdditionalTimeZoneVisible") ]
		[ LocalizedCategory("LC_Appearance") ]
		public bool AdditionalTimeZoneVisible
		{
			get
			{
				return this.additionalTimeZoneVisible;
			}
			set
			{
				if ( value != this.additionalTimeZoneVisible )
				{
					this.additionalTimeZoneVisible = value;
					this.TimeSlotDescriptorAreaMetrics.WidthDirty = true;
					this.NotifyPropChange( PropertyIds.AdditionalTimeZoneVisible );

					if ( this.ControlUIElement != null )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}

		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeAdditionalTimeZoneVisible()
		{
			return this.AdditionalTimeZoneVisible;
		}

		/// <summary>
		/// Resets the AdditionalTimeZoneVisible property to its default value (false).
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced ) ]
		public void ResetAdditionalTimeZoneVisible()
		{
			this.AdditionalTimeZoneVisible = false;
		}
		#endregion // AdditionalTimeZoneVisible

		#region AppointmentShadowVisible

		/// <summary>
		/// Gets or sets whether appointments display a shadow.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_P_AppointmentShadowVisible") ]
		[ LocalizedCategory("LC_Appearance") ]
		public DefaultableBoolean AppointmentShadowVisible
		{
			get
			{				
				return this.appointmentShadowVisible;
			}
			set
			{
				if (value != this.appointmentShadowVisible)
				{
					this.appointmentShadowVisible = value;

					this.NotifyPropChange( PropertyIds.AppointmentShadowVisible );

					if ( this.ControlUIElement != null )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}
		
		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeAppointmentShadowVisible()
		{
			return this.AppointmentShadowVisible != DefaultableBoolean.Default;
		}
		
		/// <summary>
		/// Resets the AppointmentShadowVisible property to its default value (Default).
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced ) ]
		public void ResetAppointmentShadowVisible()
		{
			this.AppointmentShadowVisible = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns the resolved value of the AppointmentShadowVisible property.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool AppointmentShadowVisibleResolved
		{
			get
			{
				if ( this.AppointmentShadowVisible == DefaultableBoolean.True )
					return true;
				else if ( this.AppointmentShadowVisible == DefaultableBoolean.False )
					return false;
				//  Resolve the shadowing behavior using the ViewStyle as a basis
				ViewStyle viewStyle = this.ViewStyleResolved;
				return ViewStyle.Standard != viewStyle;
			}
		}
		#endregion // AppointmentShadowVisible

		#region CurrentTimeIndicatorVisible
		
		/// <summary>
		/// Gets or sets whether the current time indicator is displayed.
		/// </summary>		
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_UltraDayView_P_CurrentTimeIndicatorVisible") ]
		public DefaultableBoolean CurrentTimeIndicatorVisible
		{
			get
			{
				return this.currentTimeIndicatorVisible;
			}
			set
			{
				if ( value != this.currentTimeIndicatorVisible )
				{
					this.currentTimeIndicatorVisible = value;
					
					this.NotifyPropChange( PropertyIds.CurrentTimeIndicatorVisible );

					this.VerifyCurrentTimeIndicatorVisibility( );

					if ( this.ControlUIElement != null )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}

		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeCurrentTimeIndicatorVisible()
		{
			return this.CurrentTimeIndicatorVisible != DefaultableBoolean.Default;
		}
		
		/// <summary>
		/// Resets the CurrentTimeIndicatorVisible property to its default value (Default).
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetCurrentTimeIndicatorVisible()
		{
			this.CurrentTimeIndicatorVisible = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns the resolved value of the CurrentTimeIndicatorVisible property.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool CurrentTimeIndicatorVisibleResolved
		{
			get
			{
				if ( this.CurrentTimeIndicatorVisible == DefaultableBoolean.True )
					return true;
				else if ( this.CurrentTimeIndicatorVisible == DefaultableBoolean.False )
					return false;
				//  Resolve the visibility using the ViewStyle as a basis
				ViewStyle viewStyle = this.ViewStyleResolved;
				return ViewStyle.Standard != viewStyle;
			}
		}
		#endregion // CurrentTimeIndicatorVisible

		#region DayTextFormat

		/// <summary>
		/// Gets or sets the format of the text displayed for each day.
		/// </summary>
		[ LocalizedDescription("LD_UltraDayView_P_DayTextFormat") ]
		[ LocalizedCategory("LC_Appearance") ]
		public string DayTextFormat
		{
			get
			{
				return this.dayTextFormat;
			}
			set
			{
				if ( this.dayTextFormat != value )
				{
					this.dayTextFormat = value;
					this.NotifyPropChange( PropertyIds.DayTextFormat );

					if ( this.ControlUIElement != null )
						this.ControlUIElement.DirtyChildElements( true );
				}
			}
		}
		
		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeDayTextFormat()
		{
			return this.dayTextFormat != null && this.dayTextFormat.Length > 0;
		}
		
		/// <summary>
		/// Resets the DayTextFormat property to its default value ('').
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced ) ]
		public void ResetDayTextFormat()
		{
			this.DayTextFormat = string.Empty;
		}
		#endregion // DayTextFormat

		#region ShowOwnerHeader
		/// <summary>
		/// Gets or sets whether the owner header is displayed.
		/// </summary>
		[ LocalizedDescription("LD_P_ShowOwnerHeader") ]
		[ LocalizedCategory("LC_Appearance") ]
		public DefaultableBoolean ShowOwnerHeader
		{
			get
			{
				return this.showOwnerHeader;
			}
			set
			{
				if ( this.showOwnerHeader != value )
				{
					if ( ! Enum.IsDefined( typeof( DefaultableBoolean ), value ) )
						throw new ArgumentOutOfRangeException( "ShowOwnerHeader" );

					this.showOwnerHeader = value;
					this.ControlUIElement.DirtyChildElements();
					this.NotifyPropChange( PropertyIds.ShowOwnerHeader );
				}
			}
		}

		/// <summary>
		/// This method should not be used.  It is for internal use only.
		/// </summary>
		protected bool ShouldSerializeShowOwnerHeader()
		{
			return this.showOwnerHeader != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the ShowOwnerHeader property to its default value (Default).
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced ) ]
		public void ResetShowOwnerHeader()
		{
			this.ShowOwnerHeader = DefaultableBoolean.Default;
		}
		
		/// <summary>
		/// Returns resolved value for the ShowOwnerHeader property
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowOwnerHeaderResolved
		{
			get
			{
				if ( this.groupingStyle == DayViewGroupingStyle.ByCalendar ) 
					return false;

				switch ( this.showOwnerHeader )
				{
					case DefaultableBoolean.True:
						return true;
					case DefaultableBoolean.False:
						return false;
					default:		// DefaultableBoolean.Default
						return true;
				}
			}
		}
		#endregion // ShowOwnerHeader

		#region TimeSlotDescriptorLabelStyle

		/// <summary>
		/// Gets or sets how the time slot descriptor labels are displayed.
		/// </summary>
		[DefaultValue( TimeSlotDescriptorLabelStyle.Default ) ]
		[ LocalizedDescription("LD_UltraDayView_P_TimeSlotDescriptorLabelStyle") ]
		[ LocalizedCategory("LC_Appearance") ]
		public TimeSlotDescriptorLabelStyle TimeSlotDescriptorLabelStyle
		{
			get
			{
				return this.timeSlotDescriptorLabelStyle;
			}
			set
			{
				if ( value != this.timeSlotDescriptorLabelStyle )
				{
					if( false == Enum.IsDefined(typeof( TimeSlotDescriptorLabelStyle), value ) )
						throw new ArgumentException( );

					this.timeSlotDescriptorLabelStyle = value;
					this.TimeSlotDescriptorAreaMetrics.WidthDirty = true;
					this.ControlUIElement.DirtyChildElements( );
					this.NotifyPropChange( PropertyIds.TimeSlotDescriptorLabelStyle );	
				}
			}
		}

		/// <summary>
		/// Returns the resolved value of the TimeSlotDescriptorLabelStyle property.
		/// </summary>
		[ Browsable( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public TimeSlotDescriptorLabelStyle TimeSlotDescriptorLabelStyleResolved
		{
			get
			{
				TimeSlotDescriptorLabelStyle resolvedValue = this.timeSlotDescriptorLabelStyle;

				if ( resolvedValue == TimeSlotDescriptorLabelStyle.Default )
				{
					if( this.timeSlotInterval < TimeSlotInterval.OneHour )
						return TimeSlotDescriptorLabelStyle.EveryTimeSlot;
					
					return TimeSlotDescriptorLabelStyle.HourOnly;
				}

				return this.timeSlotDescriptorLabelStyle;
			}
		}
		#endregion // TimeSlotDescriptorLabelStyle

		#region Working Hours Properties

		#region DefaultWorkingHourTimeSlotBackColor

		/// <summary>
		/// Returns the default back color of working hour time slots.
		/// </summary>
		[ Browsable( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public Color DefaultWorkingHourTimeSlotBackColor
		{
			get
			{
				Color backColor = Color.Empty;
				
				//  Resolve the backcolor using the ViewStyle as a basis
				ViewStyle viewStyle = this.ViewStyleResolved;
					
				backColor = UltraDayView.GetDefaultTimeSlotBackColor( viewStyle, true );	

				return backColor;
			}
		}

		#endregion // DefaultWorkingHourTimeSlotBackColor
		
		#region DefaultNonWorkingHourTimeSlotBackColor

		/// <summary>
		/// Returns the default back color of non-working hour time slots.
		/// </summary>
		[ Browsable( false ) ]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public Color DefaultNonWorkingHourTimeSlotBackColor
		{
			get
			{
				Color backColor = Color.Empty;
				
				//  Resolve the backcolor using the ViewStyle as a basis
				ViewStyle viewStyle = this.ViewStyleResolved;
					
				backColor = UltraDayView.GetDefaultTimeSlotBackColor( viewStyle, false );	

				return backColor;
			}
		}
		
		#endregion // DefaultNonWorkingHourTimeSlotBackColor

		#region GetDefaultTimeSlotBackColor

		internal static Color GetDefaultTimeSlotBackColor( ViewStyle viewStyle, bool isWorkingHour )
		{
			Color backColor = Color.Empty;

			switch ( viewStyle )
			{
				case ViewStyle.Office2003:
				{
					backColor = isWorkingHour ? Outlook2003Colors.WorkingHourTimeSlotBackColor : Outlook2003Colors.NonWorkingHourTimeSlotBackColor ;
					break;
				}

				case ViewStyle.VisualStudio2005:
				{
					backColor = isWorkingHour ? VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight : VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientDark;
					break;
				}

				case ViewStyle.Standard:
				default:
				{
					backColor = isWorkingHour ? System.Drawing.Color.FromArgb( 255, 255, 191 ) : System.Drawing.Color.FromArgb( 181, 181, 000 );
					break;
				}
			}

			return backColor;
		}

		#endregion // GetDefaultTimeSlotBackColor

		#endregion // Working Hours Properties
		#endregion Properties
    }
	#endregion // UltraDayView Class
}
